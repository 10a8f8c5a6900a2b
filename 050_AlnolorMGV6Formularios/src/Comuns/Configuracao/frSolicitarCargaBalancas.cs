/*
 * Sets up a WinForms screen for requesting data loads to scales and fills its controls from saved
 * settings. The parameterless constructor works on the logged-in store: it reads the current
 * communication configuration to preset the send-type radio buttons, retry count and simultaneity,
 * then loads the matching scale or department list. The dictionary constructor works across all
 * stores and disables controls tied to a single store. Both constructors then fill the
 * per-data-type transmission radio buttons. The defaults come first; if there are none, the last
 * options saved for the configuration are used. CargaParaTodasAsLojas must be set before
 * CarregaOpcoesComunicacao runs, because it chooses where the defaults are read from.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using System;
using Alnolor.MGV6.Negocio;
using System.Linq;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Data;
using System.ComponentModel;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
    {
        /// <summary>
        /// Both constructors create this dictionary empty before any loader runs.
        /// </summary>
        Dictionary<int, string> FListaItensSelecionados;
        private Panel pBotoesDireita;
        private GroupBox gbTentativasComunicacao;
        private Label lbNumeroTentativas;
        private GroupBox gbSimultaneidade;
        private GroupBox gbTipoEnvio;
        private Button btnSelecionar;
        private GroupBox gbOpcoesTrasmissao;
        private TableLayoutPanel pOpcoesTransmissao;
        private Label lbAlterado;
        private Label lbCompleta;
        private Label lbNaoEnviar;
        private TableLayoutPanel pConfiguracao;
        private Label lbConfiguracao;
        private TableLayoutPanel pInformacaoExtra;
        private Label lbInformacaoExtra;
        private TableLayoutPanel pTeclado;
        private Label lbTeclado;
        private TableLayoutPanel pMensagem;
        private Label lbMensagem;
        private TableLayoutPanel pTextoGenerico;
        private Label lbTextoGenerico;
        private TableLayoutPanel pItem;
        private Label lbItem;
        private TableLayoutPanel pInformacaoNutricional;
        private Label lbInformacaoNutricional;
        private TableLayoutPanel pCampoExtra1;
        private Label lbCampoExtra1;
        private TableLayoutPanel pConservacao;
        private Label lbConservacao;
        private TableLayoutPanel pFracionador;
        private Label lbFracionador;
        private TableLayoutPanel pTara;
        private Label lbTara;
        private TableLayoutPanel pCampoExtra2;
        private Label lbCampoExtra2;
        private TableLayoutPanel pLimparImagem;
        private Label lbLimparImagem;
        private TableLayoutPanel pImagem;
        private Label lbImagem;
        private ValidacaoRadioButton rbListaBalancas;
        private ValidacaoRadioButton rbListaDepartamentos;
        private ValidacaoRadioButton rbTodasBalancas;
        private ValidacaoCheckBox ckSimultaneidade;
        private ValidacaoRadioButton rbOTConfiguracaoNaoEnviar;
        private ValidacaoRadioButton rbOTConfiguracaoCompleta;
        private ValidacaoRadioButton rbOTItemAlterados;
        private ValidacaoRadioButton rbOTItemNaoEnviar;
        private TableLayoutPanel pFornecedor;
        private Label lbFornecedor;
        private ValidacaoRadioButton rbOTInfoExtraCompleta;
        private ValidacaoRadioButton rbOTInfoExtraNaoEnviar;
        private ValidacaoRadioButton rbOTInfoExtraAlterados;
        private ValidacaoRadioButton rbOTTecladoCompleta;
        private ValidacaoRadioButton rbOTTecladoNaoEnviar;
        private ValidacaoRadioButton rbOTMensagemCompleta;
        private ValidacaoRadioButton rbOTMensagemNaoEnviar;
        private ValidacaoRadioButton rbOTTextoGenericoNaoEnviar;
        private ValidacaoRadioButton rbOTTextoGenericoCompleta;
        private ValidacaoRadioButton rbOTItemCompleta;
        private ValidacaoRadioButton rbOTInfoNutricionalCompleta;
        private ValidacaoRadioButton rbOTInfoNutricionalNaoEnviar;
        private ValidacaoRadioButton rbOTInfoNutricionalAlterados;
        private ValidacaoRadioButton rbOTCampoExtra1Completa;
        private ValidacaoRadioButton rbOTCampoExtra1NaoEnviar;
        private ValidacaoRadioButton rbOTCampoExtra1Alterados;
        private ValidacaoRadioButton rbOTConservacaoCompleta;
        private ValidacaoRadioButton rbOTConservacaoNaoEnviar;
        private ValidacaoRadioButton rbOTConservacaoAlterados;
        private ValidacaoRadioButton rbOTFracionadorCompleta;
        private ValidacaoRadioButton rbOTFracionadorNaoEnviar;
        private ValidacaoRadioButton rbOTFracionadorAlterados;
        private ValidacaoRadioButton rbOTTaraCompleta;
        private ValidacaoRadioButton rbOTTaraNaoEnviar;
        private ValidacaoRadioButton rbOTFornecedorCompleta;
        private ValidacaoRadioButton rbOTFornecedorNaoEnviar;
        private ValidacaoRadioButton rbOTFornecedorAlterados;
        private ValidacaoRadioButton rbOTCampoExtra2Completa;
        private ValidacaoRadioButton rbOTCampoExtra2NaoEnviar;
        private ValidacaoRadioButton rbOTCampoExtra2Alterados;
        private ValidacaoRadioButton rbOTLimparImagemCompleta;
        private ValidacaoRadioButton rbOTLimparImagemNaoEnviar;
        private ValidacaoRadioButton rbOTImagemCompleta;
        private ValidacaoRadioButton rbOTImagemNaoEnviar;
        private Button btnAgendamentoCargas;
        private Button btnConfiguraEmailAlerta;
        private Button btnConsultaHistoricoBalanca;
        private Button btnConsultaEstadoBalanca;
        private Button btnVerificaDadosAssociados;
        private Button btnSolicitaCarga;
        private ValidacaoTextBox txtNumeroTentativas;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private ErrorProvider FProvedorErros;
        private Button btnAcompanhar;
        private Panel panel2;
        private ListBox lbxItensSelecionados;
        private TableLayoutPanel pSom;
        private ValidacaoRadioButton rbOTSomAlterado;
        private ValidacaoRadioButton rbOTSomCompleta;
        private ValidacaoRadioButton rbOTSomNaoEnviar;
        private Label label2;
        private TableLayoutPanel pMidia;
        private ValidacaoRadioButton rbOMidiaAlterados;
        private ValidacaoRadioButton rbOTMidiaCompleta;
        private ValidacaoRadioButton rbOTMidiaNaoEnviar;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private RadioButton cbSelecionaTodosNao;
        private RadioButton cbSelecionaTodosCompleto;
        private RadioButton cbSelecionaTodosAlterados;
        private TableLayoutPanel pCampoExtra4;
        private ValidacaoRadioButton rbOTCampoExtra4Completa;
        private ValidacaoRadioButton rbOTCampoExtra4NaoEnviar;
        private ValidacaoRadioButton rbOTCampoExtra4Alterados;
        private Label lbCampoExtra4;
        private TableLayoutPanel pCampoExtra3;
        private ValidacaoRadioButton rbOTCampoExtra3Completa;
        private ValidacaoRadioButton rbOTCampoExtra3NaoEnviar;
        private ValidacaoRadioButton rbOTCampoExtra3Alterados;
        private Label lbCampoExtra3;
        private Label lbItensSelecionados;
        private Label lblCompRespCarga;
        private Button btnDefinirComoPadrão;
        bool FFoiGeradoLog = false;
        /// <summary>
        /// Stays null unless the dictionary constructor is used, which stores the caller's
        /// dictionary reference here.
        /// </summary>
        private Dictionary<string, LojaBalancasTO> FListaLojaBalancas = null;
        /// <summary>
        /// Holds the codes of scales whose Ativa flag is false. Only the parameterless constructor
        /// fills it, so it stays empty when loading for all stores.
        /// </summary>
        private List<int> ListaBalancasInativas = new List<int>();
        /// <summary>
        /// Set to true only by the dictionary constructor. CarregaOpcaoDeComunicacaoDefault reads
        /// it to choose between system-wide defaults and the store's control-panel defaults.
        /// </summary>
        private bool CargaParaTodasAsLojas = false;
        private IContainer components = null;

        /// <summary>
        /// Builds the screen for the logged-in store. The send type saved in the current
        /// communication configuration decides which list of scales or departments gets loaded.
        /// </summary>
        public frSolicitarCargaBalancas()
        {
            try
            {
                InitializeComponent();

                // Without the ConfiguraBalanca permission, the transmission options, retry count,
                // simultaneity and save-as-default controls are shown read-only.
                bool permissao = FuncoesAcesso.TemPermisao(TipoAcessoEnum.ConfiguraBalanca);
                gbOpcoesTrasmissao.Enabled = permissao;
                gbTentativasComunicacao.Enabled = permissao;
                gbSimultaneidade.Enabled = permissao;
                btnDefinirComoPadrão.Enabled = permissao;

                // The state query button is enabled only when InformacoesMGV.ProgramaAtivo returns
                // true.
                btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();
                // In central modes the title is the translated text for tag 22053, with the logged
                // store's description placed into its format slot.
                if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                {
                    this.Tag = FuncionalidadesSistemaEnum.BalancaCargaDadosBalancas;
                    this.Text = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(22053), InformacoesMGV.LojaLogada.DescricaoTO);
                }

                // The order matters here. The selection dictionary exists before any list loader
                // runs, and the inactive scales are known before the list is built.
                // CarregaConfComunicacao checks the send-type radio button that the branch below
                // reads.
                FListaItensSelecionados = new Dictionary<int, string>();
                CarregaBalancasInativas();
                int? codigoConfComunicacao = CarregaConfComunicacao();
                CarregaOpcoesComunicacao(codigoConfComunicacao);
                if (codigoConfComunicacao.HasValue)
                {
                    // The checked radio button reflects the saved TipoEnvio. For example, a saved
                    // ListaDepartamentos checks rbListaDepartamentos, so CarregaListaDepartamentos
                    // receives that configuration's code. Any state where neither of the first two
                    // buttons is checked goes to the scale list.
                    if (rbTodasBalancas.Checked)
                        CarregaTodasBalancas();
                    else if (rbListaDepartamentos.Checked)
                        CarregaListaDepartamentos(codigoConfComunicacao.Value);
                    else
                        CarregaListaBalancas(codigoConfComunicacao.Value);
                }
                else
                    CarregaTodasBalancas();

                // The scheduling button is hidden unless the NovoPacote functionality is active.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.NovoPacote))
                {
                    btnAgendamentoCargas.Visible = false;
                }

            }
            catch (Exception e)
            {
                // An exception from any step, including the database loads, is passed to
                // TrataException. Controls set up before the failing step keep their values, and
                // later steps do not run.
                TrataException(e);
            }

        }

        /// <summary>
        /// Builds the screen for a load to all stores. Inactive scales are not read, no scale list
        /// is loaded, and no configuration code is passed on, so only the defaults can fill the
        /// transmission options.
        /// </summary>
        public frSolicitarCargaBalancas(Dictionary<string, LojaBalancasTO> listaLojaBalancas)
        {

            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                InitializeComponent();

                btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();

                FListaItensSelecionados = new Dictionary<int, string>();

                FListaLojaBalancas = listaLojaBalancas;
                // This flag must be set before CarregaOpcoesComunicacao at the end, so that the
                // defaults come from the system configuration rather than the store's control
                // panel.
                CargaParaTodasAsLojas = true;

                this.Tag = FuncionalidadesSistemaEnum.BalancaCargaDadosBalancas;
                this.Text = traducao.TraduzTag(22052);


                // The send type, associated-data check, state, history, e-mail alert and
                // scheduling controls act on a single store, so they are disabled in this mode.
                gbTipoEnvio.Enabled = false;
                btnVerificaDadosAssociados.Enabled = false;
                btnConsultaEstadoBalanca.Enabled = false;
                btnConsultaHistoricoBalanca.Enabled = false;
                btnConfiguraEmailAlerta.Enabled = false;
                btnAgendamentoCargas.Enabled = false;
                lblCompRespCarga.Visible = false;

                bool permissao = FuncoesAcesso.TemPermisao(TipoAcessoEnum.ConfiguraBalanca);
                gbOpcoesTrasmissao.Enabled = permissao;
                gbTentativasComunicacao.Enabled = permissao;
                gbSimultaneidade.Enabled = permissao;
                btnDefinirComoPadrão.Enabled = permissao;

                // Because the code is null, the fallback to the last saved options cannot happen.
                // If no defaults exist, an empty dictionary is passed on.
                CarregaOpcoesComunicacao(null);
            }
            catch (Exception e)
            {
                TrataException(e);
            }

        }

        /// <summary>
        /// Reads the logged store's scales through BalancaNegocio, calling SelecionaTOs with true,
        /// and records the code of each one whose Ativa is false. Convert.ToInt16 throws for codes
        /// outside the short range, and the foreach cast throws for any element that is not a
        /// BalancaTO. The constructor's handler catches both.
        /// </summary>
        private void CarregaBalancasInativas()
        {
            using (BalancaNegocio balancaBO = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                List<AbstractTO> listaBalancasInativas = balancaBO.SelecionaTOs(true);
                foreach (BalancaTO balanca in listaBalancasInativas)
                {
                    if (!balanca.Ativa)
                        ListaBalancasInativas.Add(Convert.ToInt16(balanca.Codigo));
                }
            }
        }
        /// <summary>
        /// Loads the store's current communication configuration and copies it onto the screen. The
        /// matching send-type radio button is checked. btnSelecionar is enabled only for the two
        /// list types, since sending to all scales needs no selection. The retry count and
        /// simultaneity are filled in, and the configuration's code is returned as an int. Returns
        /// null when no configuration exists, leaving every control as the designer set it. A
        /// TipoEnvio value outside the three cases changes no radio button but still fills the
        /// other fields.
        /// </summary>
        private int? CarregaConfComunicacao()
        {
            ConfiguracaoComunicacaoNegocio confComunicacaoBO = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ConfiguracaoComunicacaoTO confComunicacao = new ConfiguracaoComunicacaoTO();
            confComunicacao = confComunicacaoBO.CarregaConfComunicacaoAtual();

            if (confComunicacao != null)
            {
                switch (confComunicacao.TipoEnvio)
                {
                    case TipoEnvioEnum.TodasBalancas:
                        rbTodasBalancas.Checked = true;
                        btnSelecionar.Enabled = false;
                        break;
                    case TipoEnvioEnum.ListaDepartamentos:
                        rbListaDepartamentos.Checked = true;
                        btnSelecionar.Enabled = true;
                        break;
                    case TipoEnvioEnum.ListaBalancas:
                        rbListaBalancas.Checked = true;
                        btnSelecionar.Enabled = true;
                        break;
                }

                txtNumeroTentativas.Text = confComunicacao.NumeroTentativas.ToString();
                ckSimultaneidade.Checked = confComunicacao.Simultaneidade;

                return Convert.ToInt32(confComunicacao.Codigo);
            }
            else
                return null;
        }
        /// <summary>
        /// Like CarregaConfComunicacao, but it asks for the current configuration of one send type
        /// and returns only its code, changing no control. Returns null when that type has no
        /// configuration.
        /// </summary>
        private int? CarregaIdUltimaConfComunicacao(TipoEnvioEnum tipo)
        {
            ConfiguracaoComunicacaoNegocio confComunicacaoBO = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ConfiguracaoComunicacaoTO confComunicacao = new ConfiguracaoComunicacaoTO();
            confComunicacao = confComunicacaoBO.CarregaConfComunicacaoAtual(tipo);

            if (confComunicacao != null)
            {
                return Convert.ToInt32(confComunicacao.Codigo);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For data types that have no "changed" radio button. Passing null makes an Alteradas
        /// value fall back to NaoEnviar.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null);
        }

        /// <summary>
        /// Checks the radio button that matches the stored option. For example, Alteradas with
        /// rbAlterados null checks rbNaoEnviar. An enum value outside the three cases checks
        /// nothing, leaving the group as it was.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            switch (opcaoComunicacao)
            {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    rbNaoEnviar.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Completa:
                    rbCompleta.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Alteradas:
                    if (rbAlterados != null)
                        rbAlterados.Checked = true;
                    else
                        rbNaoEnviar.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Fills the transmission options from the configured defaults when any exist. Otherwise,
        /// if a configuration code is known, it uses the options last saved for that configuration.
        /// For example, with no defaults and code 5, the options stored under configuration 5 are
        /// shown. Non-empty defaults always win, and the saved options are not read at all.
        /// </summary>
        private void CarregaOpcoesComunicacao(int? codigoConfComunicacao)
        {

            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> opcoesComunicacao = CarregaOpcaoDeComunicacaoDefault();

            // The null test also covers defaults that came back null, although
            // CarregaOpcaoDeComunicacaoDefault itself builds an empty dictionary instead.
            if ((opcoesComunicacao == null || !opcoesComunicacao.Any()) && codigoConfComunicacao.HasValue)
                opcoesComunicacao = CarregaUltimaOpcaoDeComunicacao(codigoConfComunicacao.Value);

            PreencheListaDeOpcaoDeComunicacao(opcoesComunicacao);
        }

        /// <summary>
        /// Builds a map from data type to option from the default list. For all stores, the list
        /// comes from the system configuration of the code returned by CodigoLojaOuMatriz.
        /// Otherwise it comes from the logged store's control-panel configuration. Returns an empty
        /// dictionary, never null, when the list is null or empty. Dictionary.Add throws on a
        /// repeated TipoDado, and the constructor's handler catches it.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcaoDeComunicacaoDefault()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> retorno = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            if (CargaParaTodasAsLojas)
            {
                using (ConfiguracaoSistemaNegocio cfgSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    cfgSistemaNegocio.CarregaConfiguracaoAtual();
                    List<OpcoesComunicacaoTO> opcoesDeComunicacao = cfgSistemaNegocio.OpcoesDeComunicacaoDefault;
                    if (opcoesDeComunicacao != null && opcoesDeComunicacao.Any())
                        foreach (OpcoesComunicacaoTO oComunicacaoTO in opcoesDeComunicacao)
                            retorno.Add(oComunicacaoTO.TipoDado, oComunicacaoTO.Valor);
                }
            }
            else
            {
                using (CfgPainelControleNegocio cfgPainelControleNegocio = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    cfgPainelControleNegocio.CarregaConfiguracaoAtual();
                    List<OpcoesComunicacaoTO> opcoesDeComunicacao = cfgPainelControleNegocio.cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault;
                    if (opcoesDeComunicacao != null && opcoesDeComunicacao.Any())
                        foreach (OpcoesComunicacaoTO oComunicacaoTO in opcoesDeComunicacao)
                            retorno.Add(oComunicacaoTO.TipoDado, oComunicacaoTO.Valor);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Asks OpcoesComunicacaoNegocio for the options stored under the given configuration code,
        /// passing a null DataTable. The empty dictionary created first is replaced by the call's
        /// result, which is returned unchanged.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaUltimaOpcaoDeComunicacao(int codigoConfComunicacao)
        {
            OpcoesComunicacaoNegocio opcoesComunicacaoBO = new OpcoesComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> opcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            opcoesComunicacao = opcoesComunicacaoBO.CarregaOpcoesComunicacaoAtual(codigoConfComunicacao, (DataTable)null);
            return opcoesComunicacao;
        }
    }
}
