using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Shows the label synchronisation history that the control service appends to the system
    /// configuration (HistoricoSincroniaEtiquetas).
    /// </summary>
    public class frConsultaHistoricoSincronia : Form
    {
        private TextBox txtHistorico;

        public frConsultaHistoricoSincronia()
        {
            txtHistorico = new TextBox();
            txtHistorico.Multiline = true;
            txtHistorico.ReadOnly = true;
            txtHistorico.ScrollBars = ScrollBars.Both;
            txtHistorico.WordWrap = false;
            txtHistorico.Dock = DockStyle.Fill;
            txtHistorico.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            Controls.Add(txtHistorico);
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            using (var configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio())
            {
                configuracaoSistemaNegocio.CarregaConfiguracaoAtual();
                txtHistorico.Text = configuracaoSistemaNegocio.HistoricoSincroniaEtiquetas.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }
    }
}
