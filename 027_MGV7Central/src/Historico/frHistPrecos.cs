using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Historico
{
    /// <summary>
    /// Price history of the logged store's items (HistPrecoNegocio), by item description and period.
    /// </summary>
    public class frHistPrecos : frBase
    {
        private readonly TextBox txtDescricao;
        private readonly DateTimePicker dtpInicio;
        private readonly DateTimePicker dtpFim;
        private readonly DataGridView dgvPrecos;

        public frHistPrecos()
        {
            Text = "Histórico de preços";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 480);

            FlowLayoutPanel pnlFiltro = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            txtDescricao = new TextBox { Width = 260 };
            dtpInicio = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddMonths(-1), Width = 110 };
            dtpFim = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today, Width = 110 };
            Button btnConsultar = new Button { Text = "Consultar", AutoSize = true };
            btnConsultar.Click += (s, e) => Consulta();
            pnlFiltro.Controls.AddRange(new Control[] { txtDescricao, dtpInicio, dtpFim, btnConsultar });

            dgvPrecos = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvPrecos);
            Controls.Add(pnlFiltro);
            AcceptButton = btnConsultar;
            Load += (s, e) => Consulta();
        }

        private void Consulta()
        {
            try
            {
                using (HistPrecoNegocio histPrecoNegocio = new HistPrecoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // the end day is included whole
                    dgvPrecos.DataSource = histPrecoNegocio.SelecionaTOsPorDescricaoItemEPeriodo(txtDescricao.Text.Trim(), dtpInicio.Value.Date, dtpFim.Value.Date.AddDays(1).AddTicks(-1));
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
