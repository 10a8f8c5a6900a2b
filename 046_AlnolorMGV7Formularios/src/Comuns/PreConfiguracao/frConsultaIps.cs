using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    /// <summary>
    /// Lista os endereços IP deste computador para o usuário escolher o do serviço que está
    /// configurando. SelectedIp fica vazio quando a tela é fechada sem escolha.
    /// </summary>
    public class frConsultaIps : Form
    {
        private readonly ListBox lbIps = new ListBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancelar = new Button();

        public string SelectedIp { get; private set; } = string.Empty;

        public frConsultaIps() : this(true)
        {
        }

        /// <param name="apenasIPv4">Lista só os endereços IPv4 (os que as balanças usam).</param>
        public frConsultaIps(bool apenasIPv4)
        {
            Text = "IP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(260, 200);
            lbIps.SetBounds(10, 10, 240, 145);
            btnOk.SetBounds(94, 165, 75, 25);
            btnCancelar.SetBounds(175, 165, 75, 25);
            btnOk.Text = "OK";
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnOk.Click += (s, e) => Seleciona();
            lbIps.DoubleClick += (s, e) => Seleciona();
            Controls.AddRange(new Control[] { lbIps, btnOk, btnCancelar });
            AcceptButton = btnOk;
            CancelButton = btnCancelar;

            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()).Concat(new[] { IPAddress.Loopback }).Distinct())
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork || (!apenasIPv4 && ip.AddressFamily == AddressFamily.InterNetworkV6))
                    lbIps.Items.Add(ip.ToString());
            }
        }

        private void Seleciona()
        {
            if (lbIps.SelectedItem == null)
                return;
            SelectedIp = lbIps.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
