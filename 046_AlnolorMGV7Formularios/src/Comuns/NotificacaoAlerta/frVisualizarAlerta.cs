using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta
{
    /// <summary>
    /// The details of one alert notification (date, criticality, category, sender, occurrences and text), opened from its
    /// item in the alert list.
    /// </summary>
    public class frVisualizarAlerta : frBase
    {
        public frVisualizarAlerta(NotificacaoAlertaTO alerta)
        {
            Text = "Alerta";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 300);

            TextBox txtDetalhes = new TextBox { Name = "txtDetalhes", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            txtDetalhes.Text = string.Join(System.Environment.NewLine, new[]
            {
                alerta.Data.ToString("dd/MM/yyyy HH:mm:ss"),
                alerta.Criticidade.ToString() + " - " + alerta.Categoria.ToString(),
                alerta.Emissor,
                alerta.NumeroOcorrencias.ToString(),
                string.Empty,
                alerta.Texto
            });
            Button btnFechar = new Button { Name = "btnFechar", Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtDetalhes);
            Controls.Add(btnFechar);
            AcceptButton = btnFechar;
        }
    }
}
