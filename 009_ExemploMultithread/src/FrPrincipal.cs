/*
 * Drives up to two scale connections through the PCLink7 library from one form. WInicializa must
 * return 1 before either scale group is enabled. Each Connect click builds a key from IP, model
 * and slot, then creates or reconnects a ConexaoBalanca in a concurrent dictionary and subscribes
 * the form to its weight and error events. Weight values reach the text boxes through
 * SetTextBoxValue, which moves writes onto the UI thread when needed. Tare and Disconnect rebuild
 * the same key from the current fields, and closing the form calls WEncerra.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using ConfiguraService.Enums;
using SRV_PCLINK7.Funcoes;

namespace ExemploMultithread
{
    public partial class FrPrincipal : Form
    {
        /// <summary>
        /// Keyed by "IP_tipo_conexao", for example "&lt;ip&gt;_1_2" for slot 2 with the first
        /// model. Entries stay here after a disconnect, so connecting again with the same key calls
        /// Reconecta instead of building a new object.
        /// </summary>
        private ConcurrentDictionary<String, ConexaoBalanca> conexoesBalanca = new ConcurrentDictionary<String, ConexaoBalanca>();
        /// <summary>
        /// Set by FabricaConexaoBalanca to the most recently built connection.
        /// </summary>
        private ConexaoBalanca balanca;
        private const string Vazio = "";
        private const string ErroConexao = "Erro ao tentar fazer a conexão";
        public FrPrincipal()
        {
            InitializeComponent();
        }

        private void btnInicializa_Click(object sender, EventArgs e)
        {
            txtSrvHardkey.Enabled = false;

            // Any return other than 1 leaves both scale groups disabled, and the server field
            // stays disabled either way.
            int ret = FuncoesPCLink7.WInicializa(0, 9091, 4000, txtSrvHardkey.Text, "0000");
            if (ret == 1)
            {
                // A repeated Inicializa click ends every existing connection and empties the
                // dictionary before the groups are re-enabled.
                InicializaConexoesBalanca();
                gbBalanca1.Enabled = true;
                gbBalanca2.Enabled = true;
            }
        }

        private void InicializaConexoesBalanca()
        {
            foreach (var conexaoBalanca in conexoesBalanca.Values)
            {
                conexaoBalanca.Encerra();
            }
            conexoesBalanca.Clear();
        }

        private void ConectaBalanca1_Click(object sender, EventArgs e)
        {
            // tipo is the 1-based combo index: the first item gives 1 and no selection (-1) gives
            // 0. Tare and Disconnect use the same expression so their keys match this one.
            AdicionaConexao(txtIP1.Text, cbTipo1.SelectedIndex + 1, 1);

            ConectaBalanca1.Enabled = false;
            txtIP1.Enabled = false;
            cbTipo1.Enabled = false;
            DesconectaBalanca1.Enabled = true;

            TararBalanca1.Enabled = true;
            txtTara1.Enabled = true;
        }

        /// <summary>
        /// Adiciona nova conexão ao dictionary concorrente
        /// </summary>
        private void AdicionaConexao(string IP, int tipo, int conexao)
        {
            string chave = String.Format("{0}_{1}_{2}", IP, tipo, conexao);
            if (!conexoesBalanca.ContainsKey(chave))
                conexoesBalanca.TryAdd(chave, FabricaConexaoBalanca(IP, tipo, conexao));
            else
                conexoesBalanca[chave].Reconecta();

            // Removing before adding leaves exactly one subscription of each handler when an
            // existing entry is reconnected. EncerraConexao removes the weight handler, and this
            // re-adds it.
            conexoesBalanca[chave].OnLeituraPeso -= Balanca_OnLeituraPeso;
            conexoesBalanca[chave].OnLeituraPeso += Balanca_OnLeituraPeso;

            conexoesBalanca[chave].OnErroAbrirConexao -= Balanca_OnLErroAbrirConexao;
            conexoesBalanca[chave].OnErroAbrirConexao += Balanca_OnLErroAbrirConexao;
        }

        private ConexaoBalanca FabricaConexaoBalanca(string ip, int tipo, int conexao)
        {
            // Casts the 1-based combo index to the model enum. Only TP9091Web and TI400 get their
            // own subclasses, and every other value, including 0, gets the base ConexaoBalanca.
            switch ((EnumModeloBalancaEthernet)tipo)
            {
                case EnumModeloBalancaEthernet.TP9091Web:
                    balanca = new ConexaoBalanca9091WEB(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TI400:
                    balanca = new ConexaoBalancaTI400(ip, tipo, conexao);
                    break;
                default:
                    balanca = new ConexaoBalanca(ip, tipo, conexao);
                    break;
            }
            return balanca;
        }

        private void Balanca_OnLeituraPeso(object sender, EventArgs e)
        {
            // The connection's slot number picks which group of text boxes to fill. Any slot other
            // than 1 or 2 is ignored.
            switch ((sender as ConexaoBalanca).Conexao)
            {
                case 1:
                    SetTextBoxValue(txtPesoL1, (sender as ConexaoBalanca).PesoLiquido);
                    SetTextBoxValue(txtPesoT1, (sender as ConexaoBalanca).PesoTara);
                    SetTextBoxValue(txtBruto1, (sender as ConexaoBalanca).PesoBruto);
                    break;
                case 2:
                    SetTextBoxValue(txtPesoL2, (sender as ConexaoBalanca).PesoLiquido);
                    SetTextBoxValue(txtPesoT2, (sender as ConexaoBalanca).PesoTara);
                    SetTextBoxValue(txtBruto2, (sender as ConexaoBalanca).PesoBruto);
                    break;
                default:
                    break;
            }

        }

        private void Balanca_OnLErroAbrirConexao(object sender, EventArgs e)
        {
            // Appends the slot number to the message, so slot 2 shows ErroConexao followed by "2".
            switch ((sender as ConexaoBalanca).Conexao)
            {
                case 1:
                    MessageBox.Show(ErroConexao + "1");
                    break;
                case 2:
                    MessageBox.Show(ErroConexao + "2");
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Delegate matching SetTextBoxValue so it can be passed to Control.Invoke.
        /// </summary>
        private delegate void SetTextBoxValueCallback(TextBox textBox, string valor);

        private void SetTextBoxValue(TextBox textBox, string valor)
        {
            // When called from a thread other than the one that owns the control, the method calls
            // itself again through the form's Invoke. Invoke blocks the caller until the UI thread
            // has set the text.
            if (textBox.InvokeRequired)
            {
                SetTextBoxValueCallback d = new SetTextBoxValueCallback(SetTextBoxValue);
                Invoke(d, new object[] { textBox, valor });
            }
            else
            {
                textBox.Text = valor;
            }
        }

        private void FrPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            FuncoesPCLink7.WEncerra();
        }

        private void ConectaBalanca2_Click(object sender, EventArgs e)
        {
            AdicionaConexao(txtIP2.Text, cbTipo2.SelectedIndex + 1, 2);

            ConectaBalanca2.Enabled = false;
            DesconectaBalanca2.Enabled = true;
            txtIP2.Enabled = false;
            cbTipo2.Enabled = false;

            TararBalanca2.Enabled = true;
            txtTara2.Enabled = true;
        }

        private void TararBalanca1_Click(object sender, EventArgs e)
        {
            decimal tara1;
            // Sends a tare only if the text parses as a decimal greater than zero: "0" or "abc"
            // does nothing. The trimmed text is sent, not the parsed number.
            if (decimal.TryParse(txtTara1.Text, out tara1) && tara1 > 0)
                EnviaTara(txtIP1.Text, cbTipo1.SelectedIndex + 1, 1, txtTara1.Text.Trim());
        }

        private void TararBalanca2_Click(object sender, EventArgs e)
        {
            decimal tara2;
            if (decimal.TryParse(txtTara2.Text, out tara2) && tara2 > 0)
                EnviaTara(txtIP2.Text, cbTipo2.SelectedIndex + 1, 2, txtTara2.Text.Trim());
        }

        private void DesconectaBalanca1_Click(object sender, EventArgs e)
        {
            EncerraConexao(txtIP1.Text, cbTipo1.SelectedIndex + 1, 1);
            txtIP1.Enabled = true;
            cbTipo1.Enabled = true;
            ConectaBalanca1.Enabled = true;
            DesconectaBalanca1.Enabled = false;
            txtBruto1.Text = Vazio;
            txtPesoL1.Text = Vazio;
            txtPesoT1.Text = Vazio;
            txtTara1.Text = Vazio;

            TararBalanca1.Enabled = false;
            txtTara1.Enabled = false;
        }

        private void EncerraConexao(string IP, int tipo, int conexao)
        {
            // The IP and model fields are disabled while connected, so the rebuilt key matches the
            // one used at connect.
            string chave = String.Format("{0}_{1}_{2}", IP, tipo, conexao);
            if (conexoesBalanca.ContainsKey(chave))
            {
                // Ends the connection and drops the weight handler but keeps the dictionary entry
                // and the error handler. A later AdicionaConexao with this key reconnects it and
                // restores the handler.
                conexoesBalanca[chave].Encerra();
                conexoesBalanca[chave].OnLeituraPeso -= Balanca_OnLeituraPeso;
            }
        }

        private void EnviaTara(string IP, int tipo, int conexao, string tara)
        {
            string chave = String.Format("{0}_{1}_{2}", IP, tipo, conexao);
            // With no matching entry, the tare is silently dropped.
            if (conexoesBalanca.ContainsKey(chave))
                conexoesBalanca[chave].Tarar(tara);
        }
        private void DesconectaBalanca2_Click(object sender, EventArgs e)
        {
            // Mirrors DesconectaBalanca1_Click for slot 2: it ends the connection, unlocks the
            // connect inputs and clears the weight and tare fields.
            EncerraConexao(txtIP2.Text, cbTipo2.SelectedIndex + 1, 2);
            ConectaBalanca2.Enabled = true;
            DesconectaBalanca2.Enabled = false;
            txtIP2.Enabled = true;
            cbTipo2.Enabled = true;
            txtBruto2.Text = Vazio;
            txtPesoL2.Text = Vazio;
            txtPesoT2.Text = Vazio;
            txtTara2.Text = Vazio;

            TararBalanca2.Enabled = false;
            txtTara2.Enabled = false;
        }
    }
}
