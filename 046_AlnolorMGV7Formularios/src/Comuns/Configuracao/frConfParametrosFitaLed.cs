/*
 * A Windows Forms maintenance form for the LED strip parameters of a scale. It holds a checkbox
 * that enables the strip and a limited colour picker, preset to "000000", inside nested table
 * layouts. Help and notice labels sit around the tables. The constructor keeps the given parameter
 * object and then builds the controls. The close button asks the user to confirm before the form
 * is closed.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.UserControlsConfiguracao;
using Alnolor.MGV7.Formularios.Controles;
using System.Drawing;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public class frConfParametrosFitaLed : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
	{
        /// <summary>
        /// Assigned once in the constructor, before the controls are built, and being readonly it
        /// cannot be replaced afterwards.
        /// </summary>
        private readonly ParametroBalancaTO parametrosBalancaTO;

        /// <summary>
        /// Owns the ErrorProvider and ToolTip created in InitializeComponent, so disposing it in
        /// Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Alnolor.MGV7.Negocio.Persistencia.ParametroBalancaNegocio FParametrosBalancaNegocio;
        private ErrorProvider errorProviderParamsIA;
        private Button btnPadrao;
        private ToolTip toolTipInfoParametros;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private ValidacaoCheckBox ckHabilitaFrisoLED;
        private Label label17;
        private UserControlsConfiguracao.ucColorPickerLimited ucCorFrisoLED;
        private Label label19;
        private Label lblHabiliteLed;
        private Label lblLedApagado;
        private LinkLabel lbLinkHelp;

        #region Construtor
        public frConfParametrosFitaLed(ParametroBalancaTO parametrosBalancaTO)
        {
            // An exception while storing the parameters or building the controls is logged with
            // the form type, method name and current user code, then handed to TrataException.
            try
            {
                this.parametrosBalancaTO = parametrosBalancaTO;
                InitializeComponent();
            }
            catch (Exception excErro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, excErro, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(excErro);
            }
        }
        #endregion

        #region Load
        private void frConfFitaLed_Load(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Metodo OnSalvar
        private void frConfFitaLed_OnSalvar(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Eventos do formulario

        #region btnFechar_Click
        private void btnFechar_Click(object sender, System.EventArgs e)
        {
            // btnFechar has DialogResult None, so clicking it does not close the form by itself;
            // only a Yes answer to message 1150 closes it, and No leaves the form open.
            Int32 CodigoMensagemPergunta = Convert.ToInt32("1150");
            if (System.Windows.Forms.DialogResult.Yes == Alnolor.MGV7.Formularios.Controles.CustomMessageBox.Alerta(this, CodigoMensagemPergunta, System.Windows.Forms.MessageBoxButtons.YesNo))
                this.Close();
        }
        #endregion

        #region btnPadrao_Click
        private void btnPadrao_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region ckHabilitaFrisoLED_CheckedChanged
        private void ckHabilitaFrisoLED_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #endregion

        #region Metodos auxiliares
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The container is only disposed on an explicit Dispose call (disposing true), not
            // when run from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frConfParametrosFitaLed));
            this.errorProviderParamsIA = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnPadrao = new System.Windows.Forms.Button();
            this.toolTipInfoParametros = new System.Windows.Forms.ToolTip(this.components);
            this.FParametrosBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ParametroBalancaNegocio();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.ckHabilitaFrisoLED = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ucCorFrisoLED = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucColorPickerLimited();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblHabiliteLed = new System.Windows.Forms.Label();
            this.lblLedApagado = new System.Windows.Forms.Label();
            this.lbLinkHelp = new System.Windows.Forms.LinkLabel();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderParamsIA)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Margin = new System.Windows.Forms.Padding(4);
            this.pPrincipal.Size = new System.Drawing.Size(605, 220);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnPadrao);
            this.pBotoes.Location = new System.Drawing.Point(509, 0);
            this.pBotoes.Margin = new System.Windows.Forms.Padding(4);
            this.pBotoes.Size = new System.Drawing.Size(96, 220);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnPadrao, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(7, 59);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(2);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(7, 117);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Location = new System.Drawing.Point(7, 22);
            this.btnFechar.Margin = new System.Windows.Forms.Padding(4);
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.lbLinkHelp);
            this.pTraducao.Controls.Add(this.lblHabiliteLed);
            this.pTraducao.Controls.Add(this.lblLedApagado);
            this.pTraducao.Controls.Add(this.tableLayoutPanel7);
            this.pTraducao.Margin = new System.Windows.Forms.Padding(4);
            this.pTraducao.Size = new System.Drawing.Size(509, 220);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 147);
            this.pSair.Margin = new System.Windows.Forms.Padding(4);
            this.pSair.Size = new System.Drawing.Size(96, 73);
            // 
            // errorProviderParamsIA
            // 
            this.errorProviderParamsIA.ContainerControl = this;
            // 
            // btnPadrao
            // 
            this.btnPadrao.Image = ((System.Drawing.Image)(resources.GetObject("btnPadrao.Image")));
            this.btnPadrao.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnPadrao.Location = new System.Drawing.Point(7, 89);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 23);
            this.btnPadrao.TabIndex = 200009;
            this.btnPadrao.Tag = "3062";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            //
            // toolTipInfoParametros
            //
            this.toolTipInfoParametros.AutomaticDelay = 1000;
            this.toolTipInfoParametros.AutoPopDelay = 10000;
            this.toolTipInfoParametros.InitialDelay = 300;
            this.toolTipInfoParametros.IsBalloon = true;
            this.toolTipInfoParametros.ReshowDelay = 200;
            this.toolTipInfoParametros.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // FParametrosBalancaNegocio
            // 
            this.FParametrosBalancaNegocio.AdiantaDataEmbalagem = false;
            this.FParametrosBalancaNegocio.AtivaAcumulados = false;
            this.FParametrosBalancaNegocio.AtivaAcumuladosAtual = false;
            this.FParametrosBalancaNegocio.AtivaApresentacaoRelogio = false;
            this.FParametrosBalancaNegocio.AtivaBeeper = false;
            this.FParametrosBalancaNegocio.AtivaComandoImpr = false;
            this.FParametrosBalancaNegocio.AtivaDataRetroativa = false;
            this.FParametrosBalancaNegocio.AtivaDataSacrificio = false;
            this.FParametrosBalancaNegocio.AtivaGerenciamentoOperadores = false;
            this.FParametrosBalancaNegocio.AtivaImprDataEmbalagem = false;
            this.FParametrosBalancaNegocio.AtivaImprDataValidade = false;
            this.FParametrosBalancaNegocio.AtivaImprHora = false;
            this.FParametrosBalancaNegocio.AtivaImprImagemCabecalho = false;
            this.FParametrosBalancaNegocio.AtivaImprImagemRodape = false;
            this.FParametrosBalancaNegocio.AtivaImprInformacaoExtra = false;
            this.FParametrosBalancaNegocio.AtivaImprInformacaoNutricional = false;
            this.FParametrosBalancaNegocio.AtivaImprLote = false;
            this.FParametrosBalancaNegocio.AtivaImprPLU = false;
            this.FParametrosBalancaNegocio.AtivaImprTara = false;
            this.FParametrosBalancaNegocio.AtivaImprTextoGenerico = false;
            this.FParametrosBalancaNegocio.AtivaModoCodigo = false;
            this.FParametrosBalancaNegocio.AtivaModoComunicaOpera = false;
            this.FParametrosBalancaNegocio.AtivaModoQuebra = false;
            this.FParametrosBalancaNegocio.AtivaModuloSom = false;
            this.FParametrosBalancaNegocio.AtivaReimpressao = false;
            this.FParametrosBalancaNegocio.AtivaSupressao = false;
            this.FParametrosBalancaNegocio.AtivaTaraProgramada = false;
            this.FParametrosBalancaNegocio.AtivaTecla123 = false;
            this.FParametrosBalancaNegocio.AtivaTeclado = false;
            this.FParametrosBalancaNegocio.AtivaTeclaFixaPreco = false;
            this.FParametrosBalancaNegocio.AtivaTeclaImprimir = false;
            this.FParametrosBalancaNegocio.AtivaTeclaLiga = false;
            this.FParametrosBalancaNegocio.AtivaTeclaTara = false;
            this.FParametrosBalancaNegocio.AvancaEtiqueta = true;
            this.FParametrosBalancaNegocio.BloqueiaAtivaTaraPredeterminada = false;
            this.FParametrosBalancaNegocio.BloqueiaImpressaoAtePesoRetornarZero = false;
            this.FParametrosBalancaNegocio.BloqueiaTecladoParaLogin = false;
            this.FParametrosBalancaNegocio.BloqueioImpressaoAbaixoPesoMinimo = false;
            this.FParametrosBalancaNegocio.CamposCadastro = "*";
            this.FParametrosBalancaNegocio.CamposListaRegistro = "*";
            this.FParametrosBalancaNegocio.Chave = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.Codigo = "";
            this.FParametrosBalancaNegocio.ColetaAutomaticaFotosTreinamento = false;
            this.FParametrosBalancaNegocio.Conexao = null;
            this.FParametrosBalancaNegocio.ConfiguracaoPermiteAttAutomaticaFirmware = false;
            this.FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq = false;
            this.FParametrosBalancaNegocio.ContarDia = false;
            this.FParametrosBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FParametrosBalancaNegocio.CorFrisoLED = null;
            this.FParametrosBalancaNegocio.DataHora = new System.DateTime(2008, 6, 12, 14, 53, 29, 207);
            this.FParametrosBalancaNegocio.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = false;
            this.FParametrosBalancaNegocio.DesativarImpressao = false;
            this.FParametrosBalancaNegocio.Descricao = "";
            this.FParametrosBalancaNegocio.DigitacaoLote = false;
            this.FParametrosBalancaNegocio.ExibeCodigoItemTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.ExibePrecoTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.Filtro = null;
            this.FParametrosBalancaNegocio.FlexibilizacaoGeralDados = false;
            this.FParametrosBalancaNegocio.GroupBy = null;
            this.FParametrosBalancaNegocio.HabilitaFalaBalanca = false;
            this.FParametrosBalancaNegocio.HabilitaFrisoLED = false;
            this.FParametrosBalancaNegocio.HabilitaReconhecimentoOperador = false;
            this.FParametrosBalancaNegocio.ImprimeApenasPrimeiraParteEtq = false;
            this.FParametrosBalancaNegocio.ImprimeDadosFlexiveis = false;
            this.FParametrosBalancaNegocio.ImprimeEmPapelContinuo = false;
            this.FParametrosBalancaNegocio.IndiceAtual = "";
            this.FParametrosBalancaNegocio.InverteImprEtiqueta = false;
            this.FParametrosBalancaNegocio.Join = null;
            this.FParametrosBalancaNegocio.LogErro = null;
            this.FParametrosBalancaNegocio.MensagemErroCadastro = null;
            this.FParametrosBalancaNegocio.MetodoReconhecimentoItem = Alnolor.MGV7.Comuns.Enums.MetodoReconhecimentoItemEnum.Local;
            this.FParametrosBalancaNegocio.ModoAutoServico = false;
            this.FParametrosBalancaNegocio.NomeCampoSequencial = null;
            this.FParametrosBalancaNegocio.NovoRegistro = false;
            this.FParametrosBalancaNegocio.Ordem = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.OtimizaImpr = false;
            this.FParametrosBalancaNegocio.ParametrosEspeciaisIA = null;
            this.FParametrosBalancaNegocio.ParametrosEspeciaisIAData = null;
            this.FParametrosBalancaNegocio.ParametrosFitaLed = null;
            this.FParametrosBalancaNegocio.ParametrosFitaLedData = null;
            this.FParametrosBalancaNegocio.PermiteImpressaoPrecoUnitarioZerado = true;
            this.FParametrosBalancaNegocio.PesoMinimoParaImpressao = 0;
            this.FParametrosBalancaNegocio.RealizaAuditoria = false;
            this.FParametrosBalancaNegocio.SalvarEmLote = false;
            this.FParametrosBalancaNegocio.Senha = "";
            this.FParametrosBalancaNegocio.SolicitaDataValidadeInvesDias = false;
            this.FParametrosBalancaNegocio.SolicitaNumeroEtiquetasAoImprimirItemEan13 = false;
            this.FParametrosBalancaNegocio.StringConexao = null;
            this.FParametrosBalancaNegocio.SuprimirRDC429_AltoEm = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_ColPorcao100g = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_ColVD = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_LinhaPorcao = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_PorcaoEmbalagem = false;
            this.FParametrosBalancaNegocio.Tabela = "tbParametrosBalanca";
            this.FParametrosBalancaNegocio.TabelaModoSupervisao = "";
            this.FParametrosBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FParametrosBalancaNegocio.TempoEmSegundosParaRetornarTelaPrincipal = 0;
            this.FParametrosBalancaNegocio.TempoVisualizacaoDescritivo = Alnolor.MGV7.Comuns.Enums.TempoVisualizacaoDisplayEnum.Segundo_2;
            this.FParametrosBalancaNegocio.TempoVisualizacaoPreco = Alnolor.MGV7.Comuns.Enums.TempoVisualizacaoDisplayEnum.Segundo_2;
            this.FParametrosBalancaNegocio.TipoReconhecimentoItem = Alnolor.MGV7.Comuns.Enums.ReconhecimentoItemEnum.ReconhecimentoParcial;
            this.FParametrosBalancaNegocio.TrabalharDesconectado = true;
            this.FParametrosBalancaNegocio.Transaction = null;
            this.FParametrosBalancaNegocio.UltimaExcecao = null;
            this.FParametrosBalancaNegocio.UtilizaSP = false;
            this.FParametrosBalancaNegocio.ValorCampoSequencial = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(19, 37);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(473, 83);
            this.tableLayoutPanel7.TabIndex = 10044;
            this.tableLayoutPanel7.TabStop = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel7.SetColumnSpan(this.tableLayoutPanel8, 2);
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.tableLayoutPanel8.Controls.Add(this.ckHabilitaFrisoLED, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.ucCorFrisoLED, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.59259F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.40741F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(434, 54);
            this.tableLayoutPanel8.TabIndex = 10022;
            this.tableLayoutPanel8.TabStop = true;
            // 
            // ckHabilitaFrisoLED
            // 
            this.ckHabilitaFrisoLED.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckHabilitaFrisoLED.AutoSize = true;
            this.ckHabilitaFrisoLED.ControleNavegacao = null;
            this.ckHabilitaFrisoLED.Location = new System.Drawing.Point(3, 3);
            this.ckHabilitaFrisoLED.Name = "ckHabilitaFrisoLED";
            this.ckHabilitaFrisoLED.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.ckHabilitaFrisoLED.Size = new System.Drawing.Size(152, 17);
            this.ckHabilitaFrisoLED.TabIndex = 10027;
            this.ckHabilitaFrisoLED.Tag = "27581";
            this.ckHabilitaFrisoLED.Text = "Habilita Friso LEDXX";
            this.ckHabilitaFrisoLED.UseVisualStyleBackColor = true;
            this.ckHabilitaFrisoLED.CheckedChanged += new System.EventHandler(this.ckHabilitaFrisoLED_CheckedChanged);
            // 
            // ucCorFrisoLED
            // 
            this.ucCorFrisoLED.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ucCorFrisoLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucCorFrisoLED.ControleNavegacao = null;
            this.ucCorFrisoLED.CorSelecionada = "000000";
            this.ucCorFrisoLED.Location = new System.Drawing.Point(278, 28);
            this.ucCorFrisoLED.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucCorFrisoLED.Name = "ucCorFrisoLED";
            this.ucCorFrisoLED.Size = new System.Drawing.Size(152, 21);
            this.ucCorFrisoLED.TabIndex = 10029;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(3, 33);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.label17.Size = new System.Drawing.Size(113, 13);
            this.label17.TabIndex = 10028;
            this.label17.Tag = "27582";
            this.label17.Text = "Cor Friso LEDXX";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(473, 23);
            this.label19.TabIndex = 10021;
            this.label19.Tag = "123256";
            this.label19.Text = "Configurações PadrãoXX";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHabiliteLed
            // 
            this.lblHabiliteLed.AutoSize = true;
            this.lblHabiliteLed.Location = new System.Drawing.Point(19, 17);
            this.lblHabiliteLed.Name = "lblHabiliteLed";
            this.lblHabiliteLed.Size = new System.Drawing.Size(339, 13);
            this.lblHabiliteLed.TabIndex = 10002;
            this.lblHabiliteLed.Text = "As configurações abaixo só podem ser realizadas com o led habilitado.";
            this.lblHabiliteLed.Visible = false;
            // 
            // lblLedApagado
            // 
            this.lblLedApagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedApagado.Location = new System.Drawing.Point(19, 124);
            this.lblLedApagado.Name = "lblLedApagado";
            this.lblLedApagado.Size = new System.Drawing.Size(461, 31);
            this.lblLedApagado.TabIndex = 10048;
            this.lblLedApagado.Tag = "123272";
            this.lblLedApagado.Text = "Observação: Selecione a cor preta para manter o led apagado quando não estiver re" +
    "produzindo uma animação.XX";
            // 
            // lbLinkHelp
            // 
            this.lbLinkHelp.ActiveLinkColor = System.Drawing.Color.Firebrick;
            this.lbLinkHelp.LinkColor = System.Drawing.Color.DarkBlue;
            this.lbLinkHelp.Location = new System.Drawing.Point(19, 176);
            this.lbLinkHelp.Name = "lbLinkHelp";
            this.lbLinkHelp.Size = new System.Drawing.Size(461, 18);
            this.lbLinkHelp.TabIndex = 10050;
            this.lbLinkHelp.TabStop = true;
            this.lbLinkHelp.Tag = "123274";
            this.lbLinkHelp.Text = "Clique aqui para maiores informações sobre cores e animações padrão da Alnolor do " +
    "Brasil.XX";
            this.lbLinkHelp.Visible = false;
            // 
            // frConfParametrosFitaLed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(605, 220);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frConfParametrosFitaLed";
            this.Tag = "123255";
            this.Text = "Parâmetros da Fita de LedXX";
            this.OnSalvar += new System.EventHandler(this.frConfFitaLed_OnSalvar);
            this.Load += new System.EventHandler(this.frConfFitaLed_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderParamsIA)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
