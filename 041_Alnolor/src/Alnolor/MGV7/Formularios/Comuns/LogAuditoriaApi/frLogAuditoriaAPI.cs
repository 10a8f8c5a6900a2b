using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.LogAuditoriaApi
{
    /// <summary>
    /// Control-panel query of the API request audit log (LogRequisicaoAPINegocio) by period.
    /// </summary>
    public class frLogAuditoriaAPI : frBase
    {
        private readonly DateTimePicker dtpInicio;
        private readonly DateTimePicker dtpFim;
        private readonly DataGridView dgvLogs;

        public frLogAuditoriaAPI()
        {
            Text = "Log de auditoria da API";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 480);

            FlowLayoutPanel pnlFiltro = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            dtpInicio = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7), Width = 110 };
            dtpFim = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today, Width = 110 };
            Button btnConsultar = new Button { Text = "Consultar", AutoSize = true };
            Button btnLimpar = new Button { Text = "Limpar logs antigos", AutoSize = true };
            btnConsultar.Click += (s, e) => Consulta();
            btnLimpar.Click += btnLimpar_Click;
            pnlFiltro.Controls.AddRange(new Control[] { dtpInicio, dtpFim, btnConsultar, btnLimpar });

            dgvLogs = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvLogs);
            Controls.Add(pnlFiltro);
            Load += (s, e) => Consulta();
        }

        private void Consulta()
        {
            try
            {
                using (LogRequisicaoAPINegocio logNegocio = new LogRequisicaoAPINegocio())
                {
                    // the end day is included whole
                    dgvLogs.DataSource = logNegocio.SelecionaLogs(string.Empty, dtpInicio.Value.Date, dtpFim.Value.Date.AddDays(1).AddTicks(-1));
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                using (LogRequisicaoAPINegocio logNegocio = new LogRequisicaoAPINegocio())
                {
                    logNegocio.LimpaLogs();
                }
                Consulta();
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
