/*
 * Reads and edits the web service settings (host, port, key, protocol, timeout) kept in
 * ConfiguracaoSistemaNegocio for the current store or head office, and hands the second tab over
 * to the ucConfiguracaoComunicacaoMatriz control. Load and cancel call Inicia, which copies the
 * stored record into the controls. Save validates the fields, writes them back and swaps the
 * firewall rule from the old port to the new one. The protocol, port, key and address fields all
 * feed ExibeEnderecoWebService, which rebuilds the clickable URL. The save, cancel, clear and help
 * handlers all check the selected tab index first to choose which tab's logic runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using System.Threading;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WebService.Negocio;
using Alnolor.MGV7.Formularios.Comuns.Argumentos;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;

namespace Alnolor.MGV7.Formularios.Comuns
{
    public partial class frConfiguracaoServico : frManutencaoEspecifico
    {
        /// <summary>
        /// The numeric Mensagem values and the tab tag are translation tags, passed to TraduzTag or
        /// TraduzTagCache to get the text shown.
        /// </summary>
        private struct Constante
        {
            /// <summary>
            /// Highest valid TCP port; a port typed above it is rejected by
            /// ValidaMaximoValorDaPorta.
            /// </summary>
            internal const int MAXIMO_VALOR_DA_PORTA = 65535;
            internal const int TAG_TAB_CONFIGURACAO_WS_LOJA = 116807;
            internal const string NOME_DA_PORTA_WEB_SERVICE = "WebServiceMGV6";

            internal const string HTTP_ADDRESS = "http://{0}:{1}/MGV6_WCF/";
            internal const string TCP_ADDRESS = "net.tcp://{0}:{1}";
            internal struct Mensagem
            {
                internal const int VALIDA_MAIOR_VALOR_DA_PORTA = 116731;
                internal const int CONFIGURACAO_TITULO = 116733;
                internal const int CONFIGURACAO_SALVA = 116732;
                internal const int MSG_PALAVRA_CHAVE_NAO_CONFIGURADA = 2002057;
            }

            /// <summary>
            /// These values follow the page order in tcIntervalo (tabFixo, then tabVariavel) and
            /// are compared with SelectedTabPageIndex.
            /// </summary>
            internal enum Tabs
            {
                ConfiguracaoConexaoWebService = 0,
                ConfiguracaoConexaoCentral = 1
            }

            internal const int PORTA_PADRAO_WS = 9300;
        }

        /// <summary>
        /// Built once in the constructor and also used as the combo's DataSource, which Inicia
        /// later casts back to this list type.
        /// </summary>
        private IList<ItemComboBoxVO> _fonteDeDadosServico;
        /// <summary>
        /// Set to true every time Salva runs, even when the record fails to save. It is never reset
        /// in this form.
        /// </summary>
        public Boolean Modificou = false;

        public frConfiguracaoServico()
        {
            InitializeComponent();
            // Showing the key needs its own permission. The central connection tab appears only in
            // store mode and with the matching permission.
            btVisualizaSenha.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.SENHA_WEB_SERVICE);
            tabVariavel.PageVisible = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONFIGURACAO_CONEXAO_CENTRAL) && InformacoesMGV.ModoLoja;
            StartPosition = FormStartPosition.CenterScreen;
            // The combo is filled here, before Load, so Inicia can select the stored protocol.
            _fonteDeDadosServico = PopulaComboBox.MontaListaTraduzida(typeof(EnumProtocolo));
            PreencheCombos();
        }

        private void PreencheCombos()
        {
            cbProtocolo.DisplayMember = "Texto";
            cbProtocolo.ValueMember = "Valor";

            cbProtocolo.DataSource = _fonteDeDadosServico;
            // Defaults to the first protocol. First throws if the translated list is empty.
            cbProtocolo.SelectedItem = _fonteDeDadosServico.First();
        }

        private void frConfiguracaoServico_OnSalvar(object sender, EventArgs e)
        {
            if (tcIntervalo.SelectedTabPageIndex == (int)Constante.Tabs.ConfiguracaoConexaoWebService)
            {
                // Clears markers left by an earlier attempt, so only the errors from this save are
                // shown.
                fProvedorErros.Clear();

                if (!ValidaDados())
                    return;

                bool ok = true;
                // If address and key are both empty, the settings are saved without the
                // required-field and port checks.
                if (ExisteCampoPreenchido())
                {
                    // Short-circuits: the port limit is checked only when all required fields
                    // pass, and Salva runs only when both checks pass.
                    ok = ValidaCamposObrigatorios() && ValidaMaximoValorDaPorta() && Salva();
                }
                else
                {
                    ok = Salva();
                }
                
                if (ok == true)
                {
                    var partes = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.CONFIGURACAO_SALVA);
                    var titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.CONFIGURACAO_TITULO);

                    CustomMessageBox.Custom(this, partes, titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                string Descricao = string.Empty;
                string Mensagem = string.Empty;

                // The control's message is shown only when its save returns true.
                if (ucConfiguracaoComunicacaoMatriz1.Salva(out Descricao, out Mensagem))
                    CustomMessageBox.Alerta(this, Mensagem);
            }
        }

        /// <summary>
        /// Only the address and the key count here; a port value alone does not trigger the
        /// required-field checks.
        /// </summary>
        private bool ExisteCampoPreenchido()
        {
            bool existeCampoPreenchido = false;
            if (!string.IsNullOrEmpty(txtEndWS.Text) || !string.IsNullOrEmpty(txtPalavraChave.Text))
            {
                existeCampoPreenchido = true;
            }
            return existeCampoPreenchido;
        }

        private bool ValidaCamposObrigatorios()
        {
            bool valido = true;
            if (string.IsNullOrEmpty(txtEndWS.Text))
            {
                fProvedorErros.SetError(txtEndWS, TraducaoAlnolor.TraduzTagCache(101));
                valido = false;
            }
            if (string.IsNullOrEmpty(txtPorta.Text))
            {
                fProvedorErros.SetError(txtPorta, TraducaoAlnolor.TraduzTagCache(101));
                valido = false;
            }
            // A missing protocol also puts an error marker on the key box.
            if (string.IsNullOrEmpty(txtPalavraChave.Text) || cbProtocolo.SelectedValue == null)
            {
                fProvedorErros.SetError(txtPalavraChave, TraducaoAlnolor.TraduzTagCache(101));
                valido = false;
            }
            // Index 0 is rejected as well as no selection, so the first combo entry counts as not
            // chosen.
            if (cbProtocolo.SelectedValue == null || cbProtocolo.SelectedIndex <= 0)
            {
                fProvedorErros.SetError(cbProtocolo, TraducaoAlnolor.TraduzTagCache(101));
                valido = false;
            }

            return valido;
        }
        
        private bool ValidaMaximoValorDaPorta()
        {
            var retorno = true;
            var traducao = TraducaoAlnolor.ObtemInstancia();

            int porta;
            // Only text that parses and is above 65535 fails. For example, 70000 fails with 65535
            // put into the translated message, while text that does not parse passes and is later
            // saved as port 0.
            if (Int32.TryParse(txtPorta.Text, out porta) && porta > Constante.MAXIMO_VALOR_DA_PORTA)
            {
                retorno = false;
                fProvedorErros.SetError(txtPorta, string.Format(traducao.TraduzTag(Constante.Mensagem.VALIDA_MAIOR_VALOR_DA_PORTA), Constante.MAXIMO_VALOR_DA_PORTA));
            }

            return retorno;
        }

        private bool Salva()
        {
            var retorno = false;

            using (var cfg = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                cfg.Primeiro();
                // The previous port is kept so its firewall rule can be removed once the new value
                // is saved.
                int oldPortaWs = cfg.PortaWS;
                cfg.PalavraChaveWS = txtPalavraChave.Text;

                int porta;
                // A port that does not parse is stored as 0, which Inicia later shows as an empty
                // box.
                if (Int32.TryParse(txtPorta.Text, out porta))
                    cfg.PortaWS = porta;
                else
                    cfg.PortaWS = 0;

                cfg.TimeOutWS = Convert.ToInt32(nmUpDown.Value);
                cfg.EnderecoWS = txtEndWS.Text;

                // The combo value is parsed by enum name, ignoring case.
                var tipoProtocoloWS = (EnumProtocolo)Enum.Parse(typeof(EnumProtocolo), cbProtocolo.SelectedValue.ToString(), true);
                cfg.TipoProtocoloWS = tipoProtocoloWS;

                // The firewall changes only when the save succeeds. The old rule is removed only
                // if an old port was set, and the rule for the current port is then added.
                if (cfg.Salva())
                {
                    retorno = true;
                    if (oldPortaWs > 0)
                        Metodos.RemoveFirewallPort(Constante.NOME_DA_PORTA_WEB_SERVICE, oldPortaWs, Metodos.TipoPortaComunicacaoEnum.TCP);

                    Funcoes.AdicionaPortaAoFirewall(Constante.NOME_DA_PORTA_WEB_SERVICE, cfg.PortaWS, Metodos.TipoPortaComunicacaoEnum.TCP);
                }

                // Both the flag and the URL refresh run whether or not the record was saved.
                Modificou = true;

                ExibeEnderecoWebService();
            }

            return retorno;
        }

        /// <summary>
        /// Copies the first stored configuration record into the controls and refreshes the URL. It
        /// returns true once loading completes.
        /// </summary>
        private bool Inicia()
        {
            if (InformacoesMGV.ModoLoja)
                tabFixo.Text = TraducaoAlnolor.TraduzTagCache(Constante.TAG_TAB_CONFIGURACAO_WS_LOJA);

            bool carregado = false;
            using (var cfg = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                cfg.Primeiro();
                txtPalavraChave.Text = cfg.PalavraChaveWS;

                // A port of 0 or less is shown as an empty box rather than 0.
                if (cfg.PortaWS > 0)
                    txtPorta.Text = cfg.PortaWS.ToString();
                else
                    txtPorta.Text = string.Empty;

                // NumericUpDown throws if the stored timeout falls outside its 10 to 180 range.
                nmUpDown.Value = cfg.TimeOutWS;

                var protoloco = cfg.TipoProtocoloWS;
                var lstComboProtocolo = (IList<ItemComboBoxVO>)cbProtocolo.DataSource;
                // Matches the combo item whose Valor equals the stored protocol. If none matches,
                // the selection becomes null.
                cbProtocolo.SelectedItem = lstComboProtocolo.Where(p => p.Valor.Equals(protoloco)).FirstOrDefault();

                txtEndWS.Text = cfg.EnderecoWS;

                carregado = true;
            }

            // Runs after every field is loaded, because only the port and protocol changes refresh
            // the link as they happen.
            ExibeEnderecoWebService();
            return carregado;
        }

        private void frConfiguracaoServico_Load(object sender, EventArgs e)
        {
            Inicia();
        }

        private void frConfiguracaoServico_OnCancelar(object sender, EventArgs e)
        {
            // On the web service tab, unsaved edits are dropped by reloading from storage;
            // otherwise the control reverts its own fields.
            if (tcIntervalo.SelectedTabPageIndex == (int)Constante.Tabs.ConfiguracaoConexaoWebService)
                Inicia();
            else
                ucConfiguracaoComunicacaoMatriz1.Cancelar();

            ExibeEnderecoWebService();
        }

        private void btVisualizaSenha_Click(object sender, EventArgs e)
        {
            // The key is shown in plain text in a message box. Reaching this handler depends on
            // the button being enabled by permission.
            if (string.IsNullOrEmpty(txtPalavraChave.Text.Trim()))
            {
                string senhaNaoConfigurada = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.MSG_PALAVRA_CHAVE_NAO_CONFIGURADA);
                CustomMessageBox.Alerta(this, senhaNaoConfigurada);
            }
            else
            {
                CustomMessageBox.Alerta(this, txtPalavraChave.Text);
            }
        }

        /// <summary>
        /// The link stays empty unless a protocol item is selected and both key and address are
        /// filled. The item's displayed Texto must parse as an enum name, so a translation that
        /// differs from HTTP or TCP also leaves it empty.
        /// </summary>
        private void ExibeEnderecoWebService()
        {
            lkUrl.Text = string.Empty;
            if (cbProtocolo.SelectedItem != null && !string.IsNullOrEmpty(txtPalavraChave.Text) && !string.IsNullOrEmpty(txtEndWS.Text))
            {
                var comboSelecionado = ((ItemComboBoxVO)cbProtocolo.SelectedItem).Texto.ToString();

                EnumProtocolo protocolo;
                if (Enum.TryParse<EnumProtocolo>(comboSelecionado, out protocolo))
                {
                    switch (protocolo)
                    {
                        case EnumProtocolo.HTTP:
                            lkUrl.Text = string.Format(Constante.HTTP_ADDRESS, txtEndWS.Text, txtPorta.Text);
                            break;
                        case EnumProtocolo.TCP:
                            lkUrl.Text = string.Format(Constante.TCP_ADDRESS, txtEndWS.Text, txtPorta.Text);
                            break;
                        default:
                            lkUrl.Text = string.Empty;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the link in step with the chosen protocol.
        /// </summary>
        private void cbProtocolo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExibeEnderecoWebService();
        }

        private void ucConfiguracaoComunicacaoMatriz1_ExibeSenha(object sender, Controles.ContingenciaDeRede.ExibeSenhaEventArgs e)
        {
            CustomMessageBox.Alerta(this, e.Descricao);
        }

        private void ucConfiguracaoComunicacaoMatriz1_TesteConexaoCompleta(object sender, Controles.ContingenciaDeRede.MensagemComunicacaoEventArgs e)
        {
            CustomMessageBox.Alerta(this, e.Mensagem);
        }

        private void ucConfiguracaoComunicacaoMatriz1_OnEnviaConfiguracao(object sender, WebServiceEventArgs e)
        {
            // The connection check and the import run on a new thread so the form stays
            // responsive. Nothing here waits for the thread or reports its result, and the
            // configuration is read inside the thread.
            Thread newThread = new Thread(() =>
            {
                if (WebServiceController.VerificaConexao(e.EnderecoHost, e.Porta, e.Protocolo,true))
                {
                    using (var cfg = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        cfg.CarregaConfiguracaoAtual();
                        WebServiceController.ImportaConfiguracaoServico(e.EnderecoHost, e.Porta, e.Protocolo, e.PalavraChave, cfg.EnderecoWS, cfg.PortaWS, cfg.TipoProtocoloWS, cfg.PalavraChaveWS);
                    }
                }
            });

            newThread.Start();
        }

        private void btLimpar_Click(object sender, EventArgs e)
        {
            // Resets the web service tab to its defaults: port 9300, timeout 10 (its minimum) and
            // HTTP. The link is then cleared directly.
            if (tcIntervalo.SelectedTabPageIndex == (int)Constante.Tabs.ConfiguracaoConexaoWebService)
            {
                txtEndWS.Text = string.Empty;
                txtPorta.Text = Constante.PORTA_PADRAO_WS.ToString();
                txtPalavraChave.Text = string.Empty;
                nmUpDown.Value = 10M;
                cbProtocolo.SelectedValue = EnumProtocolo.HTTP;
                lkUrl.Text = string.Empty;
            }
            else
            {
                ucConfiguracaoComunicacaoMatriz1.Limpar();
            }
        }

        private void lkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link text with the shell's handler for that URL.
            Process.Start(lkUrl.Text);
        }

        /// <summary>
        /// Keeps the link in step with the port as it is typed.
        /// </summary>
        private void txtPorta_TextChanged(object sender, EventArgs e)
        {
            ExibeEnderecoWebService();
        }

        private void btnAjuda_Click(object sender, EventArgs e)
        {

            // Each tab opens its own help page.
            if (tcIntervalo.SelectedTabPageIndex == (int)Constante.Tabs.ConfiguracaoConexaoWebService)
                FuncoesFormularios.AbrePaginaHelp("web_service.html", false);
            else
                FuncoesFormularios.AbrePaginaHelp("contingencia_rede.html", false);
        }

        private void btnIpsControle_Click(object sender, EventArgs e)
        {
            using (var ctDialog = new frConsultaIps())
            {
                ctDialog.ShowDialog();

                // The address is replaced only when the dialog returns a non-empty selection.
                if (ctDialog.SelectedIp.Length > 0)
                {
                    this.txtEndWS.Text = ctDialog.SelectedIp;
                }
            }
        }
    }
}
