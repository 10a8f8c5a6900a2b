using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.LimiteDeDados
{
    /// <summary>
    /// Control-panel view of the data limits of each scale type (LimiteDadosNegocio).
    /// </summary>
    public class frLimiteDeDados : frBase
    {
        private readonly DataGridView dgvLimites;

        public frLimiteDeDados()
        {
            Text = "Limite de dados";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 420);
            dgvLimites = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvLimites);
            Load += frLimiteDeDados_Load;
        }

        private void frLimiteDeDados_Load(object sender, EventArgs e)
        {
            try
            {
                using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio())
                {
                    dgvLimites.DataSource = limiteDadosNegocio.SelecionaTOs();
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
