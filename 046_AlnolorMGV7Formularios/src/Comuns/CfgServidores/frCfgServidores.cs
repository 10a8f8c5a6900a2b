/*
 * Loads the centralized server configuration into the form's text boxes and pre-configuration user
 * controls, lets the user edit it, and writes it back on save. The data flows from
 * ConfiguracaoSistemaNegocio into the controls in frCfgServidores_Load and back out in
 * frCfgServidores_OnSalvar. Both methods create and load their own ConfiguracaoSistemaNegocio
 * instance, and no shared instance is kept. The centralized checkbox drives GerenciaControlesTela,
 * which enables or disables every server field, and the advanced-options checkbox drives
 * RedimensionaTela. On save, a text snapshot of the settings is taken before and after the write,
 * and a log entry is made only when they differ.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Logger = Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;

namespace Alnolor.MGV7.Formularios.Comuns.CfgServidores
{
    public partial class frCfgServidores : Base.frManutencaoEspecifico
    {
        /// <summary>
        /// Set to true only after a successful save, just before the form closes; stays false when
        /// the form is closed any other way.
        /// </summary>
        public bool Modificou = false;
        public frCfgServidores()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps it attached exactly once, even if it was
            // already subscribed.
            ucPreCfgGerenciadorWeb1.OnPreencheIG -= ucPreCfgGerenciadorWeb1_OnPreencheIG;
            ucPreCfgGerenciadorWeb1.OnPreencheIG += ucPreCfgGerenciadorWeb1_OnPreencheIG;
        }

        /// <summary>
        /// Copies the web manager address into the control only when the text box has text; an
        /// empty box leaves the control's current EnderecoIP as it is.
        /// </summary>
        void ucPreCfgGerenciadorWeb1_OnPreencheIG(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtEndIpComGerencWeb.Text)) ucPreCfgGerenciadorWeb1.EnderecoIP = txtEndIpComGerencWeb.Text;
        }

        /// <summary>
        /// Opens the IP lookup dialog modally; an empty SelectedIp (Length 0) keeps the current
        /// text. The two handlers below follow the same pattern and differ only in the text box
        /// they fill.
        /// </summary>
        private void btnIpsControle_Click(object sender, EventArgs e)
        {
            using (frConsultaIps f = new frConsultaIps())
            {
                f.ShowDialog();
                if (f.SelectedIp.Length > 0)
                    txtEndIpControle.Text = f.SelectedIp;
            }
        }

        private void btnIpsGW_Click(object sender, EventArgs e)
        {
            using (frConsultaIps f = new frConsultaIps())
            {
                f.ShowDialog();
                if (f.SelectedIp.Length > 0)
                    txtEndIpComGerencWeb.Text = f.SelectedIp;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (frConsultaIps f = new frConsultaIps())
            {
                f.ShowDialog();
                if (f.SelectedIp.Length > 0)
                    txtEndIpCargaRemota.Text = f.SelectedIp;
            }
        }

        /// <summary>
        /// Shows or hides the advanced group and resizes the form to match the checkbox.
        /// </summary>
        private void ckExibirOpcoesAvancadas_CheckedChanged(object sender, EventArgs e)
        {
            RedimensionaTela();
        }

        /// <summary>
        /// Controls are enabled first so they follow the new checkbox state. When it is turned on
        /// and the port or key is blank (whitespace counts as blank), PreencheDefault runs, which
        /// also overwrites the three IP boxes.
        /// </summary>
        private void ckUtilizarCfgCentralizada_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControlesTela();
            if (ckUtilizarCfgCentralizada.Checked)
            {
                if (txtPortaComBalEth.Text.Trim().Length == 0 || txtChaveObrigBalEth.Text.Trim().Length == 0)
                    PreencheDefault();
            }
        }

        /// <summary>
        /// One chained assignment, so the server groups, the advanced checkbox and the three user
        /// controls are all enabled exactly when centralized use is checked; that checkbox itself
        /// always stays enabled.
        /// </summary>
        private void GerenciaControlesTela()
        {
            grpCargaRemota.Enabled = grpControle.Enabled = grpGerWeb.Enabled = ckExibirOpcoesAvancadas.Enabled =
                grpOpcoesAvancadas.Enabled = ucPreCfgGerenciadorWeb1.Enabled = ucPreCfgMitManager1.Enabled = ucPreCfgPortaTCP1.Enabled
                = ckUtilizarCfgCentralizada.Checked;
        }

        private void frCfgServidores_Load(object sender, EventArgs e)
        {
            using (var cfgNegocio = new ConfiguracaoSistemaNegocio(-1))
            {
                cfgNegocio.CarregaConfiguracaoAtual();
                // Setting Checked to true here raises CheckedChanged while the port and key boxes
                // are still empty, so PreencheDefault runs; the assignments after it then
                // overwrite those defaults with the stored values.
                ckUtilizarCfgCentralizada.Checked = cfgNegocio.UtilizaCfgServidoresCentralizada;
                txtEndIpCargaRemota.Text = cfgNegocio.IPCargaRemota;
                txtEndIpComGerencWeb.Text = cfgNegocio.IPGerenciadorWeb;
                txtEndIpControle.Text = cfgNegocio.IPControle;
                txtPortaComBalEth.Text = cfgNegocio.PortaGerenciadorWeb.ToString();
                txtChaveObrigBalEth.Text = cfgNegocio.ChaveCriptoControle;
                ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente = cfgNegocio.AtualizaIgPorta;
                ucPreCfgGerenciadorWeb1.EnderecoIP = cfgNegocio.EnderecoIpGw_Balancas;
                ucPreCfgMitManager1.AtualizaAutomaticamente = cfgNegocio.AtualizaCfgMitManager;
                ucPreCfgMitManager1.EnderecoIP = cfgNegocio.EnderecoIpMitManager;
                ucPreCfgMitManager1.Porta = cfgNegocio.PortaMitManager;
                ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente = cfgNegocio.AtualizaPortaTCPServer;
                ucPreCfgPortaTCP1.PortaTCP = cfgNegocio.PortaTCPServerBalanca;
            }
            // Each load starts with the advanced options hidden; RedimensionaTela then sets the
            // height from the advanced checkbox.
            grpOpcoesAvancadas.Visible = false;
            GerenciaControlesTela();
            RedimensionaTela(); 
        }

        /// <summary>
        /// Obtém um fingerprint das configurações atuais para comparar antes e depois da salvada
        /// </summary>
        /// <param name="cfgNegocio"></param>
        /// <returns></returns>
        private string MontaLogAlteracoes(ConfiguracaoSistemaNegocio cfgNegocio)
        {
            // The key is written as "****" or empty, so the snapshot never contains the key
            // itself. This is why the save compares the old and new key separately.
            return
                "UtilizaCfgServidoresCentralizada: " + cfgNegocio.UtilizaCfgServidoresCentralizada.ToString() + Environment.NewLine +
                "IPCargaRemota : " + Metodos.NullAsString(cfgNegocio.IPCargaRemota) + Environment.NewLine +
                "IPGerenciadorWeb: " + Metodos.NullAsString(cfgNegocio.IPGerenciadorWeb) + Environment.NewLine +
                "IPControle: " + Metodos.NullAsString(cfgNegocio.IPControle) + Environment.NewLine +
                "PortaGerenciadorWeb: " + Metodos.NullAsString(cfgNegocio.PortaGerenciadorWeb) + Environment.NewLine +
                "ChaveCriptoControle: " + (string.IsNullOrEmpty(cfgNegocio.ChaveCriptoControle) ? string.Empty : "****") + Environment.NewLine +
                "EnderecoIpMitManager: " + Metodos.NullAsString(cfgNegocio.EnderecoIpMitManager) + Environment.NewLine +
                "PortaMitManager: " + Metodos.NullAsString(cfgNegocio.PortaMitManager) + Environment.NewLine +            
                "AtualizaCfgMitManager: " + cfgNegocio.AtualizaCfgMitManager.ToString() + Environment.NewLine +
                "AtualizaIgPorta: " + cfgNegocio.AtualizaIgPorta.ToString() + Environment.NewLine +
                "EnderecoIpGw_Balancas: " + Metodos.NullAsString(cfgNegocio.EnderecoIpGw_Balancas);
        }

        private void frCfgServidores_OnSalvar(object sender, EventArgs e)
        {
            var traducao = TraducaoAlnolor.ObtemInstancia();

            FProvedorErros.Clear();
            var b1 = false;

            // All three user-control validations are evaluated before the form's own ValidaDados;
            // b1 is true when ValidaDados reports failure.
            var validGerenciadorWeb = ucPreCfgGerenciadorWeb1.ucValido();
            var validMitManager = ucPreCfgMitManager1.ucValido();
            var validPreCfgTCP = ucPreCfgPortaTCP1.ValidaDados();

            b1 = !ValidaDados();

            if (!b1)
            {
                // Rejects equal ports only when automatic TCP port update is on and both values
                // are numeric. For example, 9000 in both boxes shows message 115679 built from the
                // two label texts and returns without saving.
                if (ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente && 
                    !string.IsNullOrEmpty(ucPreCfgPortaTCP1.PortaTCP) && 
                    !string.IsNullOrEmpty(txtPortaComBalEth.Text) &&
                    Funcoes.IsNumeric(txtPortaComBalEth.Text) &&
                    Funcoes.IsNumeric(ucPreCfgPortaTCP1.PortaTCP) &&
                    Metodos.NullAsInt(ucPreCfgPortaTCP1.PortaTCP, 0) == Metodos.NullAsInt(txtPortaComBalEth.Text, 0)
                    )
                {
                    Mensagem.Erro(this, string.Format(TraducaoAlnolor.TraduzTagCache(115679, ""),
                        lblPortaComBalEth.Text, ucPreCfgPortaTCP1.LabelPorta));
                    return;
                }
            }

            // On any failure the advanced options are shown, so invalid fields in that hidden
            // group become visible, and message 998 is displayed.
            if (b1 || validGerenciadorWeb == false || validMitManager == false || !validPreCfgTCP)
            {
                ckExibirOpcoesAvancadas.Checked = true;

                Mensagem.Erro(this, int.Parse("998"));
            }
            else
            {
                using (var cfgNegocio = new ConfiguracaoSistemaNegocio(-1))
                {
                    // Reloads the stored configuration so the old snapshot and key reflect what is
                    // saved, not what is on screen.
                    cfgNegocio.CarregaConfiguracaoAtual();
                    // guarda configurações antigas
                    string fingerprintAntigo = MontaLogAlteracoes(cfgNegocio);
                    string chaveAntiga = cfgNegocio.ChaveCriptoControle;

                    cfgNegocio.UtilizaCfgServidoresCentralizada = ckUtilizarCfgCentralizada.Checked;
                    cfgNegocio.IPCargaRemota = txtEndIpCargaRemota.Text;
                    cfgNegocio.IPGerenciadorWeb = txtEndIpComGerencWeb.Text;
                    cfgNegocio.IPControle = txtEndIpControle.Text;
                    // Without centralized use, the port is forced to 9000 whatever the text box
                    // holds; with it, Convert.ToInt32 parses the box.
                    if (ckUtilizarCfgCentralizada.Checked)
                        cfgNegocio.PortaGerenciadorWeb = Convert.ToInt32(txtPortaComBalEth.Text);
                    else
                        cfgNegocio.PortaGerenciadorWeb = 9000;
                    
                    cfgNegocio.ChaveCriptoControle = txtChaveObrigBalEth.Text;
                    // The Mit Manager address and port are cleared first and refilled only when
                    // automatic update is on. A null Porta leaves the port as an empty string.
                    cfgNegocio.EnderecoIpMitManager = string.Empty;
                    cfgNegocio.PortaMitManager = string.Empty;
                    cfgNegocio.AtualizaCfgMitManager = ucPreCfgMitManager1.AtualizaAutomaticamente;
                    if (cfgNegocio.AtualizaCfgMitManager)
                    {
                        cfgNegocio.EnderecoIpMitManager = ucPreCfgMitManager1.EnderecoIP;
                        if (ucPreCfgMitManager1.Porta != null) cfgNegocio.PortaMitManager = ucPreCfgMitManager1.Porta;
                    }
                    
                    cfgNegocio.AtualizaIgPorta = ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente;
                    // The web manager address is kept only when automatic update is on; otherwise
                    // it is stored empty.
                    if(cfgNegocio.AtualizaIgPorta)
                        cfgNegocio.EnderecoIpGw_Balancas = ucPreCfgGerenciadorWeb1.EnderecoIP;
                    else
                        cfgNegocio.EnderecoIpGw_Balancas = string.Empty;

                    cfgNegocio.AtualizaPortaTCPServer = ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente;
                    // The TCP port is stored whether or not automatic update is on.
                    cfgNegocio.PortaTCPServerBalanca = ucPreCfgPortaTCP1.PortaTCP;
                    cfgNegocio.Salva();

                    // The snapshot is taken after Salva so it shows the values just written.
                    string fingerprintNovo = MontaLogAlteracoes(cfgNegocio);

                    // A log entry is written only when the snapshot or the key changed; saving
                    // identical values writes no log.
                    if (fingerprintAntigo != fingerprintNovo || chaveAntiga != cfgNegocio.ChaveCriptoControle)
                        LoggerApp.GeraLog("Alteração nas configurações centralizadas de servidores. Anteriormente estava: " + Environment.NewLine +
                            fingerprintAntigo + Environment.NewLine + 
                            "Atualmente está: " + Environment.NewLine +
                            fingerprintNovo,
                            Logger.CategoriaLogAplicacao.Configuracao,
                            null,
                            "ConfiguracaoServidores",
                            InformacoesMGV.CodigoUsuarioCorrente);

                    Mensagem.Alerta(this, 117142);
                    Modificou = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// Intentionally empty handler for the base form's OnInvalida event.
        /// </summary>
        private void frCfgServidores_OnInvalida(object sender, EventArgs e)
        {
        }

        private void btnPadrao_Click(object sender, EventArgs e)
        {
            // Asks for confirmation with OK/Cancel; only OK applies the defaults, and it also
            // shows the advanced options so the reset port and key are visible.
            int cod = Convert.ToInt32("1142");
            if (DialogResult.OK == CustomMessageBox.Alerta(this, cod, MessageBoxButtons.OKCancel))
            {
                ckExibirOpcoesAvancadas.Checked = true;
                PreencheDefault();
            }
        }

        /// <summary>
        /// Resets the port to 9000, the key to "0000" and the Mit Manager port to "9050", and turns
        /// off automatic web manager update. The three IP boxes get the first address from
        /// RetornaEnderecosComputador(false). If that list is empty the IPs keep their values. The
        /// centralized checkbox is not changed.
        /// </summary>
        private void PreencheDefault()
        {
            txtPortaComBalEth.Text = (9000).ToString();
            txtChaveObrigBalEth.Text = "0000";
            ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente = false;
            ucPreCfgMitManager1.Porta = "9050";
            List<string> l = Funcoes.RetornaEnderecosComputador(false);
            if (l.Count > 0)
            {
                txtEndIpControle.Text = l[0];
                txtEndIpComGerencWeb.Text = l[0];
                txtEndIpCargaRemota.Text = l[0];
            }
        }

        /// <summary>
        /// The TCP port control is shown and hidden together with the advanced group. The form
        /// height switches between 592 and 447 to make room for them.
        /// </summary>
        private void RedimensionaTela()
        {
            grpOpcoesAvancadas.Visible = ckExibirOpcoesAvancadas.Checked;
            ucPreCfgPortaTCP1.Visible = ckExibirOpcoesAvancadas.Checked;
            if (ckExibirOpcoesAvancadas.Checked)
                Height = 592;
            else
                Height = 447; 
        }
    }
}
