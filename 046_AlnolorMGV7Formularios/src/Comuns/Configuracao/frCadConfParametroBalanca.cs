/*
 * Builds the scale-parameter maintenance form on the shared maintenance base and decides which
 * options are visible or usable. The constructor fills several combo boxes from enums and places
 * the exit button. The Load handler first checks the store's database connection and aborts the
 * form if it fails. It then toggles panels and checkboxes from licensed features, the security
 * policy, the application's operator-management level and the UI language. Next it sets the
 * default LED-strip parameters and calls the helpers that fill the screen, in a fixed order.
 * Resize re-anchors the exit button from a baseline saved during Load, and the firmware helpers
 * decide whether the automatic-update option is shown and what its tooltip says.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Newtonsoft.Json;
using cloud.zalvivik.MGV.Shared.Enum;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfParametroBalanca : frManutencao
    {
        /// <summary>
        /// Baseline Top of the exit button, captured in Load after navGeral.FazIgnorar.
        /// AjustarPosicaoBtnSair subtracts a fixed offset from it, so it stays 0 until Load has
        /// run.
        /// </summary>
        private int _posicaoOriginalTop;
        private bool processandoChecked;
        private IContainer FComponents;
        private Label lbCodigo;
        private ErrorProvider ErrorProviderCad;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtData;
        private Label lbData;
        /// <summary>
        /// Business object whose ParametrosFitaLed and ParametrosFitaLedData are overwritten with
        /// defaults in PreencheObjetoParametrosFitaLed. It is not assigned in this class part, so
        /// it must already exist before Load calls that method.
        /// </summary>
        private ParametroBalancaNegocio FParametrosBalancaNegocio;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private ValidacaoTextBox txtDescricao;
        private ValidacaoTextBox txtSenha;
        private Label lbSenha;
        private Label lbDescricao;
        private TableLayoutPanel pPrix5;
        private Label lbPrix5;
        private TableLayoutPanel pImpressaoEtiqueta;
        private ValidacaoCheckBox ckInverteImprEtiqueta;
        private TableLayoutPanel pDisplayRetornoSonoro;
        private ValidacaoCheckBox ckAtivaApresentacaoRelogio;
        private ValidacaoCheckBox ckAtivaBeeper;
        private TableLayoutPanel pModoCodigo;
        private Label lbModoCodigo;
        private ValidacaoCheckBox ckAtivaImprPLU;
        private ValidacaoCheckBox ckAtivaReimpressao;
        private ValidacaoCheckBox ckAtivaModoCodigo;
        private TableLayoutPanel pImagem;
        private Label lbImagem;
        private ValidacaoCheckBox ckAtivaImprImagemCabecalho;
        private ValidacaoCheckBox ckAtivaImprImagemRodape;
        private TableLayoutPanel pHora;
        private Label lbHora;
        private ValidacaoCheckBox ckAtivaImprHora;
        private TableLayoutPanel pLote;
        private ValidacaoCheckBox ckAtivaImprLote;
        private Label lbLote;
        private ValidacaoCheckBox ckDigitacaoLote;
        private ValidacaoRadioButton rbTipoLoteTemporario;
        private ValidacaoRadioButton rbTipoLoteFixo;
        private ValidacaoRadioButton rbTipoLoteSolicitado;
        private TableLayoutPanel pDescritivoItem;
        private Label lbDescritivoItem;
        private ValidacaoRadioButton rbTipoDescritivoUmaLinha;
        private ValidacaoRadioButton rbTipoDescritivoDuasLinhas;
        private TableLayoutPanel pPreEmpacotamento;
        private Label lbPreEmpacotamento;
        private TableLayoutPanel pTara;
        private Label lbTara;
        private ValidacaoCheckBox ckAtivaImprTara;
        private TableLayoutPanel pDatas;
        private Label lbDatas;
        private ValidacaoCheckBox ckContarDia;
        private ValidacaoCheckBox ckAtivaImprDataEmbalagem;
        private ValidacaoCheckBox ckAtivaImprDataValidade;
        private ValidacaoCheckBox ckAtivaDataRetroativa;
        private TableLayoutPanel pInfoComplementar;
        private Label lbInfoComplementar;
        private ValidacaoCheckBox ckAtivaImprInformacaoExtra;
        private IContainer components;
        private Button btnPadrao;
        private Panel pnlBotaoPadrao;
        private TableLayoutPanel pModoComanda;
        private Label label1;
        private ValidacaoRadioButton rbMCLigadoComBarcode;
        private ValidacaoRadioButton rbMCDesligado;
        private ValidacaoRadioButton rbMCLigadoSemBarcode;
        private ValidacaoRadioButton rbMCLigadoComQrcode;
        private TableLayoutPanel pDataValidade;
        private Label lbControleDataValidade;
        private TableLayoutPanel pOperadores;
        private Label label2;
        private ValidacaoCheckBox ckOperadores;
        private ValidacaoCheckBox ckSolicitaDataInvesDias;
        private Label lbDisplayRetornoSonoro;
        private TableLayoutPanel pComunicaOpera;
        private Label label4;
        private ValidacaoCheckBox ckModoComunicaOpera;
        private Label lbImpressaoEtiqueta;
        private ValidacaoCheckBox ckAvancaEtiqueta;
        private ValidacaoCheckBox ckAtivaImprTextoGenerico;
        private ValidacaoCheckBox ckBloqueiaAtivaTaraPredeterminada;
        private ValidacaoCheckBox ckAtivaTaraProgramada;
        private ValidacaoCheckBox ckAtivaComandoImpr;
        private TableLayoutPanel tblModoQuebra;
        private Label label3;
        private ValidacaoCheckBox ckAtivaModoQuebra;
        private ValidacaoCheckBox ckImprimeDadosFlexiveis;
        private ValidacaoCheckBox ckPapelContinuo;
        private ValidacaoRadioButton rbLoteEstendido;
        private ValidacaoCheckBox ckDataSacrificio;
        private ValidacaoCheckBox ckAutoServico;
        private ValidacaoCheckBox ckExibrPrecoNoTeclado;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label6;
        private ValidacaoComboBox cbTempoRetorno;
        private ValidacaoCheckBox ckExibrCodigoNoTeclado;
        private ValidacaoCheckBox ckBloqueiaTecladoOperador;
        private ToolTip toolTip1;
        private TableLayoutPanel pnlSolicitacaoFornecedor;
        private Label label7;
        private ValidacaoComboBox cbSolicitacaoFornecedor;
        private ToolTip ttSolicitacaoFornecedor;
        private Label label11;
        private TableLayoutPanel tpConfigIA;
        private TableLayoutPanel tableLayoutPanel3;
        private ValidacaoCheckBox ckReconhecimentoOperador;
        private Label label9;
        private Label label10;
        private ValidacaoComboBox cbMetodoReconhecimento;
        private ValidacaoComboBox cbTipoReconhecimento;
        private ValidacaoCheckBox ckFalaBalanca;
        private ValidacaoCheckBox ckColetaAutomaticaFotosTreinamento;
        private Label label8;
        private ValidacaoCheckBox ckPermitePrecoUnitZero;
        private Button btnParamsEspeciais;
        private ValidacaoCheckBox ckAtivaImprInformacaoNutricional;
        private ValidacaoCheckBox ckConsideraImgItemParte2aEtq;
        private ValidacaoCheckBox ckDesativarImpressao;
        private TableLayoutPanel tableLayoutPanel1;
        private ValidacaoCheckBox ckSuprimirColuna100gDuplicada;
        private Label label12;
        private ValidacaoCheckBox ckSuprimirPorcoes;
        private ValidacaoCheckBox ckSuprimirValoresDiarios;
        private ValidacaoCheckBox ckSuprimirPorcoesEmbalagem;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label13;
        private ValidacaoCheckBox ckBloqueiaImpressaoAbaixoPesoMinimo;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label14;
        private ValidacaoTextBox txtPesoMinimoParaImpressao;
        private ValidacaoCheckBox ckSuprimirAltoEm;
        private ValidacaoCheckBox ckFlexibilizacaoCompleta;
        private ValidacaoCheckBox ckDeclaracaoSimplificada;
        private ValidacaoCheckBox ckSolicitaNumeroEtiquetasAoImprimirEAN13;
        private ValidacaoCheckBox ckBloqueiaImpressaoAteRetornoZero;
        private TableLayoutPanel tableAttAutomaticaFirmware;
        private Label label15;
        private ValidacaoCheckBox ckHabilitaAttFirmware;
        private ToolTip toolTip2;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private ValidacaoCheckBox ckHabilitaFrisoLED;
        private Label label17;
        private Label label19;
        private Label lblLedApagado;
        private Button btnSelecaoCorLed;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lbIntegracaoMIT;
        private ValidacaoCheckBox ckHabilitaIntegracaoMIT;
        private ValidacaoRadioButton rbTipoLoteCodigoBarras;
        private TableLayoutPanel painelFaixaPreco;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label26;
        private ValidacaoTextBox txtFaixa3;
        private Label label27;
        private ValidacaoTextBox txtInicioFaixa3;
        private Label label28;
        private Label label18;
        private Label label20;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label23;
        private ValidacaoTextBox txtFaixa2;
        private Label label24;
        private ValidacaoTextBox txtInicioFaixa2;
        private Label label25;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label16;
        private ValidacaoTextBox txtFaixa1;
        private Label label21;
        private ValidacaoTextBox txtInicioFaixa1;
        private Label label22;
        private Label label5;
        private ValidacaoCheckBox ckImprimeInfoNutriComoQRCode;
        private TableLayoutPanel tableLayoutPanel14;
        private Label lbFormatoDataSacrificio;
        private ValidacaoComboBox cbFormatoDatasSacrificio;
        private TableLayoutPanel tableLayoutPanel13;
        private Label lbFormatoDataValidade;
        private ValidacaoComboBox cbFormatoDatasValidade;
        private TableLayoutPanel tableLayoutPanel9;
        private Label lbFormatoDataEmbalagem;
        private ValidacaoComboBox cbFormatoDatasEmbalagem;
        private TableLayoutPanel pControleSupervisao;
        private ValidacaoComboBox cbToleranciaMinutosFalhaConexao;
        private Label lbToleranciaMinutosFalhaConexao;
        private ValidacaoRadioButton rbControleSupervisaoAutomatica;
        private ValidacaoRadioButton rbControleSupervisaoSenha;
        private Label lbControleSupervisao;
        private ValidacaoRadioButton rbControleSupervisaoGeral;
        private ValidacaoCheckBox ckAtivaFaixaPrecos;
        private TableLayoutPanel tableLayoutPanel15;
        private Label lbPermiteConfigCodBarras;
        private ValidacaoCheckBox ckPermiteConfigCodBarras;
        private Button btConfigBarras;
        public Panel panelCfgCodigoBarras;
        private TableLayoutPanel pAcumulador;
        private ValidacaoCheckBox ckAtivaAcumulados;
        private Label lbAcumulador;
        private TableLayoutPanel tbLayoutPanelTipoSolicitacaoTara;
        private Label lbTipoSolicitacaoTara;
        private ValidacaoComboBox cbTiposDeTaras;
        private TableLayoutPanel tableLayoutPanel16;
        private TableLayoutPanel tableLayoutPanel17;
        private Label label30;
        private ValidacaoComboBox cbComportamentosArmazenamentoTransacaoCheio;
        private Label label31;

        private bool PreenchendoATela { get; set; }

        private event Action<bool> PermiteCfgCodBarrasChanged;

        public frCadConfParametroBalanca()
        {
            try
            {
                // Must run first, because every following line touches controls that
                // InitializeComponent creates.
                InitializeComponent();

                //Tag de erro padrão para colocar nos campos que estao na tela de manutencao
                this.txtDescricao.TagErro = Convert.ToInt32("20007");
                // Each combo box gets its items from an enum. The price and description
                // display-time combos share the same TempoVisualizacaoDisplayEnum, so they offer
                // identical choices.
                this.cbSolicitacaoFornecedor.PreencheComEnum(typeof(SolicitacaoFornecedorEnum));
                this.cbTipoReconhecimento.PreencheComEnum(typeof(ReconhecimentoItemEnum));
                this.cbMetodoReconhecimento.PreencheComEnum(typeof(MetodoReconhecimentoItemEnum));
                this.cbTiposDeTaras.PreencheComEnum(typeof(EnumTiposSolicitacoesTara));
                this.cbComportamentosArmazenamentoTransacaoCheio.PreencheComEnum(typeof(ComportamentoArmazenamentoTransacoesCheioEnum));
                this.cbTempoVisualizacaoPreco.PreencheComEnum(typeof(TempoVisualizacaoDisplayEnum));
                this.cbTempoVisualizacaoDescritivo.PreencheComEnum(typeof(TempoVisualizacaoDisplayEnum));

                // The exit button is anchored top-left and placed at the navigation panel's
                // height, so later resizes do not drag it. Load reads the button's Top after
                // FazIgnorar and uses it as the baseline for AjustarPosicaoBtnSair.
                this.navGeral.btnSair.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left);
                this.navGeral.btnSair.Top = this.navGeral.Size.Height;
            }
            catch (Exception ex)
            {
                // Failures are logged with the form type, the method name and the current user
                // code, then handed to TrataException, so construction does not propagate the
                // exception.
                LoggerApp.GeraLog(CategoriaLogAplicacao.PropriedadesNaoTratadas, ex, this.GetType().ToString(),
                System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void frCadParametrosBalanca_Load(object sender, EventArgs e)
        {
            try
            {
                // Everything in this block hits the database, licensing or translation services,
                // so it is skipped when the form is opened in the designer.
                if (!this.DesignMode)
                {
                    // If the connection check fails, the dialog result becomes Abort and the
                    // return skips every later step, including the setup that lies outside this
                    // DesignMode block.
                    if (Validador.ValidaConexao(true, InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada) == false)
                    {
                        this.DialogResult = DialogResult.Abort;
                        return;
                    }

                    // The extended-lot radio button is shown only when the default language is not
                    // Brazilian Portuguese.
                    this.rbLoteEstendido.Visible = TraducaoAlnolor.ObtemInstancia().IdiomaPadrao != (int)EnumIdioma.PTBR;

                    this.AtivaImprTextoGenerico();
                    this.AtivaImprImagemRodape();
                    this.AtivaAcumulados(true);
                    this.DigitacaoLote();

                    // Both business objects sit in using blocks, so they are disposed before the
                    // visibility checks that follow.
                    using (ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        negocio.CarregaConfiguracaoAtual();

                        using (AcessoSistemaNegocio acessoSys = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            bool controleAcessoDesativado = acessoSys.ControleAcessoDesativado();

                            // The operators panel is enabled only when both conditions hold. For
                            // example, a management level of NÃO_UTILIZA disables it even when
                            // access control is active, and disabled access control disables it at
                            // any level.
                            this.pOperadores.Enabled = (negocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.NÃO_UTILIZA) && (!controleAcessoDesativado);

                            // Clears the checkbox so a disabled panel cannot carry a checked value
                            // that the user can no longer change.
                            if (!this.pOperadores.Enabled && this.ckOperadores.Checked)
                            {
                                this.ckOperadores.Checked = false;
                            }
                        }
                    }

                    ckAtivaImprTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
                    // These two checkboxes start hidden and are shown only when the policy's
                    // licensed encryption algorithm resolves to AES256. Any other algorithm leaves
                    // them hidden.
                    ckConsideraImgItemParte2aEtq.Visible = false;
                    ckDataSacrificio.Visible = false;

                    using (PoliticaSegurancaNegocio NegocioPolSeg = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        var politicaSeguranca = NegocioPolSeg.CarregaPoliticaSegurancaAtual();
                        var funcionalidadeEncriptadaAtiva = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CRIPTOGRAFIA_DE_CAMPOS);
                        // The algorithm depends on whether the field-encryption feature is
                        // licensed, which is passed in as a flag.
                        var algoritimoCriptografiaLicenca = politicaSeguranca.GetAlgoritimoCriptografiaLicenca(funcionalidadeEncriptadaAtiva);

                        if (algoritimoCriptografiaLicenca == TipoCriptografiaEnum.AES256)
                        {
                            ckConsideraImgItemParte2aEtq.Visible = true;
                            ckDataSacrificio.Visible = true;
                        }
                    }
                }

                // This part runs even in DesignMode, so the button layout and tooltips below also
                // apply in the designer.
                this.navGeral.FazIgnorar();
                // The baseline is taken after FazIgnorar, and each later repositioning is computed
                // from this single saved value rather than from the current Top.
                this._posicaoOriginalTop = navGeral.btnSair.Top;
                AjustarPosicaoBtnSair();

                this.pnlBotaoPadrao.BringToFront();

                // Tooltip texts come from cached translation tags, so they follow the active
                // language.
                this.toolTip1.SetToolTip(this.ckBloqueiaTecladoOperador, TraducaoAlnolor.TraduzTagCache(10042));
                this.toolTip1.SetToolTip(this.lbLote, TraducaoAlnolor.TraduzTagCache(3104));
                // When the item-split feature is not licensed, the whole panel stays visible but
                // is disabled and struck through. The retroactive-date checkbox below is handled
                // the same way.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.QUEBRA_DE_ITENS))
                {
                    this.DesabilitaTachado(this.tblModoQuebra);
                }

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.DATA_MANIPULACAO_RETROATIVA))
                {
                    this.DesabilitaTachado(this.ckAtivaDataRetroativa);
                }

                // The supplier-request panel stays visible only when both the feature is licensed
                // and the security policy allows supplier requests on the scale. If either is
                // missing, the panel is hidden.
                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.SOLICITACAO_PROCESSAR_FORNECEDOR))
                {
                    using (PoliticaSegurancaNegocio negocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        if (!negocio.ConsultaPoliticaSeguranca().PermiteSolicitacaoFornecedorBalanca)
                        {
                            pnlSolicitacaoFornecedor.Visible = false;
                        }
                    }
                }
                else
                    pnlSolicitacaoFornecedor.Visible = false;

                AtivaFaixaPreco();
                AtivaInfoNutriQrCode();
                AtivaCampoPesoMinimo();

                // The firmware panel is shown only when PermiteAtualizacaoAutomatica returns true.
                // Its tooltip lists the scale types that support automatic updates and is empty
                // when there are none.
                tableAttAutomaticaFirmware.Visible = this.PermiteAtualizacaoAutomatica();
                toolTip2.SetToolTip(label15, GetAllBalancasAttFirmware());

                // These steps run in order. Default LED parameters replace the current ones, the
                // colour button is reset to black if the LED checkbox is unchecked, date-format
                // defaults are set, and only then is the screen filled and the barcode and tare
                // options evaluated.
                PreencheObjetoParametrosFitaLed();
                ResetaConfiguracaoSeLedEstaDesabilitado();
                setDefaultcbFormatoData();
                PreencheTela();
                VerificaSeHabilitabtConfigBarras();

                VerificaSeHabilitaTiposDesolicitacaoDeTaraNaBalanca();
            }
            catch (Exception ex)
            {
                // Same logging and handling as the constructor, so a failure partway through
                // leaves the remaining setup steps unexecuted.
                LoggerApp.GeraLog(CategoriaLogAplicacao.PropriedadesNaoTratadas, ex, this.GetType().ToString(),
                System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void frCadParametrosBalanca_Resize(object sender, EventArgs e)
        {
            // Runs on every resize, including maximize and restore, because the button's offset
            // depends on the window state.
            AjustarPosicaoBtnSair();
        }

        private void AjustarPosicaoBtnSair()
        {
            // With a baseline of 600, the button moves to 565 when maximized and to 350 otherwise.
            // If a resize occurs before Load saves the baseline, these offsets apply to 0 instead.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.navGeral.btnSair.Top = this._posicaoOriginalTop - 35;
            }
            else
            {
                this.navGeral.btnSair.Top = this._posicaoOriginalTop - 250;
            }
        }

        private void VerificaSePermiteColetaAutomaticaFotosItens()
        {
            // The option is hidden unless both the license and the selection qualify.
            bool exibeOpcao = false;

            //Verifica se há licença válida e tipo de reconhecimento equivale à balança com IA
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.IA_MACHINE_VISION_LOCAL_COM_AUTOTREINAMENTO) &&
                (ReconhecimentoItemEnum)this.cbTipoReconhecimento.SelectedValue == ReconhecimentoItemEnum.MACHINE_VISION)
            {
                exibeOpcao = true;
            }

            ckColetaAutomaticaFotosTreinamento.Visible = exibeOpcao;

            // When the checkbox becomes visible it is always unchecked. When hidden, it keeps
            // whatever state it had.
            if (exibeOpcao)
            {
                ckColetaAutomaticaFotosTreinamento.Checked = false;
            }
        }

        private void PreencheObjetoParametrosFitaLed()
        {
            // The current LED parameters are discarded in favour of the defaults. The JSON copy is
            // regenerated right away so both representations stay in sync.
            FParametrosBalancaNegocio.ParametrosFitaLed = FParametrosBalancaNegocio.CriaParametrosFitaLedPadrao();
            FParametrosBalancaNegocio.ParametrosFitaLedData = JsonConvert.SerializeObject(FParametrosBalancaNegocio.ParametrosFitaLed);
        }

        private void ResetaConfiguracaoSeLedEstaDesabilitado()
        {
            // The colour is reset only when the LED strip is disabled. An enabled strip keeps the
            // button's current colour.
            if (!ckHabilitaFrisoLED.Checked)
            {
                btnSelecaoCorLed.BackColor = Alnolor.MGV7.Comuns.Utils.Funcoes.ConvertHexToColor("000000");
            }
        }

        private void DesabilitaTachado(Control controle)
        {
            // Disabling a container also disables its children. Child controls that do not set
            // their own font inherit the new one, so an entire panel appears struck through.
            controle.Enabled = false;
            // The new font carries only Strikeout, so any previous style such as bold is replaced
            // rather than combined.
            controle.Font = new Font(controle.Font, FontStyle.Strikeout);
        }

        private string GetAllBalancasAttFirmware()
        {
            string avisoCheckFirmware = string.Empty;
            string balancasAttFirmware = string.Empty;

            // Every TipoBalancaEnum value is checked, and the list keeps only the types whose
            // attribute marks them as supporting automatic firmware updates.
            List<TipoBalancaEnum> balancasAttAutomatica = new List<TipoBalancaEnum>();

            foreach (TipoBalancaEnum tipoBalanca in Enum.GetValues(typeof(TipoBalancaEnum)))
            {
                if (AtualizacaoAutomaticaFirmwareAttribute.RecuperaAttribute(tipoBalanca))
                {
                    balancasAttAutomatica.Add(tipoBalanca);
                }
            }

            if (balancasAttAutomatica != null && balancasAttAutomatica.Count > 0)
            {
                // The translated text for tag 2002247 is used as a format template that receives
                // the list of scale names.
                avisoCheckFirmware = TraducaoAlnolor.TraduzTagCache(2002247);

                foreach (var balanca in balancasAttAutomatica)
                {
                    // Each name is translated from the tag on the enum value and followed by a
                    // comma. Two types named A and B build "A,B,", and the Substring below trims
                    // the trailing comma to "A,B".
                    balancasAttFirmware += $"{TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute(balanca).Value)},";
                }

                avisoCheckFirmware = string.Format(avisoCheckFirmware, balancasAttFirmware.Substring(0, balancasAttFirmware.Length - 1));
            }

            // When no scale type qualifies, the template is never loaded and an empty string is
            // returned.
            return avisoCheckFirmware;
        }

        /// <summary>
        /// Metodo responsavel por verificar se permite habilitar a 
        /// opção de ativar atualização automatica do firmware.
        /// </summary>
        private bool PermiteAtualizacaoAutomatica()
        {
            try
            {
                // The license is checked first, so the security policy is only loaded when the
                // feature is licensed.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ATUALIZACAO_AUTOMATICA_FIRMWARE))
                {
                    return false;
                }

                using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    PoliticaSegurancaTO politicaSegurancaTO = politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();

                    // A missing policy is treated the same as a policy that forbids automatic
                    // firmware updates.
                    if (politicaSegurancaTO == null || !politicaSegurancaTO.PermiteATTAutomaticaFirmware)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged as controlled exceptions and not rethrown, so execution falls
                // through to return false and the firmware panel stays hidden.
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.eExcessoesControladas, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }

            return false;
        }
    }
}
