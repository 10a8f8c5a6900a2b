// Stand-in for the IT400M printer load screen: the printer (a device) and its load protocol are not in the tree, so the screen shows the printer-item links a load would send and sends nothing.
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace MGV7Central
{
    public class frCargaImpressorIT400M : frBase
    {
        private readonly DataGridView dgvItens;

        public frCargaImpressorIT400M()
        {
            Text = "Carga impressor IT400M";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 380);
            dgvItens = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvItens);
            Load += frCargaImpressorIT400M_Load;
        }

        private void frCargaImpressorIT400M_Load(object sender, EventArgs e)
        {
            try
            {
                using (ImpressorItemNegocio impressorItemNegocio = new ImpressorItemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    dgvItens.DataSource = impressorItemNegocio.SelecionaTOs();
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
