using System;
using System.Windows.Forms;
using Alnolor.Componentes;

namespace LMPStatus
{
    /// <summary>
    /// Configuração do monitor do LMP (S9091.INI, seção SETUP): porta do serviço LMP (PORT) e intervalo de consulta em ms (TMP).
    /// </summary>
    public class frConfiguracaoLMP : Form
    {
        private readonly INI iniConfig = new INI(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), "S9091.INI"));
        private readonly NumericUpDown edPorta = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly NumericUpDown edTempo = new NumericUpDown { Minimum = 1000, Maximum = 3600000, Increment = 1000 };

        public frConfiguracaoLMP()
        {
            Text = "Configurações";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 110);
            edPorta.Value = int.Parse(iniConfig.LeINI("SETUP", "PORT", "4000"));
            edTempo.Value = int.Parse(iniConfig.LeINI("SETUP", "TMP", "10000"));
            Button btnSalvar = new Button { Text = "Salvar", DialogResult = DialogResult.OK };
            Button btnCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            btnSalvar.Click += (s, e) =>
            {
                iniConfig.WriteValue("SETUP", "PORT", edPorta.Value.ToString());
                iniConfig.WriteValue("SETUP", "TMP", edTempo.Value.ToString());
            };
            Controls.Add(new Label { Text = "Porta do serviço LMP", Bounds = new System.Drawing.Rectangle(10, 12, 150, 20) });
            edPorta.Bounds = new System.Drawing.Rectangle(170, 10, 120, 20);
            Controls.Add(new Label { Text = "Intervalo de consulta (ms)", Bounds = new System.Drawing.Rectangle(10, 42, 150, 20) });
            edTempo.Bounds = new System.Drawing.Rectangle(170, 40, 120, 20);
            btnSalvar.Bounds = new System.Drawing.Rectangle(130, 75, 75, 25);
            btnCancelar.Bounds = new System.Drawing.Rectangle(215, 75, 75, 25);
            Controls.AddRange(new Control[] { edPorta, edTempo, btnSalvar, btnCancelar });
            AcceptButton = btnSalvar;
            CancelButton = btnCancelar;
        }
    }
}
