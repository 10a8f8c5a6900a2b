using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MGV7Central.VerificacaoRequisitos
{
    /// <summary>
    /// Check list of the hardware requirements: one row per requirement with the recommended and the measured value and its state.
    /// </summary>
    public class frRequisitos : Form
    {
        private readonly ListView lvRequisitos;

        public frRequisitos(GerenciadorRequisitos gerenciadorRequisitos)
        {
            Text = "Requisitos";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(520, 200);

            ImageList imagens = new ImageList { ImageSize = new Size(24, 24) };
            imagens.Images.Add(TipoRequisito.RAM.ToString(), Properties.Resources.req_ram);
            imagens.Images.Add(TipoRequisito.CPU.ToString(), Properties.Resources.req_cpu);
            imagens.Images.Add(TipoRequisito.Video.ToString(), Properties.Resources.req_video);
            imagens.Images.Add(TipoRequisito.HD.ToString(), Properties.Resources.req_hd);

            lvRequisitos = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, SmallImageList = imagens };
            lvRequisitos.Columns.Add("Requisito", 110);
            lvRequisitos.Columns.Add("Recomendado", 130);
            lvRequisitos.Columns.Add("Aferido", 130);
            lvRequisitos.Columns.Add("Situação", 130);
            Controls.Add(lvRequisitos);

            foreach (KeyValuePair<TipoRequisito, RegraRequisito> requisito in gerenciadorRequisitos.Requisitos)
            {
                RegraRequisito regra = requisito.Value;
                string situacao = !regra.Verificado || regra.Erro ? "Não verificado" : (regra.Ok ? "OK" : "Não atendido");
                ListViewItem item = new ListViewItem(new[] { requisito.Key.ToString(), regra.RecursoRecomendado, regra.ValorAferido, situacao }, requisito.Key.ToString());
                if (regra.Verificado && !regra.Erro && !regra.Ok)
                {
                    item.ForeColor = Color.Red;
                }
                lvRequisitos.Items.Add(item);
            }
        }
    }
}
