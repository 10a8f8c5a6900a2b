/*
 * A Windows Forms maintenance screen for nutritional information records, derived from
 * frManutencao, with one tab for the RDC 359 layout and one for the RDC 429 layout. The
 * constructor builds the controls and fills the combos. It then reads the store configuration, the
 * license and the Uruguay flags, and uses those flags to decide whether the RDC 429 tab stays
 * visible and whether the Uruguay texts and group apply. LimpaCampos resets both tabs to zeros and
 * default selections, clears the dynamically added fields and re-enables the inputs. State shared
 * across these steps includes the two flag fields, the hidden tab holder tsHidden and the
 * additional-field counter countCamposAdc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadInformacaoNutricional : frManutencao
    {
        /// <summary>
        /// Filled once in the constructor from the current culture's currency decimal separator,
        /// for example a comma under pt-BR or a dot under en-US.
        /// </summary>
        private string decimalSeparator;
        private bool modificouRDC429 = false;
        /// <summary>
        /// Read once in the constructor from
        /// InformacaoNutricionalNegocio.VerificaSeLicencaPermiteRDC429. Together with
        /// padraoINUruguai it decides whether the RDC 429 tab remains in tcMain.
        /// </summary>
        private bool licencaPermiteRDC429 = false;
        /// <summary>
        /// Read once in the constructor from ConfiguracaoSistemaNegocio.VerificaSePadraoINUruguai.
        /// When true, the RDC 429 tab is hidden and the Uruguay texts and group are applied.
        /// </summary>
        private bool padraoINUruguai = false;
        private bool montandoTela = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label lbData;

        private InformacaoNutricionalNegocio FInfoNutricionalNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        private System.Windows.Forms.Label lbObservacao;

        private Alnolor.Componentes.EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private CheckBox ckNcSodio;
        private CheckBox ckNcFibraAlimentar;
        private CheckBox ckNcGorduraSaturada;
        private CheckBox ckNcGorduraTotal;
        private CheckBox ckNcProteinas;
        private CheckBox ckNcCarboidratos;
        private Label lbSodio;
        private Label lbFibraAlimentar;
        private Label lbGordurasSaturadas;
        private Label lbGordurasTotais;
        private Label lbProteinas;
        private Label lbCarboidratos;
        private TableLayoutPanel pPadrao;
        private Label lbFechaParenteses2;
        private Label lbPocao;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtData;
        private ValidacaoTextBox txtObservacao;
        private ValidacaoTextBox txtValorDiarioCarboidratos;
        private ValidacaoTextBox txtValorDiarioProteinas;
        private ValidacaoTextBox txtValorDiarioGordurasTotais;
        private ValidacaoTextBox txtValorGordurasSaturadas;
        private ValidacaoTextBox txtValorDiarioFibraAlimentar;
        private ValidacaoTextBox txtValorDiarioSodio;
        private TableLayoutPanel pInfoNutricional;
        private Label lbQtdPorcao;
        private Label lbValorDiario;
        private Label lbNaoContem;
        private Label lbAsterisco;
        private TableLayoutPanel pQtdPorcao;
        private TableLayoutPanel pTituloInfoNutricional;
        private Label lbFechaParenteses;
        private ValidacaoTextBox txtMedidaCaseira;
        private Label lbAbreParenteses;
        private ValidacaoTextBox txtQtdPorcao;
        private Label lbPorcao;
        private Label lbInformacaoNutricional;
        private Label lbLegenda;
        private Button btnAnvisa;
        private ValidacaoComboBox cbUnidadePorcao;
        private ValidacaoComboBox cbFracaoMedidaCaseira;
        private ValidacaoComboBox cbDescricaoMedidaCaseira;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;

        private System.Windows.Forms.ErrorProvider FProvedorErros;
        /// <summary>
        /// Counter for the dynamically added fields. LimpaTelaCamposAdicionais sets it back to 1
        /// whenever the screen is cleared.
        /// </summary>
        public int countCamposAdc = 1;
        /// <summary>
        /// A TabControl that is never placed on the form. It receives the RDC 429 page when that
        /// page must be hidden, so the page leaves tcMain but stays held by a control.
        /// </summary>
        private TabControl tsHidden = new TabControl();

        private DevExpress.XtraEditors.TextEdit txtCarboidratos;
        private DevExpress.XtraEditors.TextEdit txtProteinas;
        private DevExpress.XtraEditors.TextEdit txtGorduraTotal;
        private DevExpress.XtraEditors.TextEdit txtGorduraSaturada;
        private DevExpress.XtraEditors.TextEdit txtGorduraTrans;
        private DevExpress.XtraEditors.TextEdit txtFibraAlimentar;
        private DevExpress.XtraEditors.TextEdit txtSodio;
        private Label lblAnvisa;
        private TabControl tcMain;
        private TabPage tpgRDC359;
        private Panel pInfoNutriPorcao;
        private TabPage tpgRDC429;
        private TableLayoutPanel pTituloInfoNutriRDC429;
        private Panel pInfoNutriPorcaoRDC429;
        private ValidacaoTextBox txtPorcoesEmbN;
        private Label label22;
        private Label label2;
        private ValidacaoTextBox txtQtdPorcoesN;
        private Label label3;
        private ValidacaoComboBox cbDescricaoMedidaCaseiraN;
        private ValidacaoComboBox cbUnidadePorcaoN;
        private Label label4;
        private Label label5;
        private TableLayoutPanel tlpInfoNutriRDC429;
        private DevExpress.XtraEditors.TextEdit txtSodioN;
        private DevExpress.XtraEditors.TextEdit txtFibraN;
        private DevExpress.XtraEditors.TextEdit txtGorduraTransN;
        private DevExpress.XtraEditors.TextEdit txtGorduraSaturadaN;
        private DevExpress.XtraEditors.TextEdit txtGorduraTotalN;
        private Panel pnGorduraTrans;
        private Label lblGoduraTransRDC429;
        private DevExpress.XtraEditors.TextEdit txtProteinaN;
        private ValidacaoTextBox txtValorDiarioValorEnergeticoN;
        private ValidacaoTextBox txtValorDiarioCarboidratoN;
        private ValidacaoTextBox txtValorDiarioProteinaN;
        private ValidacaoTextBox txtValorDiarioGorduraTotalN;
        private ValidacaoTextBox txtValorDiarioGorduraSaturadaN;
        private ValidacaoTextBox txtValorDiarioSodioN;
        private ValidacaoTextBox txtValorDiarioFibraN;
        private Label lblCarboidratosRDC429;
        private Label lblProteinasRDC429;
        private Label lblGordurasTotaisRDC429;
        private Label lblGordurasSatRDC429;
        private Label lblFibraRDC429;
        private Label lblSodioRDC429;
        private Label lblValorEnergeticoRDC429;
        private Label lblValorPorcaoAtual;
        private Label lblValorDiarioAviso;
        private Label lblValorPorcao100g;
        private DevExpress.XtraEditors.TextEdit txtCarboidratoN;
        private CheckBox ckbAltoSodio;
        private CheckBox ckbAltoGorduraSaturada;
        private CheckBox ckbAltoAcucarAdicionado;
        private ValidacaoTextBox txtValorEnergeticoNCalc;
        private Label lblAcucarTotaisRDC429;
        private ValidacaoTextBox txtCarboidratoNCalc;
        private ValidacaoTextBox txtAcucarTotalNCalc;
        private ValidacaoTextBox txtProteinaNCalc;
        private ValidacaoTextBox txtGorduraTotalNCalc;
        private ValidacaoTextBox txtGorduraSaturadaNCalc;
        private ValidacaoTextBox txtGorduraTransNCalc;
        private ValidacaoTextBox txtFibraNCalc;
        private ValidacaoTextBox txtSodioNCalc;
        private DevExpress.XtraEditors.TextEdit txtAcucarTotalN;
        private ValidacaoTextBox txtValorDiarioGorduraTransN;
        private ValidacaoTextBox txtAcucarAdicNCalc;
        private Label lblAcucarAdcRDC429;
        private DevExpress.XtraEditors.TextEdit txtAcucarAdicN;
        private ValidacaoTextBox txtValorDiarioAcucarAdicN;
        private GroupBox gpAltoEm;
        private ValidacaoTextBox txtValorEnergeticoN;
        private ToolTip ttipTextos;
        private DevExpress.XtraEditors.TextEdit txtLactoseN;
        private ValidacaoTextBox txtLactoseNCalc;
        private Label label16;
        private Label label17;
        private Label label25;
        private Label label21;
        private DevExpress.XtraEditors.TextEdit txtGalactoseN;
        private ValidacaoTextBox txtGalactoseNCalc;
        private Label label20;
        private TabControl tcRDC429;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnNovoCampoAdc;
        private ValidacaoComboBox cbFracaoMedidaCaseiraN;
        private ValidacaoTextBox txtMedidaCaseiraN;
        private CheckBox ckCalculaPorcoesEmbalagemN;
        private Panel pnlPorcoesEmbN;
        private Panel pnCamposAdicionais;
        private Label label26;
        private Label lblValorPorcaoCamposAdc;
        private Label lblValorPorcao100gCamposAdc;
        private Label label7;
        private Panel pnLabelsCamposAdicionais;
        private ToolTip toolTipAlertas;
        private GroupBox gbPadraoUruguai;
        private CheckBox ckExcessoAcucarUruguai;
        private CheckBox ckExcessoSodioUruguai;
        private CheckBox ckExcessoGorduraSaturadaUruguai;
        private CheckBox ckExcessoGorduraUruguai;
        private Panel pGorduraTrans;
        private Label lbGordurasTransItalico;
        private Label lbGorduraTrans;
        private CheckBox ckNcGorduraTrans;
        private ValidacaoTextBox txtValorDiarioValorEnergetico;
        private Label lbValorEnergetico;
        private CheckBox ckNcValorEnergetico;
        private TableLayoutPanel pValorEnergetico;
        private ValidacaoTextBox txtValorEnergeticoKcal;
        private Label lbIgual;
        private ValidacaoTextBox txtValorEnergeticoKJ;
        private CheckBox ckImprimirLactoseEGalactose;
        private ToolTip toolTipInfoValoresValidos;
        private Label lblAvisoReduzidissimo;
        private Label label1;
        private CheckBox ckUtilizaFracaoPersonalizada;
        private Controles.InformacaoNutricional.ucFracaoMedidaCaseira ucFracaoMedidaCaseiraPersonalizada;
        /// <summary>
        /// Starts as a new, empty ConfiguracaoAplicacaoTO, so the field is not null while the
        /// constructor runs.
        /// </summary>
        private ConfiguracaoAplicacaoTO configuracaoLoja = new ConfiguracaoAplicacaoTO();

        /// <summary>
        /// The order of the steps matters. The combos are filled before ExibeOuOcultaRDC429, which
        /// refills the unit combo and only fills the RDC 429 description combo when that tab is
        /// kept. Both flags are stored in fields before they are passed on. If any step throws, the
        /// steps after it do not run; the error is logged with the current user code and handled by
        /// TrataException rather than escaping the constructor.
        /// </summary>
        public frCadInformacaoNutricional()
        {
            try
            {
                InitializeComponent();
                PopulaCbFracaoMedidaCaseira();
                PopulaCbUnidadePorcao();
                PopulaCbDescricaoMedidaCaseira(false);
                CarregaConfiguracaoLoja();
                ControlaEnabledCamposAltoEm();
                AdicionaTooltipsValoresValidosRDC429();
                licencaPermiteRDC429 = InformacaoNutricionalNegocio.VerificaSeLicencaPermiteRDC429();
                padraoINUruguai = ConfiguracaoSistemaNegocio.VerificaSePadraoINUruguai();
                ExibeOuOcultaRDC429(licencaPermiteRDC429, padraoINUruguai);
                AjustaParaPadraoUruguai(padraoINUruguai);
                // The separator is taken from CurrencyDecimalSeparator, not
                // NumberDecimalSeparator, as a string.
                decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToString();
                // int.MaxValue puts the legislation button last in the keyboard tab order, after
                // every other control on its container.
                btnAnvisa.TabIndex = int.MaxValue;
                btnAnvisa.Visible = true;
            }
            catch (Exception exp)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exp, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exp);
            }
        }

        /// <summary>
        /// Sets a tooltip on each RDC 429 nutrient caption. Each tooltip text is a translated
        /// string used as a format string and receives two arguments: a reference value and that
        /// value multiplied by fatorConversaoMGPorG. For example, 300 becomes 300 * 2.55M = 765.00,
        /// and 50.0M becomes 127.500, because decimal multiplication adds the scales of its
        /// operands. The trans fat tooltip is attached to the panel pnGorduraTrans instead of a
        /// label.
        /// </summary>
        private void AdicionaTooltipsValoresValidosRDC429()
        {
            // Three translated texts are read by numeric tag. Energy and sodium each have their
            // own text, and every other nutrient shares the default one.
            string textoPadraoPorcao100g = TraducaoAlnolor.TraduzTagCache(2002119, "");
            string textoValorEnergeticoPorcao100g = TraducaoAlnolor.TraduzTagCache(2002120, "");
            string textoSodioPorcao100g = TraducaoAlnolor.TraduzTagCache(2002121, "");

            decimal fatorConversaoMGPorG = 2.55M;
            toolTipInfoValoresValidos.SetToolTip(lblValorEnergeticoRDC429, string.Format(textoValorEnergeticoPorcao100g, 2000, 2000*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblCarboidratosRDC429, string.Format(textoPadraoPorcao100g, 300, 300*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblAcucarAdcRDC429, string.Format(textoPadraoPorcao100g, 50, 50*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblProteinasRDC429, string.Format(textoPadraoPorcao100g, 50.0M, 50.0M*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblGordurasTotaisRDC429, string.Format(textoPadraoPorcao100g, 65.0M, 65.0M*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblGordurasSatRDC429, string.Format(textoPadraoPorcao100g, 20.0M, 20.0M*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(pnGorduraTrans, string.Format(textoPadraoPorcao100g, 2.0M, 2.0M*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblFibraRDC429, string.Format(textoPadraoPorcao100g, 25, 25*fatorConversaoMGPorG));
            toolTipInfoValoresValidos.SetToolTip(lblSodioRDC429, string.Format(textoSodioPorcao100g, 2000, 2000*fatorConversaoMGPorG));

        }

        /// <summary>
        /// The parameters shadow the fields of the same name; the constructor passes those fields
        /// in. The tab is kept only when the license allows RDC 429 and the Uruguay standard is
        /// off. For example, a licensed store with the Uruguay standard on still loses the tab. The
        /// unit combo is filled again on both paths.
        /// </summary>
        private void ExibeOuOcultaRDC429(bool licencaPermiteRDC429, bool padraoINUruguai)
        {
            PopulaCbUnidadePorcao();
            if (licencaPermiteRDC429 && !padraoINUruguai)
            {
                PopulaCbDescricaoMedidaCaseira(true);
            }
            else
            {
                // The page is moved into the off-screen tsHidden before it is removed from tcMain,
                // so it disappears from the visible tabs while still having an owner.
                tsHidden.TabPages.Add(this.tpgRDC429);
                tcMain.TabPages.Remove(this.tpgRDC429);
            }
        }

        /// <summary>
        /// When the flag is false nothing changes, so the designer texts and the hidden Uruguay
        /// group stay as they are.
        /// </summary>
        private void AjustaParaPadraoUruguai(bool padraoINUruguai)
        {
            if (padraoINUruguai)
            {
                gbPadraoUruguai.Visible = true;
                AlteraTextoBotaoLegislacaoParaPadraoUruguai();
                AlteraNomePadraoINParaPadraoUruguai();
                AlteraLabelConformidadeParaPadraoUruguai();
            }
        }

        /// <summary>
        /// Replaces the legislation button caption with the translation of tag 123100 and stores
        /// that tag id in Tag next to the translated text.
        /// </summary>
        private void AlteraTextoBotaoLegislacaoParaPadraoUruguai()
        {
            btnAnvisa.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("123100");
            btnAnvisa.Tag = "123100";
        }

        /// <summary>
        /// Renames the RDC 359 tab caption with the translation of tag 123104, keeping the tag id
        /// in Tag.
        /// </summary>
        private void AlteraNomePadraoINParaPadraoUruguai()
        {
            tpgRDC359.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("123104");
            tpgRDC359.Tag = "123104";
        }

        /// <summary>
        /// Replaces the conformity label text with the translation of tag 123111, keeping the tag
        /// id in Tag.
        /// </summary>
        private void AlteraLabelConformidadeParaPadraoUruguai()
        {
            lblAnvisa.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("123111");
            lblAnvisa.Tag = "123111";
        }

        /// <summary>
        /// Event handler that clears the screen. Any exception is logged and passed to
        /// TrataException, the same way the constructor handles failures, so it does not escape the
        /// event call.
        /// </summary>
        private void infoNutricionalNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                this.LimpaCampos();
            }
            catch (Exception exp)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exp, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exp);
            }
        }

        /// <summary>
        /// Resets every input on both tabs. Text fields go to zero, combos go to their default enum
        /// entries, and checkboxes are unchecked except for the lactose/galactose printing option.
        /// The method then clears the dynamic fields and re-enables all inputs. The date field gets
        /// the current local time formatted as day/month/year, a dash, then hours:minutes.
        /// </summary>
        private void LimpaCampos()
        {
            this.txtCodigo.Text = string.Empty;
            this.txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");

            // (0.0M).ToString() keeps the decimal's single fractional digit and uses the current
            // culture, giving "0,0" under pt-BR or "0.0" under en-US. PadLeft(5, '0') then turns
            // it into "000,0", PadLeft(4) gives "00,0", and PadLeft(6) gives "0000,0".
            this.txtCarboidratos.Text = (0.0M).ToString().PadLeft(5, '0');
            this.txtFibraAlimentar.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraTrans.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraTotal.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraTrans.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraSaturada.Text = (0.0M).ToString().PadLeft(4, '0');

            //Campos RDC 359 de texto
            this.txtMedidaCaseira.Text = (0).ToString();
            this.txtObservacao.Text = string.Empty;
            this.txtProteinas.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtQtdPorcao.Text = (0).ToString();
            this.txtSodio.Text = (0.0M).ToString().PadLeft(6, '0');
            this.txtValorEnergeticoKcal.Text = (0).ToString();
            this.txtValorDiarioCarboidratos.Text = (0).ToString();
            this.txtValorDiarioFibraAlimentar.Text = (0).ToString();
            this.txtValorDiarioGordurasTotais.Text = (0).ToString();
            this.txtValorDiarioProteinas.Text = (0).ToString();
            this.txtValorDiarioSodio.Text = (0).ToString();
            this.txtValorDiarioValorEnergetico.Text = (0).ToString();
            this.txtValorEnergeticoKJ.Text = (0).ToString();
            this.txtValorGordurasSaturadas.Text = (0).ToString();

            //Campos RDC 359  de combos
            this.cbDescricaoMedidaCaseira.SelectedValue = DescMedidaCaseiraEnum.Algumas;
            this.cbFracaoMedidaCaseira.SelectedValue = FracaoMedidaCaseiraEnum.Nenhum;
            this.cbUnidadePorcao.SelectedValue = UnidadePorcaoEnum.Porcao;

            //Campos nao contem
            this.ckNcCarboidratos.Checked = false;
            this.ckNcFibraAlimentar.Checked = false;
            this.ckNcGorduraSaturada.Checked = false;
            this.ckNcGorduraTotal.Checked = false;
            this.ckNcGorduraTrans.Checked = false;
            this.ckNcProteinas.Checked = false;
            this.ckNcSodio.Checked = false;
            this.ckNcValorEnergetico.Checked = false;

            //Campos padrao Uruguai
            this.ckExcessoGorduraUruguai.Checked = false;
            this.ckExcessoGorduraSaturadaUruguai.Checked = false;
            this.ckExcessoSodioUruguai.Checked = false;
            this.ckExcessoAcucarUruguai.Checked = false;

            //Campos RDC 429
            this.txtQtdPorcoesN.Text = (0).ToString();
            this.ckCalculaPorcoesEmbalagemN.Checked = false;
            // The only checkbox reset to checked, so a cleared record prints lactose and galactose
            // by default.
            this.ckImprimirLactoseEGalactose.Checked = true;
            this.txtPorcoesEmbN.Text = (0).ToString();
            this.txtCarboidratoN.Text = (0.0M).ToString().PadLeft(5, '0');
            this.txtFibraN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraTransN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraTotalN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtGorduraSaturadaN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtAcucarAdicN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtAcucarTotalN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtProteinaN.Text = (0.0M).ToString().PadLeft(4, '0');
            this.txtSodioN.Text = (0.0M).ToString().PadLeft(6, '0');
            this.txtValorEnergeticoN.Text = (0).ToString();
            // Lactose and galactose use an integer zero, so PadLeft(6) gives "000000", with no
            // decimal separator, unlike the other RDC 429 nutrients.
            this.txtLactoseN.Text = (0).ToString().PadLeft(6, '0');
            this.txtGalactoseN.Text = (0).ToString().PadLeft(6, '0');
            this.txtValorDiarioCarboidratoN.Text = (0).ToString();
            this.txtValorDiarioFibraN.Text = (0).ToString();
            this.txtValorDiarioGorduraTotalN.Text = (0).ToString();
            this.txtValorDiarioProteinaN.Text = (0).ToString();
            this.txtValorDiarioSodioN.Text = (0).ToString();
            this.txtValorDiarioValorEnergeticoN.Text = (0).ToString();
            this.txtValorDiarioGorduraTransN.Text = (0).ToString();
            this.txtValorDiarioGorduraSaturadaN.Text = (0).ToString();
            this.txtValorDiarioAcucarAdicN.Text = (0).ToString();
            this.cbDescricaoMedidaCaseiraN.SelectedValue = DescMedidaCaseiraEnum.Algumas;
            this.txtMedidaCaseiraN.Text = (0).ToString();
            this.cbFracaoMedidaCaseiraN.SelectedValue = FracaoMedidaCaseiraEnum.Nenhum;
            this.cbUnidadePorcaoN.SelectedValue = UnidadePorcaoEnum.Porcao;
            this.ckbAltoAcucarAdicionado.Checked = false;
            this.ckbAltoGorduraSaturada.Checked = false;
            this.ckbAltoSodio.Checked = false;
            // The custom fraction box is unchecked before ControlaVisibilidadeMedidaCaseira runs,
            // so the visibility it sets reflects the cleared state. The custom fraction is then
            // reset to 1/1.
            this.ckUtilizaFracaoPersonalizada.Checked = false;
            ControlaVisibilidadeMedidaCaseira();
            this.ucFracaoMedidaCaseiraPersonalizada.Numerador = 1;
            this.ucFracaoMedidaCaseiraPersonalizada.Denominador = 1;
            // Dynamic fields are cleared and the inputs re-enabled last, after every value has
            // been reset.
            LimpaTelaCamposAdicionais();
            AtivaCamposIN();
        }

        /// <summary>
        /// Enables the translation panel, both tabs and their main containers. The loops set
        /// Enabled only on direct children of each tab and of tlpInfoNutriRDC429; deeper controls
        /// keep their own Enabled value and follow their parent's state. The RDC 429 page is
        /// enabled even while it sits in tsHidden.
        /// </summary>
        private void AtivaCamposIN()
        {
            pTraducao.Enabled = true;
            tpgRDC359.Enabled = true;
            foreach (Control ctrl in tpgRDC359.Controls)
                ctrl.Enabled = true;

            pTituloInfoNutricional.Enabled = true;
            pInfoNutriPorcao.Enabled = true;
            pTituloInfoNutriRDC429.Enabled = true;
            pInfoNutriPorcaoRDC429.Enabled = true;
            txtObservacao.Enabled = true;

            tpgRDC429.Enabled = true;
            foreach (Control ctrl in tpgRDC429.Controls)
                ctrl.Enabled = true;
            tlpInfoNutriRDC429.Enabled = true;
            foreach (Control control in tlpInfoNutriRDC429.Controls)
                control.Enabled = true;
            gpAltoEm.Enabled = true;
        }

        /// <summary>
        /// Hides the label row for additional fields, removes every control that was added to
        /// pnCamposAdicionais, and resets countCamposAdc to 1 so numbering of new additional fields
        /// starts again from the beginning.
        /// </summary>
        private void LimpaTelaCamposAdicionais()
        {
            this.pnLabelsCamposAdicionais.Visible = false;
            this.pnCamposAdicionais.Controls.Clear();
            this.countCamposAdc = 1;
        }
    }
}
