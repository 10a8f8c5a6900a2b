using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : Alnolor.MGV6.Formularios.Base.frManutencaoEspecifico
    {
        /// <summary>
        /// Designer-built layout; grids bind by DataPropertyName, so renaming properties breaks
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            this.lbBalanca = new Label();
            this.cbBalanca = new ComboBox();
            this.gbVisualizarItensDisponiveis = new GroupBox();
            this.rbVisualizarItensDisponiveisItens = new RadioButton();
            this.rbVisualizarItensDisponiveisDepartamento = new RadioButton();
            this.gbCapacidadeBalanca = new GroupBox();
            this.txtCodigosEspeciais = new TextBox();
            this.lbCodigosEspeciais = new Label();
            this.txtEspacoLivre = new TextBox();
            this.lbEspacoLivre = new Label();
            this.txtQuantidadePermitida = new TextBox();
            this.lbQuantidadePermitida = new Label();
            this.txtQuantidadeUtilizada = new TextBox();
            this.lbQuantidadeUtilizada = new Label();
            this.pConservacoes = new TabPage();
            this.lbConservacoesAssociadas = new Label();
            this.gvConservacoesAssociadas = new DataGridView();
            this.FConservacoesAssociadasCodigo = new DataGridViewTextBoxColumn();
            this.FConservacoesAssociadasObservacao = new DataGridViewTextBoxColumn();
            this.lbConservacoesDisponiveis = new Label();
            this.gvConservacoesDisponiveis = new DataGridView();
            this.FConservacoesDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FConservacoesDisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pCamposExtra2 = new TabPage();
            this.lbCamposExtra2Associados = new Label();
            this.gvCamposExtra2Associados = new DataGridView();
            this.FCamposExtra2AssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra2AssociadosObservacao = new DataGridViewTextBoxColumn();
            this.lbCamposExtra2Disponiveis = new Label();
            this.gvCamposExtra2Disponiveis = new DataGridView();
            this.FCamposExtra2DisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra2DisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pCamposExtra4 = new TabPage();
            this.lbCamposExtras4Associados = new Label();
            this.gvCamposExtra4Associados = new DataGridView();
            this.FCamposExtra4AssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra4AssociadosObservacao = new DataGridViewTextBoxColumn();
            this.lbCamposExtras4Disponiveis = new Label();
            this.gvCamposExtra4Disponiveis = new DataGridView();
            this.FCamposExtra4DisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra4DisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pCamposExtra1 = new TabPage();
            this.lbCamposExtra1Associados = new Label();
            this.gvCamposExtra1Associados = new DataGridView();
            this.FCamposExtra1AssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra1AssociadosObservacao = new DataGridViewTextBoxColumn();
            this.lbCamposExtra1Disponiveis = new Label();
            this.gvCamposExtra1Disponiveis = new DataGridView();
            this.FCamposExtra1DisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra1DisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pFracionadores = new TabPage();
            this.lbFracionadoresAssociados = new Label();
            this.gvFracionadoresAssociados = new DataGridView();
            this.FFracionadoresAssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FFracionadoresAssociadosObservacao = new DataGridViewTextBoxColumn();
            this.lbFracionadoresDisponiveis = new Label();
            this.gvFracionadoresDisponiveis = new DataGridView();
            this.FFracionadoresDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FFracionadoresDisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pTaras = new TabPage();
            this.lbTarasAssociadas = new Label();
            this.gvTarasAssociadas = new DataGridView();
            this.FTarasAssociadasCodigo = new DataGridViewTextBoxColumn();
            this.FTarasAssociadasDescricao = new DataGridViewTextBoxColumn();
            this.FTarasAssociadasTara = new DataGridViewTextBoxColumn();
            this.lbTarasDisponiveis = new Label();
            this.gvTarasDisponiveis = new DataGridView();
            this.FTarasDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FTarasDisponiveisDescricao = new DataGridViewTextBoxColumn();
            this.FTarasDisponiveisTara = new DataGridViewTextBoxColumn();
            this.pFornecedores = new TabPage();
            this.lbFornecedoresAssociados = new Label();
            this.gvFornecedoresAssociados = new DataGridView();
            this.FFornecedoresAssociadosCodigoMGV = new DataGridViewTextBoxColumn();
            this.FFornecedoresAssociadosCodigoArquivoTexto = new DataGridViewTextBoxColumn();
            this.FFornecedoresAssociadosObservacao = new DataGridViewTextBoxColumn();
            this.lbFornecedoresDisponiveis = new Label();
            this.gvFornecedoresDisponiveis = new DataGridView();
            this.FFornecedoresDisponiveisCodigoMGV = new DataGridViewTextBoxColumn();
            this.FFornecedoresDisponiveisCodigoArquivoTexto = new DataGridViewTextBoxColumn();
            this.FFornecedoresDisponiveisCodigoObservacao = new DataGridViewTextBoxColumn();
            this.pSons = new TabPage();
            this.tcSons = new TabControl();
            this.pSonsAssociados = new TabPage();
            this.gvSonsAssociados = new DataGridView();
            this.FSonsAssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosObservacao = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosTipo = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosSlots = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosSlotInicial = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosSlotFinal = new DataGridViewTextBoxColumn();
            this.pOrdemReproducao = new TabPage();
            this.gbOrdemReproducao = new GroupBox();
            this.btnOrdemRepAbaixo = new Button();
            this.btnOrdemRepAcima = new Button();
            this.gvSonsAssociadosOrdemReproducao = new DataGridView();
            this.FSonsAssociadosOrdemCodigo = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosOrdemObservacao = new DataGridViewTextBoxColumn();
            this.FSonsAssociadosOrdemTipo = new DataGridViewTextBoxColumn();
            this.lbSonsDisponiveis = new Label();
            this.gvSonsDisponiveis = new DataGridView();
            this.FSonsDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FSonsDisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.FSonsDisponiveisTipo = new DataGridViewTextBoxColumn();
            this.FSonsDisponiveisSlots = new DataGridViewTextBoxColumn();
            this.pImagens = new TabPage();
            this.lbImagensAssociadas = new Label();
            this.gvImagensAssociadas = new DataGridView();
            this.FImagensAssociadasCodigo = new DataGridViewTextBoxColumn();
            this.FImagensAssociadasNome = new DataGridViewTextBoxColumn();
            this.FImagensAssociadasObservacao = new DataGridViewTextBoxColumn();
            this.FImagensAssociadasPosicionamento = new DataGridViewTextBoxColumn();
            this.lbImagensDisponiveis = new Label();
            this.gvImagensDisponiveis = new DataGridView();
            this.FImagensDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FImagensDisponiveisNome = new DataGridViewTextBoxColumn();
            this.FImagensDisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.FImagensDisponiveisCodigoPosicionamento = new DataGridViewTextBoxColumn();
            this.pInformacoesNutricionais = new TabPage();
            this.lbInformacoesNutricionaisAssociadas = new Label();
            this.gvInformacoesNutricionaisAssociadas = new DataGridView();
            this.FInformacoesNutricionaisAssociadasCodigo = new DataGridViewTextBoxColumn();
            this.FInformacoesNutricionaisAssociadasObservacao = new DataGridViewTextBoxColumn();
            this.lbInformacoesNutricionaisDisponiveis = new Label();
            this.gvInformacoesNutricionaisDisponiveis = new DataGridView();
            this.FInformacoesNutricionaisDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FInformacoesNutricionaisDisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pInformacoesExtras = new TabPage();
            this.lbInformacoesExtrasAssociadas = new Label();
            this.gvInformacoesExtrasAssociadas = new DataGridView();
            this.FInformacoesExtrasAssociadasCodigo = new DataGridViewTextBoxColumn();
            this.FInformacoesExtrasAssociadasObservacao = new DataGridViewTextBoxColumn();
            this.lbInformacoesExtrasDisponiveis = new Label();
            this.gvInformacoesExtrasDisponiveis = new DataGridView();
            this.FInformacoesExtrasDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FInformacoesExtrasDisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.pItens = new TabPage();
            this.tbAtivaInativaItens = new TabControl();
            this.tbAtivaItens = new TabPage();
            this.gvItensAssociados = new DataGridView();
            this.FItensAssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FItensAssociadosDescricao = new DataGridViewTextBoxColumn();
            this.FItensAssociadosDepartamento = new DataGridViewTextBoxColumn();
            this.FItensAssociadosUltimaAlteracao = new DataGridViewTextBoxColumn();
            this.btDesativarItem = new Button();
            this.tbInativaItens = new TabPage();
            this.gvItensInativos = new DataGridView();
            this.FItensAssociadosInativoCodigo = new DataGridViewTextBoxColumn();
            this.FItensAssociadosInativoDescricao = new DataGridViewTextBoxColumn();
            this.FItensAssociadosInativoDepartamento = new DataGridViewTextBoxColumn();
            this.FItensAssociadosIntativoUltimaAlteracao = new DataGridViewTextBoxColumn();
            this.btAtivarItem = new Button();
            this.groupBox1 = new GroupBox();
            this.btnFiltarItem = new Button();
            this.gbOpcaoItem = new GroupBox();
            this.rbItensNaoAssociados = new RadioButton();
            this.rbTodosItens = new RadioButton();
            this.txtFiltroItem = new TextBox();
            this.lblFiltroItens = new Label();
            this.label1 = new Label();
            this.cbDeptoItem = new ComboBox();
            this.lbDepartamentos = new Label();
            this.lbItensDisponiveis = new Label();
            this.gvDepartamentos = new DataGridView();
            this.FDepartamentoCodigo = new DataGridViewTextBoxColumn();
            this.FDepartamentoDescricao = new DataGridViewTextBoxColumn();
            this.gvItensDisponiveis = new DataGridView();
            this.FItensDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FItensDisponiveisDescricao = new DataGridViewTextBoxColumn();
            this.FItensDisponiveisDepartamento = new DataGridViewTextBoxColumn();
            this.FItensDisponiveisUltimaAlteracao = new DataGridViewTextBoxColumn();
            this.tcEntidades = new TabControl();
            this.pCamposExtra3 = new TabPage();
            this.lbCamposExtra3Associados = new Label();
            this.gvCamposExtra3Associados = new DataGridView();
            this.FCamposExtra3AssociadosCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra3AssociadosObservacao = new DataGridViewTextBoxColumn();
            this.lbCamposExtra3Associado = new Label();
            this.gvCamposExtra3Disponiveis = new DataGridView();
            this.FCamposExtra3DisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FCamposExtra3DisponiveisObservacao = new DataGridViewTextBoxColumn();
            this.lbCamposExtra4Associados = new Label();
            this.lbCamposExtra4Disponiveis = new Label();
            this.pMidias = new TabPage();
            this.tcMidiasAssociadas = new TabControl();
            this.tpMidiasAssociadas = new TabPage();
            this.gvMidiasAssociadas = new DataGridView();
            this.FMidiasAssociadasCodigo = new DataGridViewTextBoxColumn();
            this.FMidiasAssociadasDescricao = new DataGridViewTextBoxColumn();
            this.clTipoTraduzidoMidiaAssociada = new DataGridViewTextBoxColumn();
            this.tsVideosBalanca = new TabPage();
            this.gvMidiasAssociadasVideosEImagens = new DataGridView();
            this.clCodigoMidiaVideo = new DataGridViewTextBoxColumn();
            this.clDescricaoMidiaVideo = new DataGridViewTextBoxColumn();
            this.clTipoMidiaVideo = new DataGridViewTextBoxColumn();
            this.btnMoverAbaixoVideo = new Button();
            this.btnMoverAcimaVideo = new Button();
            this.tsImagensPromocionais = new TabPage();
            this.gvMidiasAssociadasImagensPromocionais = new DataGridView();
            this.clCodigoMidiaImagemPromo = new DataGridViewTextBoxColumn();
            this.clDescricaoMidiaImagemPromo = new DataGridViewTextBoxColumn();
            this.clTipoMidiaImagemPromo = new DataGridViewTextBoxColumn();
            this.btnMoverAbaixoImagem = new Button();
            this.btnMoverAcimaImagem = new Button();
            this.tsImagmePromoAA = new TabPage();
            this.gvMidiasAssociadasImagensPromocionaisAA = new DataGridView();
            this.colCodigoImgPromoAA = new DataGridViewTextBoxColumn();
            this.colDescImgPromoAA = new DataGridViewTextBoxColumn();
            this.colTipoImgPromoAA = new DataGridViewTextBoxColumn();
            this.btnMoveAbaixoImagemPromoAA = new Button();
            this.btnMoveAcimaImagemPromoAA = new Button();
            this.tsImagemBotaoIniciaOperacao = new TabPage();
            this.gvMidiasAssociadasImagensBotaoAA = new DataGridView();
            this.colCodigoIniciarOperacao = new DataGridViewTextBoxColumn();
            this.colDescricaoIniciarOperacao = new DataGridViewTextBoxColumn();
            this.colTipoIniciarOperacao = new DataGridViewTextBoxColumn();
            this.btnMoveAbaixoImagemBotaoAA = new Button();
            this.btnMoveAcimaImagemBotaoAA = new Button();
            this.lbMidiasDisponiveis = new Label();
            this.gvMidiasDisponiveis = new DataGridView();
            this.FMidiasDisponiveisCodigo = new DataGridViewTextBoxColumn();
            this.FMidiasDisponiveisDescricao = new DataGridViewTextBoxColumn();
            this.clTipoMidia = new DataGridViewTextBoxColumn();
            this.FProvedorErros = new ErrorProvider(this.components);
            this.backgroundWorker = new BackgroundWorker();
            this.panel1 = new Panel();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbVisualizarItensDisponiveis.SuspendLayout();
            this.gbCapacidadeBalanca.SuspendLayout();
            this.pConservacoes.SuspendLayout();
            ((ISupportInitialize)(this.gvConservacoesAssociadas)).BeginInit();
            ((ISupportInitialize)(this.gvConservacoesDisponiveis)).BeginInit();
            this.pCamposExtra2.SuspendLayout();
            ((ISupportInitialize)(this.gvCamposExtra2Associados)).BeginInit();
            ((ISupportInitialize)(this.gvCamposExtra2Disponiveis)).BeginInit();
            this.pCamposExtra4.SuspendLayout();
            ((ISupportInitialize)(this.gvCamposExtra4Associados)).BeginInit();
            ((ISupportInitialize)(this.gvCamposExtra4Disponiveis)).BeginInit();
            this.pCamposExtra1.SuspendLayout();
            ((ISupportInitialize)(this.gvCamposExtra1Associados)).BeginInit();
            ((ISupportInitialize)(this.gvCamposExtra1Disponiveis)).BeginInit();
            this.pFracionadores.SuspendLayout();
            ((ISupportInitialize)(this.gvFracionadoresAssociados)).BeginInit();
            ((ISupportInitialize)(this.gvFracionadoresDisponiveis)).BeginInit();
            this.pTaras.SuspendLayout();
            ((ISupportInitialize)(this.gvTarasAssociadas)).BeginInit();
            ((ISupportInitialize)(this.gvTarasDisponiveis)).BeginInit();
            this.pFornecedores.SuspendLayout();
            ((ISupportInitialize)(this.gvFornecedoresAssociados)).BeginInit();
            ((ISupportInitialize)(this.gvFornecedoresDisponiveis)).BeginInit();
            this.pSons.SuspendLayout();
            this.tcSons.SuspendLayout();
            this.pSonsAssociados.SuspendLayout();
            ((ISupportInitialize)(this.gvSonsAssociados)).BeginInit();
            this.pOrdemReproducao.SuspendLayout();
            this.gbOrdemReproducao.SuspendLayout();
            ((ISupportInitialize)(this.gvSonsAssociadosOrdemReproducao)).BeginInit();
            ((ISupportInitialize)(this.gvSonsDisponiveis)).BeginInit();
            this.pImagens.SuspendLayout();
            ((ISupportInitialize)(this.gvImagensAssociadas)).BeginInit();
            ((ISupportInitialize)(this.gvImagensDisponiveis)).BeginInit();
            this.pInformacoesNutricionais.SuspendLayout();
            ((ISupportInitialize)(this.gvInformacoesNutricionaisAssociadas)).BeginInit();
            ((ISupportInitialize)(this.gvInformacoesNutricionaisDisponiveis)).BeginInit();
            this.pInformacoesExtras.SuspendLayout();
            ((ISupportInitialize)(this.gvInformacoesExtrasAssociadas)).BeginInit();
            ((ISupportInitialize)(this.gvInformacoesExtrasDisponiveis)).BeginInit();
            this.pItens.SuspendLayout();
            this.tbAtivaInativaItens.SuspendLayout();
            this.tbAtivaItens.SuspendLayout();
            ((ISupportInitialize)(this.gvItensAssociados)).BeginInit();
            this.tbInativaItens.SuspendLayout();
            ((ISupportInitialize)(this.gvItensInativos)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbOpcaoItem.SuspendLayout();
            ((ISupportInitialize)(this.gvDepartamentos)).BeginInit();
            ((ISupportInitialize)(this.gvItensDisponiveis)).BeginInit();
            this.tcEntidades.SuspendLayout();
            this.pCamposExtra3.SuspendLayout();
            ((ISupportInitialize)(this.gvCamposExtra3Associados)).BeginInit();
            ((ISupportInitialize)(this.gvCamposExtra3Disponiveis)).BeginInit();
            this.pMidias.SuspendLayout();
            this.tcMidiasAssociadas.SuspendLayout();
            this.tpMidiasAssociadas.SuspendLayout();
            ((ISupportInitialize)(this.gvMidiasAssociadas)).BeginInit();
            this.tsVideosBalanca.SuspendLayout();
            ((ISupportInitialize)(this.gvMidiasAssociadasVideosEImagens)).BeginInit();
            this.tsImagensPromocionais.SuspendLayout();
            ((ISupportInitialize)(this.gvMidiasAssociadasImagensPromocionais)).BeginInit();
            this.tsImagmePromoAA.SuspendLayout();
            ((ISupportInitialize)(this.gvMidiasAssociadasImagensPromocionaisAA)).BeginInit();
            this.tsImagemBotaoIniciaOperacao.SuspendLayout();
            ((ISupportInitialize)(this.gvMidiasAssociadasImagensBotaoAA)).BeginInit();
            ((ISupportInitialize)(this.gvMidiasDisponiveis)).BeginInit();
            ((ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new Size(1018, 727);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new Point(897, 0);
            this.pBotoes.Size = new Size(121, 727);
            this.pBotoes.Paint += new PaintEventHandler(this.pBotoes_Paint);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnSalvar.Image = Properties.Resources.icobtAssociar;
            this.btnSalvar.Location = new Point(5, 3583);
            this.btnSalvar.Size = new Size(110, 25);
            this.btnSalvar.Tag = "19001";
            this.btnSalvar.Text = "AssociarXX";
            this.btnSalvar.TextAlign = ContentAlignment.MiddleRight;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnCancelar.Image = Properties.Resources.icobtDesassociar;
            this.btnCancelar.Location = new Point(5, 3614);
            this.btnCancelar.Size = new Size(110, 25);
            this.btnCancelar.Tag = "19002";
            this.btnCancelar.Text = "DesassociarXX";
            this.btnCancelar.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new Point(5, 9);
            this.btnFechar.Size = new Size(110, 25);
            this.btnFechar.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.tcEntidades);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Size = new Size(890, 727);
            // 
            // pSair
            // 
            this.pSair.Location = new Point(0, 686);
            this.pSair.Size = new Size(121, 41);
            // 
            // lbBalanca
            // 
            this.lbBalanca.AutoSize = true;
            this.lbBalanca.Location = new Point(5, 15);
            this.lbBalanca.Name = "lbBalanca";
            this.lbBalanca.Size = new Size(65, 13);
            this.lbBalanca.TabIndex = 0;
            this.lbBalanca.Tag = "19003";
            this.lbBalanca.Text = "BalançasXX";
            // 
            // cbBalanca
            // 
            this.cbBalanca.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBalanca.FormattingEnabled = true;
            this.cbBalanca.Items.AddRange(new object[] {
            "Balança001",
            "Balança002",
            "Balança003",
            "PRIXII/PRIXIII",
            "2090 / 2124 / 2180"});
            this.cbBalanca.Location = new Point(62, 12);
            this.cbBalanca.Name = "cbBalanca";
            this.cbBalanca.Size = new Size(197, 21);
            this.cbBalanca.TabIndex = 1;
            this.cbBalanca.SelectedIndexChanged += new System.EventHandler(this.cbBalanca_SelectedIndexChanged);
            // 
            // gbVisualizarItensDisponiveis
            // 
            this.gbVisualizarItensDisponiveis.Controls.Add(this.rbVisualizarItensDisponiveisItens);
            this.gbVisualizarItensDisponiveis.Controls.Add(this.rbVisualizarItensDisponiveisDepartamento);
            this.gbVisualizarItensDisponiveis.Location = new Point(8, 37);
            this.gbVisualizarItensDisponiveis.Name = "gbVisualizarItensDisponiveis";
            this.gbVisualizarItensDisponiveis.Size = new Size(251, 46);
            this.gbVisualizarItensDisponiveis.TabIndex = 5;
            this.gbVisualizarItensDisponiveis.TabStop = false;
            this.gbVisualizarItensDisponiveis.Tag = "19004";
            this.gbVisualizarItensDisponiveis.Text = "Visualizar itens disponíveisXX";
            // 
            // rbVisualizarItensDisponiveisItens
            // 
            this.rbVisualizarItensDisponiveisItens.AutoSize = true;
            this.rbVisualizarItensDisponiveisItens.Checked = true;
            this.rbVisualizarItensDisponiveisItens.Location = new Point(136, 19);
            this.rbVisualizarItensDisponiveisItens.Name = "rbVisualizarItensDisponiveisItens";
            this.rbVisualizarItensDisponiveisItens.Size = new Size(80, 17);
            this.rbVisualizarItensDisponiveisItens.TabIndex = 1;
            this.rbVisualizarItensDisponiveisItens.TabStop = true;
            this.rbVisualizarItensDisponiveisItens.Tag = "19005";
            this.rbVisualizarItensDisponiveisItens.Text = "por ItensXX";
            this.rbVisualizarItensDisponiveisItens.UseVisualStyleBackColor = true;
            this.rbVisualizarItensDisponiveisItens.CheckedChanged += new System.EventHandler(this.rbVisualizarItensDisponiveis_CheckedChanged);
            this.rbVisualizarItensDisponiveisItens.Click += new System.EventHandler(this.rbVisualizarItensDisponiveisDepartamento_Click);
            // 
            // rbVisualizarItensDisponiveisDepartamento
            // 
            this.rbVisualizarItensDisponiveisDepartamento.AutoSize = true;
            this.rbVisualizarItensDisponiveisDepartamento.Location = new Point(7, 20);
            this.rbVisualizarItensDisponiveisDepartamento.Name = "rbVisualizarItensDisponiveisDepartamento";
            this.rbVisualizarItensDisponiveisDepartamento.Size = new Size(124, 17);
            this.rbVisualizarItensDisponiveisDepartamento.TabIndex = 0;
            this.rbVisualizarItensDisponiveisDepartamento.Tag = "19006";
            this.rbVisualizarItensDisponiveisDepartamento.Text = "por DepartamentoXX";
            this.rbVisualizarItensDisponiveisDepartamento.UseVisualStyleBackColor = true;
            this.rbVisualizarItensDisponiveisDepartamento.Click += new System.EventHandler(this.rbVisualizarItensDisponiveisDepartamento_Click);
            // 
            // gbCapacidadeBalanca
            // 
            this.gbCapacidadeBalanca.Controls.Add(this.txtCodigosEspeciais);
            this.gbCapacidadeBalanca.Controls.Add(this.lbCodigosEspeciais);
            this.gbCapacidadeBalanca.Controls.Add(this.txtEspacoLivre);
            this.gbCapacidadeBalanca.Controls.Add(this.lbEspacoLivre);
            this.gbCapacidadeBalanca.Controls.Add(this.txtQuantidadePermitida);
            this.gbCapacidadeBalanca.Controls.Add(this.lbQuantidadePermitida);
            this.gbCapacidadeBalanca.Controls.Add(this.txtQuantidadeUtilizada);
            this.gbCapacidadeBalanca.Controls.Add(this.lbQuantidadeUtilizada);
            this.gbCapacidadeBalanca.Location = new Point(283, 6);
            this.gbCapacidadeBalanca.Name = "gbCapacidadeBalanca";
            this.gbCapacidadeBalanca.Size = new Size(593, 77);
            this.gbCapacidadeBalanca.TabIndex = 4;
            this.gbCapacidadeBalanca.TabStop = false;
            this.gbCapacidadeBalanca.Tag = "19007";
            this.gbCapacidadeBalanca.Text = "Capacidade da BalançaXX";
            // 
            // txtCodigosEspeciais
            // 
            this.txtCodigosEspeciais.Location = new Point(470, 36);
            this.txtCodigosEspeciais.Name = "txtCodigosEspeciais";
            this.txtCodigosEspeciais.ReadOnly = true;
            this.txtCodigosEspeciais.Size = new Size(100, 20);
            this.txtCodigosEspeciais.TabIndex = 7;
            this.txtCodigosEspeciais.Text = "120";
            this.txtCodigosEspeciais.TextAlign = HorizontalAlignment.Right;
            this.txtCodigosEspeciais.Visible = false;
            // 
            // lbCodigosEspeciais
            // 
            this.lbCodigosEspeciais.AutoSize = true;
            this.lbCodigosEspeciais.Location = new Point(470, 20);
            this.lbCodigosEspeciais.Name = "lbCodigosEspeciais";
            this.lbCodigosEspeciais.Size = new Size(107, 13);
            this.lbCodigosEspeciais.TabIndex = 6;
            this.lbCodigosEspeciais.Tag = "19008";
            this.lbCodigosEspeciais.Text = "Códigos EspeciaisXX";
            this.lbCodigosEspeciais.Visible = false;
            // 
            // txtEspacoLivre
            // 
            this.txtEspacoLivre.Location = new Point(320, 36);
            this.txtEspacoLivre.Name = "txtEspacoLivre";
            this.txtEspacoLivre.ReadOnly = true;
            this.txtEspacoLivre.Size = new Size(100, 20);
            this.txtEspacoLivre.TabIndex = 5;
            this.txtEspacoLivre.Text = "7846512";
            this.txtEspacoLivre.TextAlign = HorizontalAlignment.Right;
            // 
            // lbEspacoLivre
            // 
            this.lbEspacoLivre.AutoSize = true;
            this.lbEspacoLivre.Location = new Point(320, 20);
            this.lbEspacoLivre.Name = "lbEspacoLivre";
            this.lbEspacoLivre.Size = new Size(83, 13);
            this.lbEspacoLivre.TabIndex = 4;
            this.lbEspacoLivre.Tag = "19009";
            this.lbEspacoLivre.Text = "Espaço LivreXX";
            // 
            // txtQuantidadePermitida
            // 
            this.txtQuantidadePermitida.Location = new Point(165, 36);
            this.txtQuantidadePermitida.Name = "txtQuantidadePermitida";
            this.txtQuantidadePermitida.ReadOnly = true;
            this.txtQuantidadePermitida.Size = new Size(105, 20);
            this.txtQuantidadePermitida.TabIndex = 3;
            this.txtQuantidadePermitida.Text = "1321654564";
            this.txtQuantidadePermitida.TextAlign = HorizontalAlignment.Right;
            // 
            // lbQuantidadePermitida
            // 
            this.lbQuantidadePermitida.AutoSize = true;
            this.lbQuantidadePermitida.Location = new Point(165, 20);
            this.lbQuantidadePermitida.Name = "lbQuantidadePermitida";
            this.lbQuantidadePermitida.Size = new Size(121, 13);
            this.lbQuantidadePermitida.TabIndex = 2;
            this.lbQuantidadePermitida.Tag = "19010";
            this.lbQuantidadePermitida.Text = "Quantidade permitidaXX";
            // 
            // txtQuantidadeUtilizada
            // 
            this.txtQuantidadeUtilizada.Location = new Point(10, 36);
            this.txtQuantidadeUtilizada.Name = "txtQuantidadeUtilizada";
            this.txtQuantidadeUtilizada.ReadOnly = true;
            this.txtQuantidadeUtilizada.Size = new Size(105, 20);
            this.txtQuantidadeUtilizada.TabIndex = 1;
            this.txtQuantidadeUtilizada.Text = "125406454";
            this.txtQuantidadeUtilizada.TextAlign = HorizontalAlignment.Right;
            // 
            // lbQuantidadeUtilizada
            // 
            this.lbQuantidadeUtilizada.AutoSize = true;
            this.lbQuantidadeUtilizada.Location = new Point(10, 20);
            this.lbQuantidadeUtilizada.Name = "lbQuantidadeUtilizada";
            this.lbQuantidadeUtilizada.Size = new Size(117, 13);
            this.lbQuantidadeUtilizada.TabIndex = 0;
            this.lbQuantidadeUtilizada.Tag = "19011";
            this.lbQuantidadeUtilizada.Text = "Quantidade utilizadaXX";
            // 
            // pConservacoes
            // 
            this.pConservacoes.Controls.Add(this.lbConservacoesAssociadas);
            this.pConservacoes.Controls.Add(this.gvConservacoesAssociadas);
            this.pConservacoes.Controls.Add(this.lbConservacoesDisponiveis);
            this.pConservacoes.Controls.Add(this.gvConservacoesDisponiveis);
            this.pConservacoes.Location = new Point(4, 40);
            this.pConservacoes.Name = "pConservacoes";
            this.pConservacoes.Size = new Size(882, 244);
            this.pConservacoes.TabIndex = 8;
            this.pConservacoes.Tag = "19012";
            this.pConservacoes.Text = "ConservaçõesXX";
            this.pConservacoes.UseVisualStyleBackColor = true;
            // 
            // lbConservacoesAssociadas
            // 
            this.lbConservacoesAssociadas.AutoSize = true;
            this.lbConservacoesAssociadas.Location = new Point(10, 265);
            this.lbConservacoesAssociadas.Name = "lbConservacoesAssociadas";
            this.lbConservacoesAssociadas.Size = new Size(145, 13);
            this.lbConservacoesAssociadas.TabIndex = 28;
            this.lbConservacoesAssociadas.Tag = "19013";
            this.lbConservacoesAssociadas.Text = "Conservações associadasXX";
            // 
            // gvConservacoesAssociadas
            // 
            this.gvConservacoesAssociadas.AllowUserToAddRows = false;
            this.gvConservacoesAssociadas.AllowUserToDeleteRows = false;
            this.gvConservacoesAssociadas.BackgroundColor = SystemColors.Window;
            this.gvConservacoesAssociadas.BorderStyle = BorderStyle.Fixed3D;
            this.gvConservacoesAssociadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvConservacoesAssociadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConservacoesAssociadas.Columns.AddRange(new DataGridViewColumn[] {
            this.FConservacoesAssociadasCodigo,
            this.FConservacoesAssociadasObservacao});
            this.gvConservacoesAssociadas.Location = new Point(10, 281);
            this.gvConservacoesAssociadas.Name = "gvConservacoesAssociadas";
            this.gvConservacoesAssociadas.ReadOnly = true;
            this.gvConservacoesAssociadas.RowHeadersVisible = false;
            this.gvConservacoesAssociadas.RowTemplate.Height = 16;
            this.gvConservacoesAssociadas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvConservacoesAssociadas.Size = new Size(846, 273);
            this.gvConservacoesAssociadas.TabIndex = 27;
            // 
            // FConservacoesAssociadasCodigo
            // 
            this.FConservacoesAssociadasCodigo.DataPropertyName = "Codigo";
            this.FConservacoesAssociadasCodigo.HeaderText = "Código";
            this.FConservacoesAssociadasCodigo.Name = "FConservacoesAssociadasCodigo";
            this.FConservacoesAssociadasCodigo.ReadOnly = true;
            this.FConservacoesAssociadasCodigo.Width = 80;
            // 
            // FConservacoesAssociadasObservacao
            // 
            this.FConservacoesAssociadasObservacao.DataPropertyName = "Observacao";
            this.FConservacoesAssociadasObservacao.HeaderText = "Observação";
            this.FConservacoesAssociadasObservacao.Name = "FConservacoesAssociadasObservacao";
            this.FConservacoesAssociadasObservacao.ReadOnly = true;
            this.FConservacoesAssociadasObservacao.Width = 545;
            // 
            // lbConservacoesDisponiveis
            // 
            this.lbConservacoesDisponiveis.AutoSize = true;
            this.lbConservacoesDisponiveis.Location = new Point(10, 8);
            this.lbConservacoesDisponiveis.Name = "lbConservacoesDisponiveis";
            this.lbConservacoesDisponiveis.Size = new Size(146, 13);
            this.lbConservacoesDisponiveis.TabIndex = 26;
            this.lbConservacoesDisponiveis.Tag = "19014";
            this.lbConservacoesDisponiveis.Text = "Conservações disponíveisXX";
            // 
            // gvConservacoesDisponiveis
            // 
            this.gvConservacoesDisponiveis.AllowUserToAddRows = false;
            this.gvConservacoesDisponiveis.AllowUserToDeleteRows = false;
            this.gvConservacoesDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvConservacoesDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvConservacoesDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvConservacoesDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConservacoesDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FConservacoesDisponiveisCodigo,
            this.FConservacoesDisponiveisObservacao});
            this.gvConservacoesDisponiveis.Location = new Point(10, 24);
            this.gvConservacoesDisponiveis.Name = "gvConservacoesDisponiveis";
            this.gvConservacoesDisponiveis.ReadOnly = true;
            this.gvConservacoesDisponiveis.RowHeadersVisible = false;
            this.gvConservacoesDisponiveis.RowTemplate.Height = 16;
            this.gvConservacoesDisponiveis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvConservacoesDisponiveis.Size = new Size(846, 227);
            this.gvConservacoesDisponiveis.TabIndex = 25;
            // 
            // FConservacoesDisponiveisCodigo
            // 
            this.FConservacoesDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FConservacoesDisponiveisCodigo.HeaderText = "Código";
            this.FConservacoesDisponiveisCodigo.Name = "FConservacoesDisponiveisCodigo";
            this.FConservacoesDisponiveisCodigo.ReadOnly = true;
            this.FConservacoesDisponiveisCodigo.Width = 80;
            // 
            // FConservacoesDisponiveisObservacao
            // 
            this.FConservacoesDisponiveisObservacao.DataPropertyName = "Observacao";
            this.FConservacoesDisponiveisObservacao.HeaderText = "Observação";
            this.FConservacoesDisponiveisObservacao.Name = "FConservacoesDisponiveisObservacao";
            this.FConservacoesDisponiveisObservacao.ReadOnly = true;
            this.FConservacoesDisponiveisObservacao.Width = 545;
            // 
            // pCamposExtra2
            // 
            this.pCamposExtra2.Controls.Add(this.lbCamposExtra2Associados);
            this.pCamposExtra2.Controls.Add(this.gvCamposExtra2Associados);
            this.pCamposExtra2.Controls.Add(this.lbCamposExtra2Disponiveis);
            this.pCamposExtra2.Controls.Add(this.gvCamposExtra2Disponiveis);
            this.pCamposExtra2.ImeMode = ImeMode.On;
            this.pCamposExtra2.Location = new Point(4, 40);
            this.pCamposExtra2.Name = "pCamposExtra2";
            this.pCamposExtra2.Size = new Size(882, 244);
            this.pCamposExtra2.TabIndex = 7;
            this.pCamposExtra2.Tag = "19015";
            this.pCamposExtra2.Text = "Campos Extra 2XX";
            this.pCamposExtra2.UseVisualStyleBackColor = true;
            // 
            // lbCamposExtra2Associados
            // 
            this.lbCamposExtra2Associados.AutoSize = true;
            this.lbCamposExtra2Associados.Location = new Point(10, 276);
            this.lbCamposExtra2Associados.Name = "lbCamposExtra2Associados";
            this.lbCamposExtra2Associados.Size = new Size(150, 13);
            this.lbCamposExtra2Associados.TabIndex = 23;
            this.lbCamposExtra2Associados.Tag = "19016";
            this.lbCamposExtra2Associados.Text = "Campos extra 2 associadosXX";
            // 
            // gvCamposExtra2Associados
            // 
            this.gvCamposExtra2Associados.AllowUserToAddRows = false;
            this.gvCamposExtra2Associados.AllowUserToDeleteRows = false;
            this.gvCamposExtra2Associados.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra2Associados.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra2Associados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvCamposExtra2Associados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra2Associados.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra2AssociadosCodigo,
            this.FCamposExtra2AssociadosObservacao});
            this.gvCamposExtra2Associados.Location = new Point(10, 292);
            this.gvCamposExtra2Associados.Name = "gvCamposExtra2Associados";
            this.gvCamposExtra2Associados.ReadOnly = true;
            this.gvCamposExtra2Associados.RowHeadersVisible = false;
            this.gvCamposExtra2Associados.RowTemplate.Height = 16;
            this.gvCamposExtra2Associados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra2Associados.Size = new Size(846, 262);
            this.gvCamposExtra2Associados.TabIndex = 22;
            // 
            // FCamposExtra2AssociadosCodigo
            // 
            this.FCamposExtra2AssociadosCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra2AssociadosCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra2AssociadosCodigo.Name = "FCamposExtra2AssociadosCodigo";
            this.FCamposExtra2AssociadosCodigo.ReadOnly = true;
            this.FCamposExtra2AssociadosCodigo.Width = 80;
            // 
            // FCamposExtra2AssociadosObservacao
            // 
            this.FCamposExtra2AssociadosObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra2AssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra2AssociadosObservacao.Name = "FCamposExtra2AssociadosObservacao";
            this.FCamposExtra2AssociadosObservacao.ReadOnly = true;
            this.FCamposExtra2AssociadosObservacao.Width = 545;
            // 
            // lbCamposExtra2Disponiveis
            // 
            this.lbCamposExtra2Disponiveis.AutoSize = true;
            this.lbCamposExtra2Disponiveis.Location = new Point(10, 8);
            this.lbCamposExtra2Disponiveis.Name = "lbCamposExtra2Disponiveis";
            this.lbCamposExtra2Disponiveis.Size = new Size(151, 13);
            this.lbCamposExtra2Disponiveis.TabIndex = 21;
            this.lbCamposExtra2Disponiveis.Tag = "19017";
            this.lbCamposExtra2Disponiveis.Text = "Campos extra 2 disponíveisXX";
            // 
            // gvCamposExtra2Disponiveis
            // 
            this.gvCamposExtra2Disponiveis.AllowUserToAddRows = false;
            this.gvCamposExtra2Disponiveis.AllowUserToDeleteRows = false;
            this.gvCamposExtra2Disponiveis.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra2Disponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra2Disponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvCamposExtra2Disponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra2Disponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra2DisponiveisCodigo,
            this.FCamposExtra2DisponiveisObservacao});
            this.gvCamposExtra2Disponiveis.Location = new Point(10, 24);
            this.gvCamposExtra2Disponiveis.Name = "gvCamposExtra2Disponiveis";
            this.gvCamposExtra2Disponiveis.ReadOnly = true;
            this.gvCamposExtra2Disponiveis.RowHeadersVisible = false;
            this.gvCamposExtra2Disponiveis.RowTemplate.Height = 16;
            this.gvCamposExtra2Disponiveis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra2Disponiveis.Size = new Size(846, 227);
            this.gvCamposExtra2Disponiveis.TabIndex = 20;
            // 
            // FCamposExtra2DisponiveisCodigo
            // 
            this.FCamposExtra2DisponiveisCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra2DisponiveisCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra2DisponiveisCodigo.Name = "FCamposExtra2DisponiveisCodigo";
            this.FCamposExtra2DisponiveisCodigo.ReadOnly = true;
            this.FCamposExtra2DisponiveisCodigo.Width = 80;
            // 
            // FCamposExtra2DisponiveisObservacao
            // 
            this.FCamposExtra2DisponiveisObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra2DisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra2DisponiveisObservacao.Name = "FCamposExtra2DisponiveisObservacao";
            this.FCamposExtra2DisponiveisObservacao.ReadOnly = true;
            this.FCamposExtra2DisponiveisObservacao.Width = 545;
            // 
            // pCamposExtra4
            // 
            this.pCamposExtra4.BackColor = Color.Transparent;
            this.pCamposExtra4.Controls.Add(this.lbCamposExtras4Associados);
            this.pCamposExtra4.Controls.Add(this.gvCamposExtra4Associados);
            this.pCamposExtra4.Controls.Add(this.lbCamposExtras4Disponiveis);
            this.pCamposExtra4.Controls.Add(this.gvCamposExtra4Disponiveis);
            this.pCamposExtra4.Location = new Point(4, 40);
            this.pCamposExtra4.Name = "pCamposExtra4";
            this.pCamposExtra4.Size = new Size(882, 244);
            this.pCamposExtra4.TabIndex = 13;
            this.pCamposExtra4.Tag = "19084";
            this.pCamposExtra4.Text = "Campos extra 4XX";
            this.pCamposExtra4.UseVisualStyleBackColor = true;
            // 
            // lbCamposExtras4Associados
            // 
            this.lbCamposExtras4Associados.AutoSize = true;
            this.lbCamposExtras4Associados.ImageAlign = ContentAlignment.BottomLeft;
            this.lbCamposExtras4Associados.Location = new Point(10, 276);
            this.lbCamposExtras4Associados.Name = "lbCamposExtras4Associados";
            this.lbCamposExtras4Associados.Size = new Size(150, 13);
            this.lbCamposExtras4Associados.TabIndex = 31;
            this.lbCamposExtras4Associados.Tag = "19080";
            this.lbCamposExtras4Associados.Text = "Campos extra 4 associadosXX";
            // 
            // gvCamposExtra4Associados
            // 
            this.gvCamposExtra4Associados.AllowUserToAddRows = false;
            this.gvCamposExtra4Associados.AllowUserToDeleteRows = false;
            this.gvCamposExtra4Associados.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra4Associados.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra4Associados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra4Associados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvCamposExtra4Associados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra4Associados.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra4AssociadosCodigo,
            this.FCamposExtra4AssociadosObservacao});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gvCamposExtra4Associados.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvCamposExtra4Associados.Location = new Point(10, 292);
            this.gvCamposExtra4Associados.Name = "gvCamposExtra4Associados";
            this.gvCamposExtra4Associados.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra4Associados.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvCamposExtra4Associados.RowHeadersVisible = false;
            this.gvCamposExtra4Associados.RowTemplate.Height = 16;
            this.gvCamposExtra4Associados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra4Associados.Size = new Size(846, 262);
            this.gvCamposExtra4Associados.TabIndex = 30;
            // 
            // FCamposExtra4AssociadosCodigo
            // 
            this.FCamposExtra4AssociadosCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra4AssociadosCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra4AssociadosCodigo.Name = "FCamposExtra4AssociadosCodigo";
            this.FCamposExtra4AssociadosCodigo.ReadOnly = true;
            this.FCamposExtra4AssociadosCodigo.Width = 80;
            // 
            // FCamposExtra4AssociadosObservacao
            // 
            this.FCamposExtra4AssociadosObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra4AssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra4AssociadosObservacao.Name = "FCamposExtra4AssociadosObservacao";
            this.FCamposExtra4AssociadosObservacao.ReadOnly = true;
            this.FCamposExtra4AssociadosObservacao.Width = 545;
            // 
            // lbCamposExtras4Disponiveis
            // 
            this.lbCamposExtras4Disponiveis.AutoSize = true;
            this.lbCamposExtras4Disponiveis.Location = new Point(10, 8);
            this.lbCamposExtras4Disponiveis.Name = "lbCamposExtras4Disponiveis";
            this.lbCamposExtras4Disponiveis.Size = new Size(151, 13);
            this.lbCamposExtras4Disponiveis.TabIndex = 29;
            this.lbCamposExtras4Disponiveis.Tag = "19079";
            this.lbCamposExtras4Disponiveis.Text = "Campos extra 4 disponíveisXX";
            // 
            // gvCamposExtra4Disponiveis
            // 
            this.gvCamposExtra4Disponiveis.AllowUserToAddRows = false;
            this.gvCamposExtra4Disponiveis.AllowUserToDeleteRows = false;
            this.gvCamposExtra4Disponiveis.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra4Disponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra4Disponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra4Disponiveis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvCamposExtra4Disponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra4Disponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra4DisponiveisCodigo,
            this.FCamposExtra4DisponiveisObservacao});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.gvCamposExtra4Disponiveis.DefaultCellStyle = dataGridViewCellStyle5;
            this.gvCamposExtra4Disponiveis.Location = new Point(10, 24);
            this.gvCamposExtra4Disponiveis.Name = "gvCamposExtra4Disponiveis";
            this.gvCamposExtra4Disponiveis.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra4Disponiveis.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvCamposExtra4Disponiveis.RowHeadersVisible = false;
            this.gvCamposExtra4Disponiveis.RowTemplate.Height = 16;
            this.gvCamposExtra4Disponiveis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra4Disponiveis.Size = new Size(846, 227);
            this.gvCamposExtra4Disponiveis.TabIndex = 28;
            // 
            // FCamposExtra4DisponiveisCodigo
            // 
            this.FCamposExtra4DisponiveisCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra4DisponiveisCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra4DisponiveisCodigo.Name = "FCamposExtra4DisponiveisCodigo";
            this.FCamposExtra4DisponiveisCodigo.ReadOnly = true;
            this.FCamposExtra4DisponiveisCodigo.Width = 80;
            // 
            // FCamposExtra4DisponiveisObservacao
            // 
            this.FCamposExtra4DisponiveisObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra4DisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra4DisponiveisObservacao.Name = "FCamposExtra4DisponiveisObservacao";
            this.FCamposExtra4DisponiveisObservacao.ReadOnly = true;
            this.FCamposExtra4DisponiveisObservacao.Width = 545;
            // 
            // pCamposExtra1
            // 
            this.pCamposExtra1.Controls.Add(this.lbCamposExtra1Associados);
            this.pCamposExtra1.Controls.Add(this.gvCamposExtra1Associados);
            this.pCamposExtra1.Controls.Add(this.lbCamposExtra1Disponiveis);
            this.pCamposExtra1.Controls.Add(this.gvCamposExtra1Disponiveis);
            this.pCamposExtra1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pCamposExtra1.Location = new Point(4, 40);
            this.pCamposExtra1.Name = "pCamposExtra1";
            this.pCamposExtra1.Size = new Size(882, 244);
            this.pCamposExtra1.TabIndex = 6;
            this.pCamposExtra1.Tag = "19018";
            this.pCamposExtra1.Text = "Campos Extra 1XX";
            this.pCamposExtra1.UseVisualStyleBackColor = true;
            // 
            // lbCamposExtra1Associados
            // 
            this.lbCamposExtra1Associados.AutoSize = true;
            this.lbCamposExtra1Associados.Location = new Point(10, 270);
            this.lbCamposExtra1Associados.Name = "lbCamposExtra1Associados";
            this.lbCamposExtra1Associados.Size = new Size(150, 13);
            this.lbCamposExtra1Associados.TabIndex = 28;
            this.lbCamposExtra1Associados.Tag = "19019";
            this.lbCamposExtra1Associados.Text = "Campos extra 1 associadosXX";
            // 
            // gvCamposExtra1Associados
            // 
            this.gvCamposExtra1Associados.AllowUserToAddRows = false;
            this.gvCamposExtra1Associados.AllowUserToDeleteRows = false;
            this.gvCamposExtra1Associados.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra1Associados.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra1Associados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvCamposExtra1Associados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra1Associados.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra1AssociadosCodigo,
            this.FCamposExtra1AssociadosObservacao});
            this.gvCamposExtra1Associados.Location = new Point(10, 286);
            this.gvCamposExtra1Associados.Name = "gvCamposExtra1Associados";
            this.gvCamposExtra1Associados.ReadOnly = true;
            this.gvCamposExtra1Associados.RowHeadersVisible = false;
            this.gvCamposExtra1Associados.RowTemplate.Height = 16;
            this.gvCamposExtra1Associados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra1Associados.Size = new Size(846, 268);
            this.gvCamposExtra1Associados.TabIndex = 27;
            // 
            // FCamposExtra1AssociadosCodigo
            // 
            this.FCamposExtra1AssociadosCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra1AssociadosCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra1AssociadosCodigo.Name = "FCamposExtra1AssociadosCodigo";
            this.FCamposExtra1AssociadosCodigo.ReadOnly = true;
            this.FCamposExtra1AssociadosCodigo.Width = 80;
            // 
            // FCamposExtra1AssociadosObservacao
            // 
            this.FCamposExtra1AssociadosObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra1AssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra1AssociadosObservacao.Name = "FCamposExtra1AssociadosObservacao";
            this.FCamposExtra1AssociadosObservacao.ReadOnly = true;
            this.FCamposExtra1AssociadosObservacao.Width = 545;
            // 
            // lbCamposExtra1Disponiveis
            // 
            this.lbCamposExtra1Disponiveis.AutoSize = true;
            this.lbCamposExtra1Disponiveis.Location = new Point(10, 8);
            this.lbCamposExtra1Disponiveis.Name = "lbCamposExtra1Disponiveis";
            this.lbCamposExtra1Disponiveis.Size = new Size(151, 13);
            this.lbCamposExtra1Disponiveis.TabIndex = 26;
            this.lbCamposExtra1Disponiveis.Tag = "19020";
            this.lbCamposExtra1Disponiveis.Text = "Campos extra 1 disponíveisXX";
            // 
            // gvCamposExtra1Disponiveis
            // 
            this.gvCamposExtra1Disponiveis.AllowUserToAddRows = false;
            this.gvCamposExtra1Disponiveis.AllowUserToDeleteRows = false;
            this.gvCamposExtra1Disponiveis.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra1Disponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra1Disponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvCamposExtra1Disponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra1Disponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra1DisponiveisCodigo,
            this.FCamposExtra1DisponiveisObservacao});
            this.gvCamposExtra1Disponiveis.Location = new Point(10, 24);
            this.gvCamposExtra1Disponiveis.Name = "gvCamposExtra1Disponiveis";
            this.gvCamposExtra1Disponiveis.ReadOnly = true;
            this.gvCamposExtra1Disponiveis.RowHeadersVisible = false;
            this.gvCamposExtra1Disponiveis.RowTemplate.Height = 16;
            this.gvCamposExtra1Disponiveis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra1Disponiveis.Size = new Size(846, 227);
            this.gvCamposExtra1Disponiveis.TabIndex = 25;
            // 
            // FCamposExtra1DisponiveisCodigo
            // 
            this.FCamposExtra1DisponiveisCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra1DisponiveisCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra1DisponiveisCodigo.Name = "FCamposExtra1DisponiveisCodigo";
            this.FCamposExtra1DisponiveisCodigo.ReadOnly = true;
            this.FCamposExtra1DisponiveisCodigo.Width = 80;
            // 
            // FCamposExtra1DisponiveisObservacao
            // 
            this.FCamposExtra1DisponiveisObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra1DisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra1DisponiveisObservacao.Name = "FCamposExtra1DisponiveisObservacao";
            this.FCamposExtra1DisponiveisObservacao.ReadOnly = true;
            this.FCamposExtra1DisponiveisObservacao.Width = 545;
            // 
            // pFracionadores
            // 
            this.pFracionadores.Controls.Add(this.lbFracionadoresAssociados);
            this.pFracionadores.Controls.Add(this.gvFracionadoresAssociados);
            this.pFracionadores.Controls.Add(this.lbFracionadoresDisponiveis);
            this.pFracionadores.Controls.Add(this.gvFracionadoresDisponiveis);
            this.pFracionadores.Location = new Point(4, 40);
            this.pFracionadores.Name = "pFracionadores";
            this.pFracionadores.Size = new Size(882, 244);
            this.pFracionadores.TabIndex = 5;
            this.pFracionadores.Tag = "19021";
            this.pFracionadores.Text = "FracionadoresXX";
            this.pFracionadores.UseVisualStyleBackColor = true;
            // 
            // lbFracionadoresAssociados
            // 
            this.lbFracionadoresAssociados.AutoSize = true;
            this.lbFracionadoresAssociados.Location = new Point(10, 274);
            this.lbFracionadoresAssociados.Name = "lbFracionadoresAssociados";
            this.lbFracionadoresAssociados.Size = new Size(144, 13);
            this.lbFracionadoresAssociados.TabIndex = 18;
            this.lbFracionadoresAssociados.Tag = "19022";
            this.lbFracionadoresAssociados.Text = "Fracionadores associadosXX";
            // 
            // gvFracionadoresAssociados
            // 
            this.gvFracionadoresAssociados.AllowUserToAddRows = false;
            this.gvFracionadoresAssociados.AllowUserToDeleteRows = false;
            this.gvFracionadoresAssociados.BackgroundColor = SystemColors.Window;
            this.gvFracionadoresAssociados.BorderStyle = BorderStyle.Fixed3D;
            this.gvFracionadoresAssociados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvFracionadoresAssociados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvFracionadoresAssociados.Columns.AddRange(new DataGridViewColumn[] {
            this.FFracionadoresAssociadosCodigo,
            this.FFracionadoresAssociadosObservacao});
            this.gvFracionadoresAssociados.Location = new Point(10, 290);
            this.gvFracionadoresAssociados.Name = "gvFracionadoresAssociados";
            this.gvFracionadoresAssociados.ReadOnly = true;
            this.gvFracionadoresAssociados.RowHeadersVisible = false;
            this.gvFracionadoresAssociados.RowTemplate.Height = 16;
            this.gvFracionadoresAssociados.Size = new Size(846, 264);
            this.gvFracionadoresAssociados.TabIndex = 17;
            // 
            // FFracionadoresAssociadosCodigo
            // 
            this.FFracionadoresAssociadosCodigo.DataPropertyName = "Codigo";
            this.FFracionadoresAssociadosCodigo.HeaderText = "CódigoXX";
            this.FFracionadoresAssociadosCodigo.Name = "FFracionadoresAssociadosCodigo";
            this.FFracionadoresAssociadosCodigo.ReadOnly = true;
            this.FFracionadoresAssociadosCodigo.Width = 80;
            // 
            // FFracionadoresAssociadosObservacao
            // 
            this.FFracionadoresAssociadosObservacao.DataPropertyName = "Observacao";
            this.FFracionadoresAssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FFracionadoresAssociadosObservacao.Name = "FFracionadoresAssociadosObservacao";
            this.FFracionadoresAssociadosObservacao.ReadOnly = true;
            this.FFracionadoresAssociadosObservacao.Width = 545;
            // 
            // lbFracionadoresDisponiveis
            // 
            this.lbFracionadoresDisponiveis.AutoSize = true;
            this.lbFracionadoresDisponiveis.Location = new Point(10, 8);
            this.lbFracionadoresDisponiveis.Name = "lbFracionadoresDisponiveis";
            this.lbFracionadoresDisponiveis.Size = new Size(145, 13);
            this.lbFracionadoresDisponiveis.TabIndex = 16;
            this.lbFracionadoresDisponiveis.Tag = "19023";
            this.lbFracionadoresDisponiveis.Text = "Fracionadores disponíveisXX";
            // 
            // gvFracionadoresDisponiveis
            // 
            this.gvFracionadoresDisponiveis.AllowUserToAddRows = false;
            this.gvFracionadoresDisponiveis.AllowUserToDeleteRows = false;
            this.gvFracionadoresDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvFracionadoresDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvFracionadoresDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvFracionadoresDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvFracionadoresDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FFracionadoresDisponiveisCodigo,
            this.FFracionadoresDisponiveisObservacao});
            this.gvFracionadoresDisponiveis.Location = new Point(10, 24);
            this.gvFracionadoresDisponiveis.Name = "gvFracionadoresDisponiveis";
            this.gvFracionadoresDisponiveis.ReadOnly = true;
            this.gvFracionadoresDisponiveis.RowHeadersVisible = false;
            this.gvFracionadoresDisponiveis.RowTemplate.Height = 16;
            this.gvFracionadoresDisponiveis.Size = new Size(846, 227);
            this.gvFracionadoresDisponiveis.TabIndex = 15;
            // 
            // FFracionadoresDisponiveisCodigo
            // 
            this.FFracionadoresDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FFracionadoresDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FFracionadoresDisponiveisCodigo.Name = "FFracionadoresDisponiveisCodigo";
            this.FFracionadoresDisponiveisCodigo.ReadOnly = true;
            this.FFracionadoresDisponiveisCodigo.Width = 80;
            // 
            // FFracionadoresDisponiveisObservacao
            // 
            this.FFracionadoresDisponiveisObservacao.DataPropertyName = "Observacao";
            this.FFracionadoresDisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FFracionadoresDisponiveisObservacao.Name = "FFracionadoresDisponiveisObservacao";
            this.FFracionadoresDisponiveisObservacao.ReadOnly = true;
            this.FFracionadoresDisponiveisObservacao.Width = 545;
            // 
            // pTaras
            // 
            this.pTaras.Controls.Add(this.lbTarasAssociadas);
            this.pTaras.Controls.Add(this.gvTarasAssociadas);
            this.pTaras.Controls.Add(this.lbTarasDisponiveis);
            this.pTaras.Controls.Add(this.gvTarasDisponiveis);
            this.pTaras.Location = new Point(4, 40);
            this.pTaras.Name = "pTaras";
            this.pTaras.Size = new Size(882, 244);
            this.pTaras.TabIndex = 4;
            this.pTaras.Tag = "19024";
            this.pTaras.Text = "TarasXX";
            this.pTaras.UseVisualStyleBackColor = true;
            // 
            // lbTarasAssociadas
            // 
            this.lbTarasAssociadas.AutoSize = true;
            this.lbTarasAssociadas.Location = new Point(10, 274);
            this.lbTarasAssociadas.Name = "lbTarasAssociadas";
            this.lbTarasAssociadas.Size = new Size(104, 13);
            this.lbTarasAssociadas.TabIndex = 33;
            this.lbTarasAssociadas.Tag = "19025";
            this.lbTarasAssociadas.Text = "Taras associadasXX";
            // 
            // gvTarasAssociadas
            // 
            this.gvTarasAssociadas.AllowUserToAddRows = false;
            this.gvTarasAssociadas.AllowUserToDeleteRows = false;
            this.gvTarasAssociadas.BackgroundColor = SystemColors.Window;
            this.gvTarasAssociadas.BorderStyle = BorderStyle.Fixed3D;
            this.gvTarasAssociadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvTarasAssociadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvTarasAssociadas.Columns.AddRange(new DataGridViewColumn[] {
            this.FTarasAssociadasCodigo,
            this.FTarasAssociadasDescricao,
            this.FTarasAssociadasTara});
            this.gvTarasAssociadas.Location = new Point(10, 290);
            this.gvTarasAssociadas.Name = "gvTarasAssociadas";
            this.gvTarasAssociadas.ReadOnly = true;
            this.gvTarasAssociadas.RowHeadersVisible = false;
            this.gvTarasAssociadas.RowTemplate.Height = 16;
            this.gvTarasAssociadas.Size = new Size(846, 264);
            this.gvTarasAssociadas.TabIndex = 32;
            // 
            // FTarasAssociadasCodigo
            // 
            this.FTarasAssociadasCodigo.DataPropertyName = "Codigo";
            this.FTarasAssociadasCodigo.HeaderText = "CódigoXX";
            this.FTarasAssociadasCodigo.Name = "FTarasAssociadasCodigo";
            this.FTarasAssociadasCodigo.ReadOnly = true;
            this.FTarasAssociadasCodigo.Width = 80;
            // 
            // FTarasAssociadasDescricao
            // 
            this.FTarasAssociadasDescricao.DataPropertyName = "Descricao";
            this.FTarasAssociadasDescricao.HeaderText = "DescriçãoXX";
            this.FTarasAssociadasDescricao.Name = "FTarasAssociadasDescricao";
            this.FTarasAssociadasDescricao.ReadOnly = true;
            this.FTarasAssociadasDescricao.Width = 425;
            // 
            // FTarasAssociadasTara
            // 
            this.FTarasAssociadasTara.DataPropertyName = "Tara";
            this.FTarasAssociadasTara.HeaderText = "TaraXX";
            this.FTarasAssociadasTara.Name = "FTarasAssociadasTara";
            this.FTarasAssociadasTara.ReadOnly = true;
            this.FTarasAssociadasTara.Width = 120;
            // 
            // lbTarasDisponiveis
            // 
            this.lbTarasDisponiveis.AutoSize = true;
            this.lbTarasDisponiveis.Location = new Point(10, 8);
            this.lbTarasDisponiveis.Name = "lbTarasDisponiveis";
            this.lbTarasDisponiveis.Size = new Size(105, 13);
            this.lbTarasDisponiveis.TabIndex = 31;
            this.lbTarasDisponiveis.Tag = "19026";
            this.lbTarasDisponiveis.Text = "Taras disponíveisXX";
            // 
            // gvTarasDisponiveis
            // 
            this.gvTarasDisponiveis.AllowUserToAddRows = false;
            this.gvTarasDisponiveis.AllowUserToDeleteRows = false;
            this.gvTarasDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvTarasDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvTarasDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvTarasDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvTarasDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FTarasDisponiveisCodigo,
            this.FTarasDisponiveisDescricao,
            this.FTarasDisponiveisTara});
            this.gvTarasDisponiveis.Location = new Point(10, 24);
            this.gvTarasDisponiveis.Name = "gvTarasDisponiveis";
            this.gvTarasDisponiveis.ReadOnly = true;
            this.gvTarasDisponiveis.RowHeadersVisible = false;
            this.gvTarasDisponiveis.RowTemplate.Height = 16;
            this.gvTarasDisponiveis.Size = new Size(846, 227);
            this.gvTarasDisponiveis.TabIndex = 30;
            // 
            // FTarasDisponiveisCodigo
            // 
            this.FTarasDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FTarasDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FTarasDisponiveisCodigo.Name = "FTarasDisponiveisCodigo";
            this.FTarasDisponiveisCodigo.ReadOnly = true;
            this.FTarasDisponiveisCodigo.Width = 80;
            // 
            // FTarasDisponiveisDescricao
            // 
            this.FTarasDisponiveisDescricao.DataPropertyName = "Descricao";
            this.FTarasDisponiveisDescricao.HeaderText = "DescriçãoXX";
            this.FTarasDisponiveisDescricao.Name = "FTarasDisponiveisDescricao";
            this.FTarasDisponiveisDescricao.ReadOnly = true;
            this.FTarasDisponiveisDescricao.Width = 425;
            // 
            // FTarasDisponiveisTara
            // 
            this.FTarasDisponiveisTara.DataPropertyName = "Tara";
            this.FTarasDisponiveisTara.HeaderText = "TaraXX";
            this.FTarasDisponiveisTara.Name = "FTarasDisponiveisTara";
            this.FTarasDisponiveisTara.ReadOnly = true;
            this.FTarasDisponiveisTara.Width = 120;
            // 
            // pFornecedores
            // 
            this.pFornecedores.Controls.Add(this.lbFornecedoresAssociados);
            this.pFornecedores.Controls.Add(this.gvFornecedoresAssociados);
            this.pFornecedores.Controls.Add(this.lbFornecedoresDisponiveis);
            this.pFornecedores.Controls.Add(this.gvFornecedoresDisponiveis);
            this.pFornecedores.Location = new Point(4, 40);
            this.pFornecedores.Name = "pFornecedores";
            this.pFornecedores.Size = new Size(882, 244);
            this.pFornecedores.TabIndex = 10;
            this.pFornecedores.Tag = "19027";
            this.pFornecedores.Text = "FornecedoresXX";
            this.pFornecedores.UseVisualStyleBackColor = true;
            // 
            // lbFornecedoresAssociados
            // 
            this.lbFornecedoresAssociados.AutoSize = true;
            this.lbFornecedoresAssociados.Location = new Point(10, 275);
            this.lbFornecedoresAssociados.Name = "lbFornecedoresAssociados";
            this.lbFornecedoresAssociados.Size = new Size(142, 13);
            this.lbFornecedoresAssociados.TabIndex = 33;
            this.lbFornecedoresAssociados.Tag = "19028";
            this.lbFornecedoresAssociados.Text = "Fornecedores associadosXX";
            // 
            // gvFornecedoresAssociados
            // 
            this.gvFornecedoresAssociados.AllowUserToAddRows = false;
            this.gvFornecedoresAssociados.AllowUserToDeleteRows = false;
            this.gvFornecedoresAssociados.BackgroundColor = SystemColors.Window;
            this.gvFornecedoresAssociados.BorderStyle = BorderStyle.Fixed3D;
            this.gvFornecedoresAssociados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvFornecedoresAssociados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvFornecedoresAssociados.Columns.AddRange(new DataGridViewColumn[] {
            this.FFornecedoresAssociadosCodigoMGV,
            this.FFornecedoresAssociadosCodigoArquivoTexto,
            this.FFornecedoresAssociadosObservacao});
            this.gvFornecedoresAssociados.Location = new Point(10, 291);
            this.gvFornecedoresAssociados.Name = "gvFornecedoresAssociados";
            this.gvFornecedoresAssociados.ReadOnly = true;
            this.gvFornecedoresAssociados.RowHeadersVisible = false;
            this.gvFornecedoresAssociados.RowTemplate.Height = 16;
            this.gvFornecedoresAssociados.Size = new Size(846, 263);
            this.gvFornecedoresAssociados.TabIndex = 32;
            // 
            // FFornecedoresAssociadosCodigoMGV
            // 
            this.FFornecedoresAssociadosCodigoMGV.DataPropertyName = "Codigo";
            this.FFornecedoresAssociadosCodigoMGV.HeaderText = "Código MGVXX";
            this.FFornecedoresAssociadosCodigoMGV.Name = "FFornecedoresAssociadosCodigoMGV";
            this.FFornecedoresAssociadosCodigoMGV.ReadOnly = true;
            this.FFornecedoresAssociadosCodigoMGV.Width = 80;
            // 
            // FFornecedoresAssociadosCodigoArquivoTexto
            // 
            this.FFornecedoresAssociadosCodigoArquivoTexto.DataPropertyName = "CodigoArqTxt";
            this.FFornecedoresAssociadosCodigoArquivoTexto.HeaderText = "Código arquivo textoXX";
            this.FFornecedoresAssociadosCodigoArquivoTexto.Name = "FFornecedoresAssociadosCodigoArquivoTexto";
            this.FFornecedoresAssociadosCodigoArquivoTexto.ReadOnly = true;
            this.FFornecedoresAssociadosCodigoArquivoTexto.Width = 120;
            // 
            // FFornecedoresAssociadosObservacao
            // 
            this.FFornecedoresAssociadosObservacao.DataPropertyName = "Observacao";
            this.FFornecedoresAssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FFornecedoresAssociadosObservacao.Name = "FFornecedoresAssociadosObservacao";
            this.FFornecedoresAssociadosObservacao.ReadOnly = true;
            this.FFornecedoresAssociadosObservacao.Width = 425;
            // 
            // lbFornecedoresDisponiveis
            // 
            this.lbFornecedoresDisponiveis.AutoSize = true;
            this.lbFornecedoresDisponiveis.Location = new Point(10, 8);
            this.lbFornecedoresDisponiveis.Name = "lbFornecedoresDisponiveis";
            this.lbFornecedoresDisponiveis.Size = new Size(143, 13);
            this.lbFornecedoresDisponiveis.TabIndex = 31;
            this.lbFornecedoresDisponiveis.Tag = "19029";
            this.lbFornecedoresDisponiveis.Text = "Fornecedores disponíveisXX";
            // 
            // gvFornecedoresDisponiveis
            // 
            this.gvFornecedoresDisponiveis.AllowUserToAddRows = false;
            this.gvFornecedoresDisponiveis.AllowUserToDeleteRows = false;
            this.gvFornecedoresDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvFornecedoresDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvFornecedoresDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvFornecedoresDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvFornecedoresDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FFornecedoresDisponiveisCodigoMGV,
            this.FFornecedoresDisponiveisCodigoArquivoTexto,
            this.FFornecedoresDisponiveisCodigoObservacao});
            this.gvFornecedoresDisponiveis.Location = new Point(10, 24);
            this.gvFornecedoresDisponiveis.Name = "gvFornecedoresDisponiveis";
            this.gvFornecedoresDisponiveis.ReadOnly = true;
            this.gvFornecedoresDisponiveis.RowHeadersVisible = false;
            this.gvFornecedoresDisponiveis.RowTemplate.Height = 16;
            this.gvFornecedoresDisponiveis.Size = new Size(846, 227);
            this.gvFornecedoresDisponiveis.TabIndex = 30;
            // 
            // FFornecedoresDisponiveisCodigoMGV
            // 
            this.FFornecedoresDisponiveisCodigoMGV.DataPropertyName = "Codigo";
            this.FFornecedoresDisponiveisCodigoMGV.HeaderText = "Código MGVXX";
            this.FFornecedoresDisponiveisCodigoMGV.Name = "FFornecedoresDisponiveisCodigoMGV";
            this.FFornecedoresDisponiveisCodigoMGV.ReadOnly = true;
            this.FFornecedoresDisponiveisCodigoMGV.Width = 80;
            // 
            // FFornecedoresDisponiveisCodigoArquivoTexto
            // 
            this.FFornecedoresDisponiveisCodigoArquivoTexto.DataPropertyName = "CodigoArqTxt";
            this.FFornecedoresDisponiveisCodigoArquivoTexto.HeaderText = "Código arquivo textoXX";
            this.FFornecedoresDisponiveisCodigoArquivoTexto.Name = "FFornecedoresDisponiveisCodigoArquivoTexto";
            this.FFornecedoresDisponiveisCodigoArquivoTexto.ReadOnly = true;
            this.FFornecedoresDisponiveisCodigoArquivoTexto.Width = 120;
            // 
            // FFornecedoresDisponiveisCodigoObservacao
            // 
            this.FFornecedoresDisponiveisCodigoObservacao.DataPropertyName = "Observacao";
            this.FFornecedoresDisponiveisCodigoObservacao.HeaderText = "ObservaçãoXX";
            this.FFornecedoresDisponiveisCodigoObservacao.Name = "FFornecedoresDisponiveisCodigoObservacao";
            this.FFornecedoresDisponiveisCodigoObservacao.ReadOnly = true;
            this.FFornecedoresDisponiveisCodigoObservacao.Width = 425;
            // 
            // pSons
            // 
            this.pSons.Controls.Add(this.tcSons);
            this.pSons.Controls.Add(this.lbSonsDisponiveis);
            this.pSons.Controls.Add(this.gvSonsDisponiveis);
            this.pSons.Location = new Point(4, 40);
            this.pSons.Name = "pSons";
            this.pSons.Size = new Size(882, 244);
            this.pSons.TabIndex = 9;
            this.pSons.Tag = "19030";
            this.pSons.Text = "SonsXX";
            this.pSons.UseVisualStyleBackColor = true;
            // 
            // tcSons
            // 
            this.tcSons.Controls.Add(this.pSonsAssociados);
            this.tcSons.Controls.Add(this.pOrdemReproducao);
            this.tcSons.Location = new Point(10, 293);
            this.tcSons.Name = "tcSons";
            this.tcSons.SelectedIndex = 0;
            this.tcSons.Size = new Size(862, 261);
            this.tcSons.TabIndex = 29;
            this.tcSons.Click += new System.EventHandler(this.tcSons_Click);
            // 
            // pSonsAssociados
            // 
            this.pSonsAssociados.Controls.Add(this.gvSonsAssociados);
            this.pSonsAssociados.Location = new Point(4, 22);
            this.pSonsAssociados.Name = "pSonsAssociados";
            this.pSonsAssociados.Padding = new Padding(3);
            this.pSonsAssociados.Size = new Size(854, 235);
            this.pSonsAssociados.TabIndex = 0;
            this.pSonsAssociados.Tag = "19031";
            this.pSonsAssociados.Text = "Sons AssociadosXX";
            this.pSonsAssociados.UseVisualStyleBackColor = true;
            // 
            // gvSonsAssociados
            // 
            this.gvSonsAssociados.AllowUserToAddRows = false;
            this.gvSonsAssociados.AllowUserToDeleteRows = false;
            this.gvSonsAssociados.BackgroundColor = SystemColors.Window;
            this.gvSonsAssociados.BorderStyle = BorderStyle.Fixed3D;
            this.gvSonsAssociados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvSonsAssociados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSonsAssociados.Columns.AddRange(new DataGridViewColumn[] {
            this.FSonsAssociadosCodigo,
            this.FSonsAssociadosObservacao,
            this.FSonsAssociadosTipo,
            this.FSonsAssociadosSlots,
            this.FSonsAssociadosSlotInicial,
            this.FSonsAssociadosSlotFinal});
            this.gvSonsAssociados.Location = new Point(11, 4);
            this.gvSonsAssociados.Name = "gvSonsAssociados";
            this.gvSonsAssociados.ReadOnly = true;
            this.gvSonsAssociados.RowHeadersVisible = false;
            this.gvSonsAssociados.RowTemplate.Height = 16;
            this.gvSonsAssociados.Size = new Size(816, 225);
            this.gvSonsAssociados.TabIndex = 29;
            this.gvSonsAssociados.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvSonsAssociados_DataBindingComplete);
            // 
            // FSonsAssociadosCodigo
            // 
            this.FSonsAssociadosCodigo.DataPropertyName = "CodEntidade";
            this.FSonsAssociadosCodigo.HeaderText = "CódigoXX";
            this.FSonsAssociadosCodigo.Name = "FSonsAssociadosCodigo";
            this.FSonsAssociadosCodigo.ReadOnly = true;
            this.FSonsAssociadosCodigo.Width = 50;
            // 
            // FSonsAssociadosObservacao
            // 
            this.FSonsAssociadosObservacao.DataPropertyName = "Observacao";
            this.FSonsAssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FSonsAssociadosObservacao.Name = "FSonsAssociadosObservacao";
            this.FSonsAssociadosObservacao.ReadOnly = true;
            this.FSonsAssociadosObservacao.Width = 230;
            // 
            // FSonsAssociadosTipo
            // 
            this.FSonsAssociadosTipo.DataPropertyName = "TipoDescricao";
            this.FSonsAssociadosTipo.HeaderText = "TipoXX";
            this.FSonsAssociadosTipo.Name = "FSonsAssociadosTipo";
            this.FSonsAssociadosTipo.ReadOnly = true;
            this.FSonsAssociadosTipo.Width = 170;
            // 
            // FSonsAssociadosSlots
            // 
            this.FSonsAssociadosSlots.DataPropertyName = "Slots";
            this.FSonsAssociadosSlots.HeaderText = "Slots utilizadosXX";
            this.FSonsAssociadosSlots.Name = "FSonsAssociadosSlots";
            this.FSonsAssociadosSlots.ReadOnly = true;
            this.FSonsAssociadosSlots.Width = 105;
            // 
            // FSonsAssociadosSlotInicial
            // 
            this.FSonsAssociadosSlotInicial.DataPropertyName = "SlotInicio";
            this.FSonsAssociadosSlotInicial.HeaderText = "InícioXX";
            this.FSonsAssociadosSlotInicial.Name = "FSonsAssociadosSlotInicial";
            this.FSonsAssociadosSlotInicial.ReadOnly = true;
            this.FSonsAssociadosSlotInicial.Width = 80;
            // 
            // FSonsAssociadosSlotFinal
            // 
            this.FSonsAssociadosSlotFinal.DataPropertyName = "SlotFinal";
            this.FSonsAssociadosSlotFinal.HeaderText = "FimXX";
            this.FSonsAssociadosSlotFinal.Name = "FSonsAssociadosSlotFinal";
            this.FSonsAssociadosSlotFinal.ReadOnly = true;
            this.FSonsAssociadosSlotFinal.Width = 80;
            // 
            // pOrdemReproducao
            // 
            this.pOrdemReproducao.Controls.Add(this.gbOrdemReproducao);
            this.pOrdemReproducao.Controls.Add(this.gvSonsAssociadosOrdemReproducao);
            this.pOrdemReproducao.Location = new Point(4, 22);
            this.pOrdemReproducao.Name = "pOrdemReproducao";
            this.pOrdemReproducao.Padding = new Padding(3);
            this.pOrdemReproducao.Size = new Size(854, 235);
            this.pOrdemReproducao.TabIndex = 1;
            this.pOrdemReproducao.Tag = "19032";
            this.pOrdemReproducao.Text = "Ordem de reproduçãoXX";
            this.pOrdemReproducao.UseVisualStyleBackColor = true;
            // 
            // gbOrdemReproducao
            // 
            this.gbOrdemReproducao.Controls.Add(this.btnOrdemRepAbaixo);
            this.gbOrdemReproducao.Controls.Add(this.btnOrdemRepAcima);
            this.gbOrdemReproducao.Location = new Point(633, 72);
            this.gbOrdemReproducao.Name = "gbOrdemReproducao";
            this.gbOrdemReproducao.Size = new Size(187, 85);
            this.gbOrdemReproducao.TabIndex = 36;
            this.gbOrdemReproducao.TabStop = false;
            this.gbOrdemReproducao.Tag = "19033";
            this.gbOrdemReproducao.Text = "Ordem de ReproduçãoXX";
            // 
            // btnOrdemRepAbaixo
            // 
            this.btnOrdemRepAbaixo.Image = Properties.Resources.icobtordemabaixo;
            this.btnOrdemRepAbaixo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOrdemRepAbaixo.Location = new Point(6, 52);
            this.btnOrdemRepAbaixo.Name = "btnOrdemRepAbaixo";
            this.btnOrdemRepAbaixo.Size = new Size(90, 23);
            this.btnOrdemRepAbaixo.TabIndex = 1;
            this.btnOrdemRepAbaixo.Tag = "19034";
            this.btnOrdemRepAbaixo.Text = "AbaixoXX";
            this.btnOrdemRepAbaixo.UseVisualStyleBackColor = true;
            this.btnOrdemRepAbaixo.Click += new System.EventHandler(this.btnOrdemRepAbaixo_Click);
            // 
            // btnOrdemRepAcima
            // 
            this.btnOrdemRepAcima.Image = Properties.Resources.icobtordemacima;
            this.btnOrdemRepAcima.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOrdemRepAcima.Location = new Point(6, 23);
            this.btnOrdemRepAcima.Name = "btnOrdemRepAcima";
            this.btnOrdemRepAcima.Size = new Size(90, 23);
            this.btnOrdemRepAcima.TabIndex = 0;
            this.btnOrdemRepAcima.Tag = "19035";
            this.btnOrdemRepAcima.Text = "AcimaXX";
            this.btnOrdemRepAcima.UseVisualStyleBackColor = true;
            this.btnOrdemRepAcima.Click += new System.EventHandler(this.btnOrdemRepAcima_Click);
            // 
            // gvSonsAssociadosOrdemReproducao
            // 
            this.gvSonsAssociadosOrdemReproducao.AllowUserToAddRows = false;
            this.gvSonsAssociadosOrdemReproducao.AllowUserToDeleteRows = false;
            this.gvSonsAssociadosOrdemReproducao.BackgroundColor = SystemColors.Window;
            this.gvSonsAssociadosOrdemReproducao.BorderStyle = BorderStyle.Fixed3D;
            this.gvSonsAssociadosOrdemReproducao.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvSonsAssociadosOrdemReproducao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSonsAssociadosOrdemReproducao.Columns.AddRange(new DataGridViewColumn[] {
            this.FSonsAssociadosOrdemCodigo,
            this.FSonsAssociadosOrdemObservacao,
            this.FSonsAssociadosOrdemTipo});
            this.gvSonsAssociadosOrdemReproducao.Dock = DockStyle.Left;
            this.gvSonsAssociadosOrdemReproducao.Location = new Point(3, 3);
            this.gvSonsAssociadosOrdemReproducao.Name = "gvSonsAssociadosOrdemReproducao";
            this.gvSonsAssociadosOrdemReproducao.ReadOnly = true;
            this.gvSonsAssociadosOrdemReproducao.RowHeadersVisible = false;
            this.gvSonsAssociadosOrdemReproducao.RowTemplate.Height = 16;
            this.gvSonsAssociadosOrdemReproducao.Size = new Size(624, 229);
            this.gvSonsAssociadosOrdemReproducao.TabIndex = 35;
            this.gvSonsAssociadosOrdemReproducao.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvSonsAssociadosOrdemReproducao_DataBindingComplete);
            // 
            // FSonsAssociadosOrdemCodigo
            // 
            this.FSonsAssociadosOrdemCodigo.DataPropertyName = "CodEntidade";
            this.FSonsAssociadosOrdemCodigo.HeaderText = "CódigoXX";
            this.FSonsAssociadosOrdemCodigo.Name = "FSonsAssociadosOrdemCodigo";
            this.FSonsAssociadosOrdemCodigo.ReadOnly = true;
            this.FSonsAssociadosOrdemCodigo.Width = 50;
            // 
            // FSonsAssociadosOrdemObservacao
            // 
            this.FSonsAssociadosOrdemObservacao.DataPropertyName = "Observacao";
            this.FSonsAssociadosOrdemObservacao.HeaderText = "ObservaçãoXX";
            this.FSonsAssociadosOrdemObservacao.Name = "FSonsAssociadosOrdemObservacao";
            this.FSonsAssociadosOrdemObservacao.ReadOnly = true;
            this.FSonsAssociadosOrdemObservacao.Width = 235;
            // 
            // FSonsAssociadosOrdemTipo
            // 
            this.FSonsAssociadosOrdemTipo.DataPropertyName = "TipoDescricao";
            this.FSonsAssociadosOrdemTipo.HeaderText = "TipoXX";
            this.FSonsAssociadosOrdemTipo.Name = "FSonsAssociadosOrdemTipo";
            this.FSonsAssociadosOrdemTipo.ReadOnly = true;
            this.FSonsAssociadosOrdemTipo.Width = 170;
            // 
            // lbSonsDisponiveis
            // 
            this.lbSonsDisponiveis.AutoSize = true;
            this.lbSonsDisponiveis.Location = new Point(10, 8);
            this.lbSonsDisponiveis.Name = "lbSonsDisponiveis";
            this.lbSonsDisponiveis.Size = new Size(102, 13);
            this.lbSonsDisponiveis.TabIndex = 26;
            this.lbSonsDisponiveis.Tag = "19036";
            this.lbSonsDisponiveis.Text = "Sons disponíveisXX";
            // 
            // gvSonsDisponiveis
            // 
            this.gvSonsDisponiveis.AllowUserToAddRows = false;
            this.gvSonsDisponiveis.AllowUserToDeleteRows = false;
            this.gvSonsDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvSonsDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvSonsDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvSonsDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSonsDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FSonsDisponiveisCodigo,
            this.FSonsDisponiveisObservacao,
            this.FSonsDisponiveisTipo,
            this.FSonsDisponiveisSlots});
            this.gvSonsDisponiveis.Location = new Point(10, 24);
            this.gvSonsDisponiveis.Name = "gvSonsDisponiveis";
            this.gvSonsDisponiveis.ReadOnly = true;
            this.gvSonsDisponiveis.RowHeadersVisible = false;
            this.gvSonsDisponiveis.RowTemplate.Height = 16;
            this.gvSonsDisponiveis.Size = new Size(847, 244);
            this.gvSonsDisponiveis.TabIndex = 25;
            this.gvSonsDisponiveis.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvSonsDisponiveis_DataBindingComplete);
            // 
            // FSonsDisponiveisCodigo
            // 
            this.FSonsDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FSonsDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FSonsDisponiveisCodigo.Name = "FSonsDisponiveisCodigo";
            this.FSonsDisponiveisCodigo.ReadOnly = true;
            this.FSonsDisponiveisCodigo.Width = 80;
            // 
            // FSonsDisponiveisObservacao
            // 
            this.FSonsDisponiveisObservacao.DataPropertyName = "Observacao";
            this.FSonsDisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FSonsDisponiveisObservacao.Name = "FSonsDisponiveisObservacao";
            this.FSonsDisponiveisObservacao.ReadOnly = true;
            this.FSonsDisponiveisObservacao.Width = 270;
            // 
            // FSonsDisponiveisTipo
            // 
            this.FSonsDisponiveisTipo.DataPropertyName = "TipoDescricao";
            this.FSonsDisponiveisTipo.HeaderText = "TipoXX";
            this.FSonsDisponiveisTipo.Name = "FSonsDisponiveisTipo";
            this.FSonsDisponiveisTipo.ReadOnly = true;
            this.FSonsDisponiveisTipo.Width = 170;
            // 
            // FSonsDisponiveisSlots
            // 
            this.FSonsDisponiveisSlots.DataPropertyName = "Slots";
            this.FSonsDisponiveisSlots.HeaderText = "Slots utilizadosXX";
            this.FSonsDisponiveisSlots.Name = "FSonsDisponiveisSlots";
            this.FSonsDisponiveisSlots.ReadOnly = true;
            // 
            // pImagens
            // 
            this.pImagens.Controls.Add(this.lbImagensAssociadas);
            this.pImagens.Controls.Add(this.gvImagensAssociadas);
            this.pImagens.Controls.Add(this.lbImagensDisponiveis);
            this.pImagens.Controls.Add(this.gvImagensDisponiveis);
            this.pImagens.Location = new Point(4, 40);
            this.pImagens.Name = "pImagens";
            this.pImagens.Size = new Size(882, 244);
            this.pImagens.TabIndex = 2;
            this.pImagens.Tag = "19037";
            this.pImagens.Text = "ImagensXX";
            this.pImagens.UseVisualStyleBackColor = true;
            // 
            // lbImagensAssociadas
            // 
            this.lbImagensAssociadas.AutoSize = true;
            this.lbImagensAssociadas.Location = new Point(10, 276);
            this.lbImagensAssociadas.Name = "lbImagensAssociadas";
            this.lbImagensAssociadas.Size = new Size(117, 13);
            this.lbImagensAssociadas.TabIndex = 23;
            this.lbImagensAssociadas.Tag = "19038";
            this.lbImagensAssociadas.Text = "Imagens associadasXX";
            // 
            // gvImagensAssociadas
            // 
            this.gvImagensAssociadas.AllowUserToAddRows = false;
            this.gvImagensAssociadas.AllowUserToDeleteRows = false;
            this.gvImagensAssociadas.BackgroundColor = SystemColors.Window;
            this.gvImagensAssociadas.BorderStyle = BorderStyle.Fixed3D;
            this.gvImagensAssociadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvImagensAssociadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvImagensAssociadas.Columns.AddRange(new DataGridViewColumn[] {
            this.FImagensAssociadasCodigo,
            this.FImagensAssociadasNome,
            this.FImagensAssociadasObservacao,
            this.FImagensAssociadasPosicionamento});
            this.gvImagensAssociadas.Location = new Point(10, 292);
            this.gvImagensAssociadas.Name = "gvImagensAssociadas";
            this.gvImagensAssociadas.ReadOnly = true;
            this.gvImagensAssociadas.RowHeadersVisible = false;
            this.gvImagensAssociadas.RowTemplate.Height = 16;
            this.gvImagensAssociadas.Size = new Size(846, 262);
            this.gvImagensAssociadas.TabIndex = 22;
            this.gvImagensAssociadas.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvImagensAssociadas_DataBindingComplete);
            // 
            // FImagensAssociadasCodigo
            // 
            this.FImagensAssociadasCodigo.DataPropertyName = "Codigo";
            this.FImagensAssociadasCodigo.HeaderText = "CódigoXX";
            this.FImagensAssociadasCodigo.Name = "FImagensAssociadasCodigo";
            this.FImagensAssociadasCodigo.ReadOnly = true;
            this.FImagensAssociadasCodigo.Width = 80;
            // 
            // FImagensAssociadasNome
            // 
            this.FImagensAssociadasNome.DataPropertyName = "Nome";
            this.FImagensAssociadasNome.HeaderText = "NomeXX";
            this.FImagensAssociadasNome.Name = "FImagensAssociadasNome";
            this.FImagensAssociadasNome.ReadOnly = true;
            this.FImagensAssociadasNome.Width = 130;
            // 
            // FImagensAssociadasObservacao
            // 
            this.FImagensAssociadasObservacao.DataPropertyName = "Observacao";
            this.FImagensAssociadasObservacao.HeaderText = "ObservaçãoXX";
            this.FImagensAssociadasObservacao.Name = "FImagensAssociadasObservacao";
            this.FImagensAssociadasObservacao.ReadOnly = true;
            this.FImagensAssociadasObservacao.Width = 265;
            // 
            // FImagensAssociadasPosicionamento
            // 
            this.FImagensAssociadasPosicionamento.DataPropertyName = "PosicionamentoDescricao";
            this.FImagensAssociadasPosicionamento.HeaderText = "PosicionamentoXX";
            this.FImagensAssociadasPosicionamento.Name = "FImagensAssociadasPosicionamento";
            this.FImagensAssociadasPosicionamento.ReadOnly = true;
            this.FImagensAssociadasPosicionamento.Width = 150;
            // 
            // lbImagensDisponiveis
            // 
            this.lbImagensDisponiveis.AutoSize = true;
            this.lbImagensDisponiveis.Location = new Point(10, 8);
            this.lbImagensDisponiveis.Name = "lbImagensDisponiveis";
            this.lbImagensDisponiveis.Size = new Size(118, 13);
            this.lbImagensDisponiveis.TabIndex = 21;
            this.lbImagensDisponiveis.Tag = "19039";
            this.lbImagensDisponiveis.Text = "Imagens disponíveisXX";
            // 
            // gvImagensDisponiveis
            // 
            this.gvImagensDisponiveis.AllowUserToAddRows = false;
            this.gvImagensDisponiveis.AllowUserToDeleteRows = false;
            this.gvImagensDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvImagensDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvImagensDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvImagensDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvImagensDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FImagensDisponiveisCodigo,
            this.FImagensDisponiveisNome,
            this.FImagensDisponiveisObservacao,
            this.FImagensDisponiveisCodigoPosicionamento});
            this.gvImagensDisponiveis.Location = new Point(10, 24);
            this.gvImagensDisponiveis.Name = "gvImagensDisponiveis";
            this.gvImagensDisponiveis.ReadOnly = true;
            this.gvImagensDisponiveis.RowHeadersVisible = false;
            this.gvImagensDisponiveis.RowTemplate.Height = 16;
            this.gvImagensDisponiveis.Size = new Size(846, 227);
            this.gvImagensDisponiveis.TabIndex = 20;
            this.gvImagensDisponiveis.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvImagensDisponiveis_DataBindingComplete);
            // 
            // FImagensDisponiveisCodigo
            // 
            this.FImagensDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FImagensDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FImagensDisponiveisCodigo.Name = "FImagensDisponiveisCodigo";
            this.FImagensDisponiveisCodigo.ReadOnly = true;
            this.FImagensDisponiveisCodigo.Width = 80;
            // 
            // FImagensDisponiveisNome
            // 
            this.FImagensDisponiveisNome.DataPropertyName = "Nome";
            this.FImagensDisponiveisNome.HeaderText = "NomeXX";
            this.FImagensDisponiveisNome.Name = "FImagensDisponiveisNome";
            this.FImagensDisponiveisNome.ReadOnly = true;
            this.FImagensDisponiveisNome.Width = 130;
            // 
            // FImagensDisponiveisObservacao
            // 
            this.FImagensDisponiveisObservacao.DataPropertyName = "Observacao";
            this.FImagensDisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FImagensDisponiveisObservacao.Name = "FImagensDisponiveisObservacao";
            this.FImagensDisponiveisObservacao.ReadOnly = true;
            this.FImagensDisponiveisObservacao.Width = 265;
            // 
            // FImagensDisponiveisCodigoPosicionamento
            // 
            this.FImagensDisponiveisCodigoPosicionamento.DataPropertyName = "PosicionamentoDescricao";
            this.FImagensDisponiveisCodigoPosicionamento.HeaderText = "PosicionamentoXX";
            this.FImagensDisponiveisCodigoPosicionamento.Name = "FImagensDisponiveisCodigoPosicionamento";
            this.FImagensDisponiveisCodigoPosicionamento.ReadOnly = true;
            this.FImagensDisponiveisCodigoPosicionamento.Width = 150;
            // 
            // pInformacoesNutricionais
            // 
            this.pInformacoesNutricionais.Controls.Add(this.lbInformacoesNutricionaisAssociadas);
            this.pInformacoesNutricionais.Controls.Add(this.gvInformacoesNutricionaisAssociadas);
            this.pInformacoesNutricionais.Controls.Add(this.lbInformacoesNutricionaisDisponiveis);
            this.pInformacoesNutricionais.Controls.Add(this.gvInformacoesNutricionaisDisponiveis);
            this.pInformacoesNutricionais.Location = new Point(4, 40);
            this.pInformacoesNutricionais.Name = "pInformacoesNutricionais";
            this.pInformacoesNutricionais.Size = new Size(882, 244);
            this.pInformacoesNutricionais.TabIndex = 3;
            this.pInformacoesNutricionais.Tag = "19040";
            this.pInformacoesNutricionais.Text = "Informações NutricionaisXX";
            this.pInformacoesNutricionais.UseVisualStyleBackColor = true;
            // 
            // lbInformacoesNutricionaisAssociadas
            // 
            this.lbInformacoesNutricionaisAssociadas.AutoSize = true;
            this.lbInformacoesNutricionaisAssociadas.Location = new Point(10, 275);
            this.lbInformacoesNutricionaisAssociadas.Name = "lbInformacoesNutricionaisAssociadas";
            this.lbInformacoesNutricionaisAssociadas.Size = new Size(191, 13);
            this.lbInformacoesNutricionaisAssociadas.TabIndex = 13;
            this.lbInformacoesNutricionaisAssociadas.Tag = "19041";
            this.lbInformacoesNutricionaisAssociadas.Text = "Informações nutricionais associadasXX";
            // 
            // gvInformacoesNutricionaisAssociadas
            // 
            this.gvInformacoesNutricionaisAssociadas.AllowUserToAddRows = false;
            this.gvInformacoesNutricionaisAssociadas.AllowUserToDeleteRows = false;
            this.gvInformacoesNutricionaisAssociadas.BackgroundColor = SystemColors.Window;
            this.gvInformacoesNutricionaisAssociadas.BorderStyle = BorderStyle.Fixed3D;
            this.gvInformacoesNutricionaisAssociadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvInformacoesNutricionaisAssociadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvInformacoesNutricionaisAssociadas.Columns.AddRange(new DataGridViewColumn[] {
            this.FInformacoesNutricionaisAssociadasCodigo,
            this.FInformacoesNutricionaisAssociadasObservacao});
            this.gvInformacoesNutricionaisAssociadas.Location = new Point(10, 291);
            this.gvInformacoesNutricionaisAssociadas.Name = "gvInformacoesNutricionaisAssociadas";
            this.gvInformacoesNutricionaisAssociadas.ReadOnly = true;
            this.gvInformacoesNutricionaisAssociadas.RowHeadersVisible = false;
            this.gvInformacoesNutricionaisAssociadas.RowTemplate.Height = 16;
            this.gvInformacoesNutricionaisAssociadas.Size = new Size(846, 263);
            this.gvInformacoesNutricionaisAssociadas.TabIndex = 12;
            // 
            // FInformacoesNutricionaisAssociadasCodigo
            // 
            this.FInformacoesNutricionaisAssociadasCodigo.DataPropertyName = "Codigo";
            this.FInformacoesNutricionaisAssociadasCodigo.HeaderText = "CódigoXX";
            this.FInformacoesNutricionaisAssociadasCodigo.Name = "FInformacoesNutricionaisAssociadasCodigo";
            this.FInformacoesNutricionaisAssociadasCodigo.ReadOnly = true;
            this.FInformacoesNutricionaisAssociadasCodigo.Width = 80;
            // 
            // FInformacoesNutricionaisAssociadasObservacao
            // 
            this.FInformacoesNutricionaisAssociadasObservacao.DataPropertyName = "Observacao";
            this.FInformacoesNutricionaisAssociadasObservacao.HeaderText = "ObservaçãoXX";
            this.FInformacoesNutricionaisAssociadasObservacao.Name = "FInformacoesNutricionaisAssociadasObservacao";
            this.FInformacoesNutricionaisAssociadasObservacao.ReadOnly = true;
            this.FInformacoesNutricionaisAssociadasObservacao.Width = 545;
            // 
            // lbInformacoesNutricionaisDisponiveis
            // 
            this.lbInformacoesNutricionaisDisponiveis.AutoSize = true;
            this.lbInformacoesNutricionaisDisponiveis.Location = new Point(10, 8);
            this.lbInformacoesNutricionaisDisponiveis.Name = "lbInformacoesNutricionaisDisponiveis";
            this.lbInformacoesNutricionaisDisponiveis.Size = new Size(192, 13);
            this.lbInformacoesNutricionaisDisponiveis.TabIndex = 11;
            this.lbInformacoesNutricionaisDisponiveis.Tag = "19042";
            this.lbInformacoesNutricionaisDisponiveis.Text = "Informações nutricionais disponíveisXX";
            // 
            // gvInformacoesNutricionaisDisponiveis
            // 
            this.gvInformacoesNutricionaisDisponiveis.AllowUserToAddRows = false;
            this.gvInformacoesNutricionaisDisponiveis.AllowUserToDeleteRows = false;
            this.gvInformacoesNutricionaisDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvInformacoesNutricionaisDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvInformacoesNutricionaisDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvInformacoesNutricionaisDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvInformacoesNutricionaisDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FInformacoesNutricionaisDisponiveisCodigo,
            this.FInformacoesNutricionaisDisponiveisObservacao});
            this.gvInformacoesNutricionaisDisponiveis.Location = new Point(10, 24);
            this.gvInformacoesNutricionaisDisponiveis.Name = "gvInformacoesNutricionaisDisponiveis";
            this.gvInformacoesNutricionaisDisponiveis.ReadOnly = true;
            this.gvInformacoesNutricionaisDisponiveis.RowHeadersVisible = false;
            this.gvInformacoesNutricionaisDisponiveis.RowTemplate.Height = 16;
            this.gvInformacoesNutricionaisDisponiveis.Size = new Size(846, 227);
            this.gvInformacoesNutricionaisDisponiveis.TabIndex = 10;
            // 
            // FInformacoesNutricionaisDisponiveisCodigo
            // 
            this.FInformacoesNutricionaisDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FInformacoesNutricionaisDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FInformacoesNutricionaisDisponiveisCodigo.Name = "FInformacoesNutricionaisDisponiveisCodigo";
            this.FInformacoesNutricionaisDisponiveisCodigo.ReadOnly = true;
            this.FInformacoesNutricionaisDisponiveisCodigo.Width = 80;
            // 
            // FInformacoesNutricionaisDisponiveisObservacao
            // 
            this.FInformacoesNutricionaisDisponiveisObservacao.DataPropertyName = "Observacao";
            this.FInformacoesNutricionaisDisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FInformacoesNutricionaisDisponiveisObservacao.Name = "FInformacoesNutricionaisDisponiveisObservacao";
            this.FInformacoesNutricionaisDisponiveisObservacao.ReadOnly = true;
            this.FInformacoesNutricionaisDisponiveisObservacao.Width = 545;
            // 
            // pInformacoesExtras
            // 
            this.pInformacoesExtras.Controls.Add(this.lbInformacoesExtrasAssociadas);
            this.pInformacoesExtras.Controls.Add(this.gvInformacoesExtrasAssociadas);
            this.pInformacoesExtras.Controls.Add(this.lbInformacoesExtrasDisponiveis);
            this.pInformacoesExtras.Controls.Add(this.gvInformacoesExtrasDisponiveis);
            this.pInformacoesExtras.Location = new Point(4, 40);
            this.pInformacoesExtras.Name = "pInformacoesExtras";
            this.pInformacoesExtras.Padding = new Padding(3);
            this.pInformacoesExtras.Size = new Size(882, 244);
            this.pInformacoesExtras.TabIndex = 1;
            this.pInformacoesExtras.Tag = "19043";
            this.pInformacoesExtras.Text = "Informações ExtrasXX";
            this.pInformacoesExtras.UseVisualStyleBackColor = true;
            // 
            // lbInformacoesExtrasAssociadas
            // 
            this.lbInformacoesExtrasAssociadas.AutoSize = true;
            this.lbInformacoesExtrasAssociadas.Location = new Point(10, 279);
            this.lbInformacoesExtrasAssociadas.Name = "lbInformacoesExtrasAssociadas";
            this.lbInformacoesExtrasAssociadas.Size = new Size(166, 13);
            this.lbInformacoesExtrasAssociadas.TabIndex = 8;
            this.lbInformacoesExtrasAssociadas.Tag = "19044";
            this.lbInformacoesExtrasAssociadas.Text = "Informações extras associadasXX";
            // 
            // gvInformacoesExtrasAssociadas
            // 
            this.gvInformacoesExtrasAssociadas.AllowUserToAddRows = false;
            this.gvInformacoesExtrasAssociadas.AllowUserToDeleteRows = false;
            this.gvInformacoesExtrasAssociadas.BackgroundColor = SystemColors.Window;
            this.gvInformacoesExtrasAssociadas.BorderStyle = BorderStyle.Fixed3D;
            this.gvInformacoesExtrasAssociadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvInformacoesExtrasAssociadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvInformacoesExtrasAssociadas.Columns.AddRange(new DataGridViewColumn[] {
            this.FInformacoesExtrasAssociadasCodigo,
            this.FInformacoesExtrasAssociadasObservacao});
            this.gvInformacoesExtrasAssociadas.Location = new Point(10, 295);
            this.gvInformacoesExtrasAssociadas.Name = "gvInformacoesExtrasAssociadas";
            this.gvInformacoesExtrasAssociadas.ReadOnly = true;
            this.gvInformacoesExtrasAssociadas.RowHeadersVisible = false;
            this.gvInformacoesExtrasAssociadas.RowTemplate.Height = 16;
            this.gvInformacoesExtrasAssociadas.Size = new Size(846, 259);
            this.gvInformacoesExtrasAssociadas.TabIndex = 7;
            // 
            // FInformacoesExtrasAssociadasCodigo
            // 
            this.FInformacoesExtrasAssociadasCodigo.DataPropertyName = "Codigo";
            this.FInformacoesExtrasAssociadasCodigo.HeaderText = "CódigoXX";
            this.FInformacoesExtrasAssociadasCodigo.Name = "FInformacoesExtrasAssociadasCodigo";
            this.FInformacoesExtrasAssociadasCodigo.ReadOnly = true;
            this.FInformacoesExtrasAssociadasCodigo.Width = 80;
            // 
            // FInformacoesExtrasAssociadasObservacao
            // 
            this.FInformacoesExtrasAssociadasObservacao.DataPropertyName = "Observacao";
            this.FInformacoesExtrasAssociadasObservacao.HeaderText = "ObservaçãoXX";
            this.FInformacoesExtrasAssociadasObservacao.Name = "FInformacoesExtrasAssociadasObservacao";
            this.FInformacoesExtrasAssociadasObservacao.ReadOnly = true;
            this.FInformacoesExtrasAssociadasObservacao.Width = 545;
            // 
            // lbInformacoesExtrasDisponiveis
            // 
            this.lbInformacoesExtrasDisponiveis.AutoSize = true;
            this.lbInformacoesExtrasDisponiveis.Location = new Point(10, 8);
            this.lbInformacoesExtrasDisponiveis.Name = "lbInformacoesExtrasDisponiveis";
            this.lbInformacoesExtrasDisponiveis.Size = new Size(167, 13);
            this.lbInformacoesExtrasDisponiveis.TabIndex = 6;
            this.lbInformacoesExtrasDisponiveis.Tag = "19045";
            this.lbInformacoesExtrasDisponiveis.Text = "Informações extras disponíveisXX";
            // 
            // gvInformacoesExtrasDisponiveis
            // 
            this.gvInformacoesExtrasDisponiveis.AllowUserToAddRows = false;
            this.gvInformacoesExtrasDisponiveis.AllowUserToDeleteRows = false;
            this.gvInformacoesExtrasDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvInformacoesExtrasDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvInformacoesExtrasDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvInformacoesExtrasDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvInformacoesExtrasDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FInformacoesExtrasDisponiveisCodigo,
            this.FInformacoesExtrasDisponiveisObservacao});
            this.gvInformacoesExtrasDisponiveis.Location = new Point(10, 24);
            this.gvInformacoesExtrasDisponiveis.Name = "gvInformacoesExtrasDisponiveis";
            this.gvInformacoesExtrasDisponiveis.ReadOnly = true;
            this.gvInformacoesExtrasDisponiveis.RowHeadersVisible = false;
            this.gvInformacoesExtrasDisponiveis.RowTemplate.Height = 16;
            this.gvInformacoesExtrasDisponiveis.Size = new Size(846, 227);
            this.gvInformacoesExtrasDisponiveis.TabIndex = 5;
            // 
            // FInformacoesExtrasDisponiveisCodigo
            // 
            this.FInformacoesExtrasDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FInformacoesExtrasDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FInformacoesExtrasDisponiveisCodigo.Name = "FInformacoesExtrasDisponiveisCodigo";
            this.FInformacoesExtrasDisponiveisCodigo.ReadOnly = true;
            this.FInformacoesExtrasDisponiveisCodigo.Width = 80;
            // 
            // FInformacoesExtrasDisponiveisObservacao
            // 
            this.FInformacoesExtrasDisponiveisObservacao.DataPropertyName = "Observacao";
            this.FInformacoesExtrasDisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FInformacoesExtrasDisponiveisObservacao.Name = "FInformacoesExtrasDisponiveisObservacao";
            this.FInformacoesExtrasDisponiveisObservacao.ReadOnly = true;
            this.FInformacoesExtrasDisponiveisObservacao.Width = 545;
            // 
            // pItens
            // 
            this.pItens.Controls.Add(this.tbAtivaInativaItens);
            this.pItens.Controls.Add(this.groupBox1);
            this.pItens.Controls.Add(this.lbDepartamentos);
            this.pItens.Controls.Add(this.lbItensDisponiveis);
            this.pItens.Controls.Add(this.gvDepartamentos);
            this.pItens.Controls.Add(this.gvItensDisponiveis);
            this.pItens.Location = new Point(4, 40);
            this.pItens.Name = "pItens";
            this.pItens.Padding = new Padding(3);
            this.pItens.Size = new Size(882, 589);
            this.pItens.TabIndex = 0;
            this.pItens.Tag = "19046";
            this.pItens.Text = "ItensXX";
            this.pItens.UseVisualStyleBackColor = true;
            // 
            // tbAtivaInativaItens
            // 
            this.tbAtivaInativaItens.Controls.Add(this.tbAtivaItens);
            this.tbAtivaInativaItens.Controls.Add(this.tbInativaItens);
            this.tbAtivaInativaItens.Location = new Point(14, 284);
            this.tbAtivaInativaItens.Name = "tbAtivaInativaItens";
            this.tbAtivaInativaItens.SelectedIndex = 0;
            this.tbAtivaInativaItens.Size = new Size(846, 298);
            this.tbAtivaInativaItens.TabIndex = 9;
            // 
            // tbAtivaItens
            // 
            this.tbAtivaItens.Controls.Add(this.gvItensAssociados);
            this.tbAtivaItens.Controls.Add(this.btDesativarItem);
            this.tbAtivaItens.Location = new Point(4, 22);
            this.tbAtivaItens.Name = "tbAtivaItens";
            this.tbAtivaItens.Padding = new Padding(3);
            this.tbAtivaItens.Size = new Size(838, 272);
            this.tbAtivaItens.TabIndex = 0;
            this.tbAtivaItens.Tag = "19048";
            this.tbAtivaItens.Text = "Itens Ativo(s) na balança XX";
            this.tbAtivaItens.UseVisualStyleBackColor = true;
            // 
            // gvItensAssociados
            // 
            this.gvItensAssociados.AllowUserToAddRows = false;
            this.gvItensAssociados.AllowUserToDeleteRows = false;
            this.gvItensAssociados.BackgroundColor = SystemColors.Window;
            this.gvItensAssociados.BorderStyle = BorderStyle.Fixed3D;
            this.gvItensAssociados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvItensAssociados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvItensAssociados.Columns.AddRange(new DataGridViewColumn[] {
            this.FItensAssociadosCodigo,
            this.FItensAssociadosDescricao,
            this.FItensAssociadosDepartamento,
            this.FItensAssociadosUltimaAlteracao});
            this.gvItensAssociados.Location = new Point(11, 5);
            this.gvItensAssociados.Name = "gvItensAssociados";
            this.gvItensAssociados.ReadOnly = true;
            this.gvItensAssociados.RowHeadersVisible = false;
            this.gvItensAssociados.RowTemplate.Height = 16;
            this.gvItensAssociados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvItensAssociados.Size = new Size(820, 227);
            this.gvItensAssociados.TabIndex = 2;
            this.gvItensAssociados.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvItensAssociados_DataBindingComplete);
            // 
            // FItensAssociadosCodigo
            // 
            this.FItensAssociadosCodigo.DataPropertyName = "Codigo";
            this.FItensAssociadosCodigo.HeaderText = "CódigoXX";
            this.FItensAssociadosCodigo.Name = "FItensAssociadosCodigo";
            this.FItensAssociadosCodigo.ReadOnly = true;
            this.FItensAssociadosCodigo.Width = 80;
            // 
            // FItensAssociadosDescricao
            // 
            this.FItensAssociadosDescricao.DataPropertyName = "Descricao";
            this.FItensAssociadosDescricao.HeaderText = "DescriçãoXX";
            this.FItensAssociadosDescricao.Name = "FItensAssociadosDescricao";
            this.FItensAssociadosDescricao.ReadOnly = true;
            this.FItensAssociadosDescricao.Width = 265;
            // 
            // FItensAssociadosDepartamento
            // 
            this.FItensAssociadosDepartamento.DataPropertyName = "Departamento";
            this.FItensAssociadosDepartamento.HeaderText = "DepartamentoXX";
            this.FItensAssociadosDepartamento.Name = "FItensAssociadosDepartamento";
            this.FItensAssociadosDepartamento.ReadOnly = true;
            this.FItensAssociadosDepartamento.Width = 130;
            // 
            // FItensAssociadosUltimaAlteracao
            // 
            this.FItensAssociadosUltimaAlteracao.DataPropertyName = "Data";
            dataGridViewCellStyle7.Format = "dd/MM/yyyy - HH:mm";
            this.FItensAssociadosUltimaAlteracao.DefaultCellStyle = dataGridViewCellStyle7;
            this.FItensAssociadosUltimaAlteracao.HeaderText = "Última AlteraçãoXX";
            this.FItensAssociadosUltimaAlteracao.Name = "FItensAssociadosUltimaAlteracao";
            this.FItensAssociadosUltimaAlteracao.ReadOnly = true;
            this.FItensAssociadosUltimaAlteracao.Width = 150;
            // 
            // btDesativarItem
            // 
            this.btDesativarItem.Image = Properties.Resources.control_power;
            this.btDesativarItem.Location = new Point(701, 237);
            this.btDesativarItem.Name = "btDesativarItem";
            this.btDesativarItem.Size = new Size(131, 30);
            this.btDesativarItem.TabIndex = 6;
            this.btDesativarItem.Tag = "116747";
            this.btDesativarItem.Text = "Desativar ItemXX";
            this.btDesativarItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDesativarItem.UseVisualStyleBackColor = true;
            this.btDesativarItem.Click += new System.EventHandler(this.btDesativarItem_Click);
            // 
            // tbInativaItens
            // 
            this.tbInativaItens.Controls.Add(this.gvItensInativos);
            this.tbInativaItens.Controls.Add(this.btAtivarItem);
            this.tbInativaItens.Location = new Point(4, 22);
            this.tbInativaItens.Name = "tbInativaItens";
            this.tbInativaItens.Padding = new Padding(3);
            this.tbInativaItens.Size = new Size(838, 272);
            this.tbInativaItens.TabIndex = 1;
            this.tbInativaItens.Tag = "116746";
            this.tbInativaItens.Text = "Itens Inativos na Balaça XX";
            this.tbInativaItens.UseVisualStyleBackColor = true;
            // 
            // gvItensInativos
            // 
            this.gvItensInativos.AllowUserToAddRows = false;
            this.gvItensInativos.AllowUserToDeleteRows = false;
            this.gvItensInativos.BackgroundColor = SystemColors.Window;
            this.gvItensInativos.BorderStyle = BorderStyle.Fixed3D;
            this.gvItensInativos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Control;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.gvItensInativos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvItensInativos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvItensInativos.Columns.AddRange(new DataGridViewColumn[] {
            this.FItensAssociadosInativoCodigo,
            this.FItensAssociadosInativoDescricao,
            this.FItensAssociadosInativoDepartamento,
            this.FItensAssociadosIntativoUltimaAlteracao});
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Window;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
            this.gvItensInativos.DefaultCellStyle = dataGridViewCellStyle9;
            this.gvItensInativos.Location = new Point(11, 5);
            this.gvItensInativos.Name = "gvItensInativos";
            this.gvItensInativos.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.gvItensInativos.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.gvItensInativos.RowHeadersVisible = false;
            this.gvItensInativos.RowTemplate.Height = 16;
            this.gvItensInativos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvItensInativos.Size = new Size(820, 227);
            this.gvItensInativos.TabIndex = 8;
            this.gvItensInativos.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvItensAssociadosDesativados_DataBindingComplete);
            // 
            // FItensAssociadosInativoCodigo
            // 
            this.FItensAssociadosInativoCodigo.DataPropertyName = "Codigo";
            this.FItensAssociadosInativoCodigo.HeaderText = "CódigoXX";
            this.FItensAssociadosInativoCodigo.Name = "FItensAssociadosInativoCodigo";
            this.FItensAssociadosInativoCodigo.ReadOnly = true;
            this.FItensAssociadosInativoCodigo.Width = 80;
            // 
            // FItensAssociadosInativoDescricao
            // 
            this.FItensAssociadosInativoDescricao.DataPropertyName = "Descricao";
            this.FItensAssociadosInativoDescricao.HeaderText = "DescriçãoXX";
            this.FItensAssociadosInativoDescricao.Name = "FItensAssociadosInativoDescricao";
            this.FItensAssociadosInativoDescricao.ReadOnly = true;
            this.FItensAssociadosInativoDescricao.Width = 265;
            // 
            // FItensAssociadosInativoDepartamento
            // 
            this.FItensAssociadosInativoDepartamento.DataPropertyName = "Departamento";
            this.FItensAssociadosInativoDepartamento.HeaderText = "DepartamentoXX";
            this.FItensAssociadosInativoDepartamento.Name = "FItensAssociadosInativoDepartamento";
            this.FItensAssociadosInativoDepartamento.ReadOnly = true;
            this.FItensAssociadosInativoDepartamento.Width = 130;
            // 
            // FItensAssociadosIntativoUltimaAlteracao
            // 
            this.FItensAssociadosIntativoUltimaAlteracao.DataPropertyName = "Data";
            dataGridViewCellStyle11.Format = "dd/MM/yyyy - HH:mm";
            this.FItensAssociadosIntativoUltimaAlteracao.DefaultCellStyle = dataGridViewCellStyle11;
            this.FItensAssociadosIntativoUltimaAlteracao.HeaderText = "Última AlteraçãoXX";
            this.FItensAssociadosIntativoUltimaAlteracao.Name = "FItensAssociadosIntativoUltimaAlteracao";
            this.FItensAssociadosIntativoUltimaAlteracao.ReadOnly = true;
            this.FItensAssociadosIntativoUltimaAlteracao.Width = 150;
            // 
            // btAtivarItem
            // 
            this.btAtivarItem.Image = Properties.Resources.control_power_blue;
            this.btAtivarItem.Location = new Point(701, 237);
            this.btAtivarItem.Name = "btAtivarItem";
            this.btAtivarItem.Size = new Size(131, 30);
            this.btAtivarItem.TabIndex = 7;
            this.btAtivarItem.Tag = "116748";
            this.btAtivarItem.Text = "Ativar ItemXX";
            this.btAtivarItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAtivarItem.UseMnemonic = false;
            this.btAtivarItem.UseVisualStyleBackColor = true;
            this.btAtivarItem.Click += new System.EventHandler(this.btAtivarItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFiltarItem);
            this.groupBox1.Controls.Add(this.gbOpcaoItem);
            this.groupBox1.Controls.Add(this.txtFiltroItem);
            this.groupBox1.Controls.Add(this.lblFiltroItens);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbDeptoItem);
            this.groupBox1.Location = new Point(15, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(845, 59);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "106023";
            this.groupBox1.Text = "Filtro:XX";
            // 
            // btnFiltarItem
            // 
            this.btnFiltarItem.Image = Properties.Resources.refresh_16x16;
            this.btnFiltarItem.Location = new Point(765, 27);
            this.btnFiltarItem.Name = "btnFiltarItem";
            this.btnFiltarItem.Size = new Size(75, 23);
            this.btnFiltarItem.TabIndex = 5;
            this.btnFiltarItem.Tag = "106029";
            this.btnFiltarItem.Text = "FiltrarXX";
            this.btnFiltarItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnFiltarItem.UseVisualStyleBackColor = true;
            this.btnFiltarItem.Click += new System.EventHandler(this.btnFiltarItem_Click);
            // 
            // gbOpcaoItem
            // 
            this.gbOpcaoItem.Controls.Add(this.rbItensNaoAssociados);
            this.gbOpcaoItem.Controls.Add(this.rbTodosItens);
            this.gbOpcaoItem.Location = new Point(446, 14);
            this.gbOpcaoItem.Name = "gbOpcaoItem";
            this.gbOpcaoItem.Size = new Size(301, 39);
            this.gbOpcaoItem.TabIndex = 4;
            this.gbOpcaoItem.TabStop = false;
            this.gbOpcaoItem.Tag = "106026";
            this.gbOpcaoItem.Text = "Exibir:XX";
            // 
            // rbItensNaoAssociados
            // 
            this.rbItensNaoAssociados.AutoSize = true;
            this.rbItensNaoAssociados.Location = new Point(136, 19);
            this.rbItensNaoAssociados.Name = "rbItensNaoAssociados";
            this.rbItensNaoAssociados.Size = new Size(139, 17);
            this.rbItensNaoAssociados.TabIndex = 1;
            this.rbItensNaoAssociados.TabStop = true;
            this.rbItensNaoAssociados.Tag = "106028";
            this.rbItensNaoAssociados.Text = "Itens não associadosXX";
            this.rbItensNaoAssociados.UseVisualStyleBackColor = true;
            // 
            // rbTodosItens
            // 
            this.rbTodosItens.AutoSize = true;
            this.rbTodosItens.Location = new Point(9, 19);
            this.rbTodosItens.Name = "rbTodosItens";
            this.rbTodosItens.Size = new Size(108, 17);
            this.rbTodosItens.TabIndex = 0;
            this.rbTodosItens.TabStop = true;
            this.rbTodosItens.Tag = "106027";
            this.rbTodosItens.Text = "Todos os itensXX";
            this.rbTodosItens.UseVisualStyleBackColor = true;
            // 
            // txtFiltroItem
            // 
            this.txtFiltroItem.Location = new Point(251, 30);
            this.txtFiltroItem.Name = "txtFiltroItem";
            this.txtFiltroItem.Size = new Size(170, 20);
            this.txtFiltroItem.TabIndex = 3;
            // 
            // lblFiltroItens
            // 
            this.lblFiltroItens.AutoSize = true;
            this.lblFiltroItens.Location = new Point(248, 13);
            this.lblFiltroItens.Name = "lblFiltroItens";
            this.lblFiltroItens.Size = new Size(130, 13);
            this.lblFiltroItens.TabIndex = 2;
            this.lblFiltroItens.Tag = "106025";
            this.lblFiltroItens.Text = "Itens contendo o texto:XX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 13);
            this.label1.TabIndex = 1;
            this.label1.Tag = "106024";
            this.label1.Text = "Departamento:XX";
            // 
            // cbDeptoItem
            // 
            this.cbDeptoItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDeptoItem.FormattingEnabled = true;
            this.cbDeptoItem.Location = new Point(6, 29);
            this.cbDeptoItem.Name = "cbDeptoItem";
            this.cbDeptoItem.Size = new Size(217, 21);
            this.cbDeptoItem.TabIndex = 0;
            // 
            // lbDepartamentos
            // 
            this.lbDepartamentos.AutoSize = true;
            this.lbDepartamentos.Location = new Point(18, 62);
            this.lbDepartamentos.Name = "lbDepartamentos";
            this.lbDepartamentos.Size = new Size(93, 13);
            this.lbDepartamentos.TabIndex = 7;
            this.lbDepartamentos.Tag = "19047";
            this.lbDepartamentos.Text = "DepartamentosXX";
            this.lbDepartamentos.Visible = false;
            // 
            // lbItensDisponiveis
            // 
            this.lbItensDisponiveis.AutoSize = true;
            this.lbItensDisponiveis.Location = new Point(18, 62);
            this.lbItensDisponiveis.Name = "lbItensDisponiveis";
            this.lbItensDisponiveis.Size = new Size(101, 13);
            this.lbItensDisponiveis.TabIndex = 1;
            this.lbItensDisponiveis.Tag = "19049";
            this.lbItensDisponiveis.Text = "Itens disponíveisXX";
            // 
            // gvDepartamentos
            // 
            this.gvDepartamentos.AllowUserToAddRows = false;
            this.gvDepartamentos.AllowUserToDeleteRows = false;
            this.gvDepartamentos.BackgroundColor = SystemColors.Window;
            this.gvDepartamentos.BorderStyle = BorderStyle.Fixed3D;
            this.gvDepartamentos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvDepartamentos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvDepartamentos.Columns.AddRange(new DataGridViewColumn[] {
            this.FDepartamentoCodigo,
            this.FDepartamentoDescricao});
            this.gvDepartamentos.Location = new Point(14, 78);
            this.gvDepartamentos.Name = "gvDepartamentos";
            this.gvDepartamentos.ReadOnly = true;
            this.gvDepartamentos.RowHeadersVisible = false;
            this.gvDepartamentos.RowTemplate.Height = 16;
            this.gvDepartamentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvDepartamentos.Size = new Size(846, 200);
            this.gvDepartamentos.TabIndex = 6;
            // 
            // FDepartamentoCodigo
            // 
            this.FDepartamentoCodigo.DataPropertyName = "Codigo";
            this.FDepartamentoCodigo.HeaderText = "CódigoXX";
            this.FDepartamentoCodigo.Name = "FDepartamentoCodigo";
            this.FDepartamentoCodigo.ReadOnly = true;
            this.FDepartamentoCodigo.Width = 80;
            // 
            // FDepartamentoDescricao
            // 
            this.FDepartamentoDescricao.DataPropertyName = "Descricao";
            this.FDepartamentoDescricao.HeaderText = "DescriçãoXX";
            this.FDepartamentoDescricao.Name = "FDepartamentoDescricao";
            this.FDepartamentoDescricao.ReadOnly = true;
            this.FDepartamentoDescricao.Width = 545;
            // 
            // gvItensDisponiveis
            // 
            this.gvItensDisponiveis.AllowUserToAddRows = false;
            this.gvItensDisponiveis.AllowUserToDeleteRows = false;
            this.gvItensDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvItensDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvItensDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gvItensDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvItensDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FItensDisponiveisCodigo,
            this.FItensDisponiveisDescricao,
            this.FItensDisponiveisDepartamento,
            this.FItensDisponiveisUltimaAlteracao});
            this.gvItensDisponiveis.Location = new Point(15, 78);
            this.gvItensDisponiveis.Name = "gvItensDisponiveis";
            this.gvItensDisponiveis.ReadOnly = true;
            this.gvItensDisponiveis.RowHeadersVisible = false;
            this.gvItensDisponiveis.RowTemplate.Height = 16;
            this.gvItensDisponiveis.Size = new Size(845, 200);
            this.gvItensDisponiveis.TabIndex = 0;
            this.gvItensDisponiveis.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvItensDisponiveis_DataBindingComplete);
            // 
            // FItensDisponiveisCodigo
            // 
            this.FItensDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FItensDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FItensDisponiveisCodigo.Name = "FItensDisponiveisCodigo";
            this.FItensDisponiveisCodigo.ReadOnly = true;
            this.FItensDisponiveisCodigo.Width = 80;
            // 
            // FItensDisponiveisDescricao
            // 
            this.FItensDisponiveisDescricao.DataPropertyName = "Descricao";
            this.FItensDisponiveisDescricao.HeaderText = "DescriçãoXX";
            this.FItensDisponiveisDescricao.Name = "FItensDisponiveisDescricao";
            this.FItensDisponiveisDescricao.ReadOnly = true;
            this.FItensDisponiveisDescricao.Width = 265;
            // 
            // FItensDisponiveisDepartamento
            // 
            this.FItensDisponiveisDepartamento.DataPropertyName = "Departamento";
            this.FItensDisponiveisDepartamento.HeaderText = "DepartamentoXX";
            this.FItensDisponiveisDepartamento.Name = "FItensDisponiveisDepartamento";
            this.FItensDisponiveisDepartamento.ReadOnly = true;
            this.FItensDisponiveisDepartamento.Width = 130;
            // 
            // FItensDisponiveisUltimaAlteracao
            // 
            this.FItensDisponiveisUltimaAlteracao.DataPropertyName = "Data";
            dataGridViewCellStyle12.Format = "dd/MM/yyyy - HH:mm";
            this.FItensDisponiveisUltimaAlteracao.DefaultCellStyle = dataGridViewCellStyle12;
            this.FItensDisponiveisUltimaAlteracao.HeaderText = "Última AlteraçãoXX";
            this.FItensDisponiveisUltimaAlteracao.Name = "FItensDisponiveisUltimaAlteracao";
            this.FItensDisponiveisUltimaAlteracao.ReadOnly = true;
            this.FItensDisponiveisUltimaAlteracao.Width = 150;
            // 
            // tcEntidades
            // 
            this.tcEntidades.Controls.Add(this.pItens);
            this.tcEntidades.Controls.Add(this.pTaras);
            this.tcEntidades.Controls.Add(this.pInformacoesExtras);
            this.tcEntidades.Controls.Add(this.pInformacoesNutricionais);
            this.tcEntidades.Controls.Add(this.pImagens);
            this.tcEntidades.Controls.Add(this.pSons);
            this.tcEntidades.Controls.Add(this.pFornecedores);
            this.tcEntidades.Controls.Add(this.pFracionadores);
            this.tcEntidades.Controls.Add(this.pCamposExtra1);
            this.tcEntidades.Controls.Add(this.pCamposExtra2);
            this.tcEntidades.Controls.Add(this.pConservacoes);
            this.tcEntidades.Controls.Add(this.pCamposExtra3);
            this.tcEntidades.Controls.Add(this.pCamposExtra4);
            this.tcEntidades.Controls.Add(this.pMidias);
            this.tcEntidades.Dock = DockStyle.Fill;
            this.tcEntidades.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tcEntidades.Location = new Point(0, 94);
            this.tcEntidades.Multiline = true;
            this.tcEntidades.Name = "tcEntidades";
            this.tcEntidades.SelectedIndex = 0;
            this.tcEntidades.Size = new Size(890, 633);
            this.tcEntidades.SizeMode = TabSizeMode.FillToRight;
            this.tcEntidades.TabIndex = 2;
            this.tcEntidades.DrawItem += new DrawItemEventHandler(this.tcEntidades_DrawItem);
            this.tcEntidades.SelectedIndexChanged += new System.EventHandler(this.tcEntidades_SelectedIndexChanged);
            this.tcEntidades.Selecting += new TabControlCancelEventHandler(this.tcEntidades_Selecting);
            // 
            // pCamposExtra3
            // 
            this.pCamposExtra3.Controls.Add(this.lbCamposExtra3Associados);
            this.pCamposExtra3.Controls.Add(this.gvCamposExtra3Associados);
            this.pCamposExtra3.Controls.Add(this.lbCamposExtra3Associado);
            this.pCamposExtra3.Controls.Add(this.gvCamposExtra3Disponiveis);
            this.pCamposExtra3.Controls.Add(this.lbCamposExtra4Associados);
            this.pCamposExtra3.Controls.Add(this.lbCamposExtra4Disponiveis);
            this.pCamposExtra3.Location = new Point(4, 40);
            this.pCamposExtra3.Name = "pCamposExtra3";
            this.pCamposExtra3.Padding = new Padding(3);
            this.pCamposExtra3.Size = new Size(882, 244);
            this.pCamposExtra3.TabIndex = 12;
            this.pCamposExtra3.Tag = 19083;
            this.pCamposExtra3.Text = "Campos Extra 3XX";
            this.pCamposExtra3.UseVisualStyleBackColor = true;
            // 
            // lbCamposExtra3Associados
            // 
            this.lbCamposExtra3Associados.AutoSize = true;
            this.lbCamposExtra3Associados.Location = new Point(10, 276);
            this.lbCamposExtra3Associados.Name = "lbCamposExtra3Associados";
            this.lbCamposExtra3Associados.Size = new Size(150, 13);
            this.lbCamposExtra3Associados.TabIndex = 27;
            this.lbCamposExtra3Associados.Tag = "19078";
            this.lbCamposExtra3Associados.Text = "Campos extra 3 associadosXX";
            // 
            // gvCamposExtra3Associados
            // 
            this.gvCamposExtra3Associados.AllowUserToAddRows = false;
            this.gvCamposExtra3Associados.AllowUserToDeleteRows = false;
            this.gvCamposExtra3Associados.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra3Associados.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra3Associados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = SystemColors.Control;
            dataGridViewCellStyle13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra3Associados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.gvCamposExtra3Associados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra3Associados.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra3AssociadosCodigo,
            this.FCamposExtra3AssociadosObservacao});
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Window;
            dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            this.gvCamposExtra3Associados.DefaultCellStyle = dataGridViewCellStyle14;
            this.gvCamposExtra3Associados.Location = new Point(10, 292);
            this.gvCamposExtra3Associados.Name = "gvCamposExtra3Associados";
            this.gvCamposExtra3Associados.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = SystemColors.Control;
            dataGridViewCellStyle15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra3Associados.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.gvCamposExtra3Associados.RowHeadersVisible = false;
            this.gvCamposExtra3Associados.RowTemplate.Height = 16;
            this.gvCamposExtra3Associados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra3Associados.Size = new Size(846, 262);
            this.gvCamposExtra3Associados.TabIndex = 26;
            // 
            // FCamposExtra3AssociadosCodigo
            // 
            this.FCamposExtra3AssociadosCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra3AssociadosCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra3AssociadosCodigo.Name = "FCamposExtra3AssociadosCodigo";
            this.FCamposExtra3AssociadosCodigo.ReadOnly = true;
            this.FCamposExtra3AssociadosCodigo.Width = 80;
            // 
            // FCamposExtra3AssociadosObservacao
            // 
            this.FCamposExtra3AssociadosObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra3AssociadosObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra3AssociadosObservacao.Name = "FCamposExtra3AssociadosObservacao";
            this.FCamposExtra3AssociadosObservacao.ReadOnly = true;
            this.FCamposExtra3AssociadosObservacao.Width = 545;
            // 
            // lbCamposExtra3Associado
            // 
            this.lbCamposExtra3Associado.AutoSize = true;
            this.lbCamposExtra3Associado.Location = new Point(10, 8);
            this.lbCamposExtra3Associado.Name = "lbCamposExtra3Associado";
            this.lbCamposExtra3Associado.Size = new Size(151, 13);
            this.lbCamposExtra3Associado.TabIndex = 25;
            this.lbCamposExtra3Associado.Tag = "19077";
            this.lbCamposExtra3Associado.Text = "Campos extra 3 disponíveisXX";
            // 
            // gvCamposExtra3Disponiveis
            // 
            this.gvCamposExtra3Disponiveis.AllowUserToAddRows = false;
            this.gvCamposExtra3Disponiveis.AllowUserToDeleteRows = false;
            this.gvCamposExtra3Disponiveis.BackgroundColor = SystemColors.Window;
            this.gvCamposExtra3Disponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvCamposExtra3Disponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = SystemColors.Control;
            dataGridViewCellStyle16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra3Disponiveis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.gvCamposExtra3Disponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCamposExtra3Disponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FCamposExtra3DisponiveisCodigo,
            this.FCamposExtra3DisponiveisObservacao});
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = SystemColors.Window;
            dataGridViewCellStyle17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.False;
            this.gvCamposExtra3Disponiveis.DefaultCellStyle = dataGridViewCellStyle17;
            this.gvCamposExtra3Disponiveis.Location = new Point(10, 24);
            this.gvCamposExtra3Disponiveis.Name = "gvCamposExtra3Disponiveis";
            this.gvCamposExtra3Disponiveis.ReadOnly = true;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = SystemColors.Control;
            dataGridViewCellStyle18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.True;
            this.gvCamposExtra3Disponiveis.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.gvCamposExtra3Disponiveis.RowHeadersVisible = false;
            this.gvCamposExtra3Disponiveis.RowTemplate.Height = 16;
            this.gvCamposExtra3Disponiveis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCamposExtra3Disponiveis.Size = new Size(846, 227);
            this.gvCamposExtra3Disponiveis.TabIndex = 24;
            // 
            // FCamposExtra3DisponiveisCodigo
            // 
            this.FCamposExtra3DisponiveisCodigo.DataPropertyName = "Codigo";
            this.FCamposExtra3DisponiveisCodigo.HeaderText = "CódigoXX";
            this.FCamposExtra3DisponiveisCodigo.Name = "FCamposExtra3DisponiveisCodigo";
            this.FCamposExtra3DisponiveisCodigo.ReadOnly = true;
            this.FCamposExtra3DisponiveisCodigo.Width = 80;
            // 
            // FCamposExtra3DisponiveisObservacao
            // 
            this.FCamposExtra3DisponiveisObservacao.DataPropertyName = "Observacao";
            this.FCamposExtra3DisponiveisObservacao.HeaderText = "ObservaçãoXX";
            this.FCamposExtra3DisponiveisObservacao.Name = "FCamposExtra3DisponiveisObservacao";
            this.FCamposExtra3DisponiveisObservacao.ReadOnly = true;
            this.FCamposExtra3DisponiveisObservacao.Width = 545;
            // 
            // lbCamposExtra4Associados
            // 
            this.lbCamposExtra4Associados.AutoSize = true;
            this.lbCamposExtra4Associados.Location = new Point(10, 276);
            this.lbCamposExtra4Associados.Name = "lbCamposExtra4Associados";
            this.lbCamposExtra4Associados.Size = new Size(150, 13);
            this.lbCamposExtra4Associados.TabIndex = 31;
            this.lbCamposExtra4Associados.Tag = "19080";
            this.lbCamposExtra4Associados.Text = "Campos extra 4 associadosXX";
            // 
            // lbCamposExtra4Disponiveis
            // 
            this.lbCamposExtra4Disponiveis.AutoSize = true;
            this.lbCamposExtra4Disponiveis.Location = new Point(10, 8);
            this.lbCamposExtra4Disponiveis.Name = "lbCamposExtra4Disponiveis";
            this.lbCamposExtra4Disponiveis.Size = new Size(151, 13);
            this.lbCamposExtra4Disponiveis.TabIndex = 29;
            this.lbCamposExtra4Disponiveis.Tag = "19079";
            this.lbCamposExtra4Disponiveis.Text = "Campos extra 4 disponíveisXX";
            // 
            // pMidias
            // 
            this.pMidias.Controls.Add(this.tcMidiasAssociadas);
            this.pMidias.Controls.Add(this.lbMidiasDisponiveis);
            this.pMidias.Controls.Add(this.gvMidiasDisponiveis);
            this.pMidias.Location = new Point(4, 40);
            this.pMidias.Name = "pMidias";
            this.pMidias.Padding = new Padding(3);
            this.pMidias.Size = new Size(882, 244);
            this.pMidias.TabIndex = 13;
            this.pMidias.Tag = "19085";
            this.pMidias.Text = "MídiasXX";
            this.pMidias.UseVisualStyleBackColor = true;
            // 
            // tcMidiasAssociadas
            // 
            this.tcMidiasAssociadas.Controls.Add(this.tpMidiasAssociadas);
            this.tcMidiasAssociadas.Controls.Add(this.tsVideosBalanca);
            this.tcMidiasAssociadas.Controls.Add(this.tsImagensPromocionais);
            this.tcMidiasAssociadas.Controls.Add(this.tsImagmePromoAA);
            this.tcMidiasAssociadas.Controls.Add(this.tsImagemBotaoIniciaOperacao);
            this.tcMidiasAssociadas.Location = new Point(10, 278);
            this.tcMidiasAssociadas.Name = "tcMidiasAssociadas";
            this.tcMidiasAssociadas.SelectedIndex = 0;
            this.tcMidiasAssociadas.Size = new Size(846, 276);
            this.tcMidiasAssociadas.TabIndex = 34;
            this.tcMidiasAssociadas.SelectedIndexChanged += new System.EventHandler(this.tcMidiasAssociadas_SelectedIndexChanged);
            // 
            // tpMidiasAssociadas
            // 
            this.tpMidiasAssociadas.Controls.Add(this.gvMidiasAssociadas);
            this.tpMidiasAssociadas.Location = new Point(4, 22);
            this.tpMidiasAssociadas.Name = "tpMidiasAssociadas";
            this.tpMidiasAssociadas.Padding = new Padding(3);
            this.tpMidiasAssociadas.Size = new Size(838, 250);
            this.tpMidiasAssociadas.TabIndex = 0;
            this.tpMidiasAssociadas.Tag = "19082";
            this.tpMidiasAssociadas.Text = "Mídias associadasXX";
            this.tpMidiasAssociadas.UseVisualStyleBackColor = true;
            // 
            // gvMidiasAssociadas
            // 
            this.gvMidiasAssociadas.AllowUserToAddRows = false;
            this.gvMidiasAssociadas.AllowUserToDeleteRows = false;
            this.gvMidiasAssociadas.AllowUserToResizeRows = false;
            this.gvMidiasAssociadas.BackgroundColor = SystemColors.Window;
            this.gvMidiasAssociadas.BorderStyle = BorderStyle.Fixed3D;
            this.gvMidiasAssociadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = SystemColors.Control;
            dataGridViewCellStyle19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.gvMidiasAssociadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMidiasAssociadas.Columns.AddRange(new DataGridViewColumn[] {
            this.FMidiasAssociadasCodigo,
            this.FMidiasAssociadasDescricao,
            this.clTipoTraduzidoMidiaAssociada});
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = SystemColors.Window;
            dataGridViewCellStyle20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = DataGridViewTriState.False;
            this.gvMidiasAssociadas.DefaultCellStyle = dataGridViewCellStyle20;
            this.gvMidiasAssociadas.Location = new Point(3, 11);
            this.gvMidiasAssociadas.Name = "gvMidiasAssociadas";
            this.gvMidiasAssociadas.ReadOnly = true;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = SystemColors.Control;
            dataGridViewCellStyle21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadas.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.gvMidiasAssociadas.RowHeadersVisible = false;
            this.gvMidiasAssociadas.RowTemplate.Height = 16;
            this.gvMidiasAssociadas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMidiasAssociadas.Size = new Size(812, 228);
            this.gvMidiasAssociadas.TabIndex = 30;
            // 
            // FMidiasAssociadasCodigo
            // 
            this.FMidiasAssociadasCodigo.DataPropertyName = "Codigo";
            this.FMidiasAssociadasCodigo.HeaderText = "CódigoXX";
            this.FMidiasAssociadasCodigo.Name = "FMidiasAssociadasCodigo";
            this.FMidiasAssociadasCodigo.ReadOnly = true;
            this.FMidiasAssociadasCodigo.Width = 80;
            // 
            // FMidiasAssociadasDescricao
            // 
            this.FMidiasAssociadasDescricao.DataPropertyName = "Descricao";
            this.FMidiasAssociadasDescricao.HeaderText = "DescriçãoXX";
            this.FMidiasAssociadasDescricao.Name = "FMidiasAssociadasDescricao";
            this.FMidiasAssociadasDescricao.ReadOnly = true;
            this.FMidiasAssociadasDescricao.Width = 500;
            // 
            // clTipoTraduzidoMidiaAssociada
            // 
            this.clTipoTraduzidoMidiaAssociada.DataPropertyName = "TipoTraduzido";
            this.clTipoTraduzidoMidiaAssociada.HeaderText = "TipoXX";
            this.clTipoTraduzidoMidiaAssociada.Name = "clTipoTraduzidoMidiaAssociada";
            this.clTipoTraduzidoMidiaAssociada.ReadOnly = true;
            this.clTipoTraduzidoMidiaAssociada.Width = 180;
            // 
            // tsVideosBalanca
            // 
            this.tsVideosBalanca.Controls.Add(this.gvMidiasAssociadasVideosEImagens);
            this.tsVideosBalanca.Controls.Add(this.btnMoverAbaixoVideo);
            this.tsVideosBalanca.Controls.Add(this.btnMoverAcimaVideo);
            this.tsVideosBalanca.Location = new Point(4, 22);
            this.tsVideosBalanca.Name = "tsVideosBalanca";
            this.tsVideosBalanca.Padding = new Padding(3);
            this.tsVideosBalanca.Size = new Size(838, 250);
            this.tsVideosBalanca.TabIndex = 1;
            this.tsVideosBalanca.Tag = "19089";
            this.tsVideosBalanca.Text = "Videos e imagems da balançaXX";
            this.tsVideosBalanca.UseVisualStyleBackColor = true;
            // 
            // gvMidiasAssociadasVideosEImagens
            // 
            this.gvMidiasAssociadasVideosEImagens.AllowUserToAddRows = false;
            this.gvMidiasAssociadasVideosEImagens.AllowUserToDeleteRows = false;
            this.gvMidiasAssociadasVideosEImagens.AllowUserToResizeRows = false;
            this.gvMidiasAssociadasVideosEImagens.BackgroundColor = SystemColors.Window;
            this.gvMidiasAssociadasVideosEImagens.BorderStyle = BorderStyle.Fixed3D;
            this.gvMidiasAssociadasVideosEImagens.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = SystemColors.Control;
            dataGridViewCellStyle22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasVideosEImagens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.gvMidiasAssociadasVideosEImagens.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMidiasAssociadasVideosEImagens.Columns.AddRange(new DataGridViewColumn[] {
            this.clCodigoMidiaVideo,
            this.clDescricaoMidiaVideo,
            this.clTipoMidiaVideo});
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = SystemColors.Window;
            dataGridViewCellStyle23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.False;
            this.gvMidiasAssociadasVideosEImagens.DefaultCellStyle = dataGridViewCellStyle23;
            this.gvMidiasAssociadasVideosEImagens.Location = new Point(7, 11);
            this.gvMidiasAssociadasVideosEImagens.Name = "gvMidiasAssociadasVideosEImagens";
            this.gvMidiasAssociadasVideosEImagens.ReadOnly = true;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = SystemColors.Control;
            dataGridViewCellStyle24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasVideosEImagens.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.gvMidiasAssociadasVideosEImagens.RowHeadersVisible = false;
            this.gvMidiasAssociadasVideosEImagens.RowTemplate.Height = 16;
            this.gvMidiasAssociadasVideosEImagens.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMidiasAssociadasVideosEImagens.Size = new Size(726, 228);
            this.gvMidiasAssociadasVideosEImagens.TabIndex = 34;
            // 
            // clCodigoMidiaVideo
            // 
            this.clCodigoMidiaVideo.DataPropertyName = "Codigo";
            this.clCodigoMidiaVideo.HeaderText = "CódigoXX";
            this.clCodigoMidiaVideo.Name = "clCodigoMidiaVideo";
            this.clCodigoMidiaVideo.ReadOnly = true;
            this.clCodigoMidiaVideo.Width = 80;
            // 
            // clDescricaoMidiaVideo
            // 
            this.clDescricaoMidiaVideo.DataPropertyName = "Descricao";
            this.clDescricaoMidiaVideo.HeaderText = "DescriçãoXX";
            this.clDescricaoMidiaVideo.Name = "clDescricaoMidiaVideo";
            this.clDescricaoMidiaVideo.ReadOnly = true;
            this.clDescricaoMidiaVideo.Width = 400;
            // 
            // clTipoMidiaVideo
            // 
            this.clTipoMidiaVideo.DataPropertyName = "TipoTraduzido";
            this.clTipoMidiaVideo.HeaderText = "TipoXX";
            this.clTipoMidiaVideo.Name = "clTipoMidiaVideo";
            this.clTipoMidiaVideo.ReadOnly = true;
            this.clTipoMidiaVideo.Width = 180;
            // 
            // btnMoverAbaixoVideo
            // 
            this.btnMoverAbaixoVideo.Image = Properties.Resources.arrow_down_sharp_thick;
            this.btnMoverAbaixoVideo.Location = new Point(739, 156);
            this.btnMoverAbaixoVideo.Name = "btnMoverAbaixoVideo";
            this.btnMoverAbaixoVideo.Size = new Size(93, 39);
            this.btnMoverAbaixoVideo.TabIndex = 36;
            this.btnMoverAbaixoVideo.Tag = "19088";
            this.btnMoverAbaixoVideo.Text = "Mover AbaixoX";
            this.btnMoverAbaixoVideo.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoverAbaixoVideo.UseVisualStyleBackColor = true;
            this.btnMoverAbaixoVideo.Click += new System.EventHandler(this.btnMoverAbaixoVideo_Click);
            // 
            // btnMoverAcimaVideo
            // 
            this.btnMoverAcimaVideo.Image = Properties.Resources.arrow_top_sharp_thick;
            this.btnMoverAcimaVideo.Location = new Point(739, 58);
            this.btnMoverAcimaVideo.Name = "btnMoverAcimaVideo";
            this.btnMoverAcimaVideo.Size = new Size(93, 39);
            this.btnMoverAcimaVideo.TabIndex = 35;
            this.btnMoverAcimaVideo.Tag = "19087";
            this.btnMoverAcimaVideo.Text = "Mover AcimaX";
            this.btnMoverAcimaVideo.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoverAcimaVideo.UseVisualStyleBackColor = true;
            this.btnMoverAcimaVideo.Click += new System.EventHandler(this.btnMoverAcimaVideo_Click);
            // 
            // tsImagensPromocionais
            // 
            this.tsImagensPromocionais.Controls.Add(this.gvMidiasAssociadasImagensPromocionais);
            this.tsImagensPromocionais.Controls.Add(this.btnMoverAbaixoImagem);
            this.tsImagensPromocionais.Controls.Add(this.btnMoverAcimaImagem);
            this.tsImagensPromocionais.Location = new Point(4, 22);
            this.tsImagensPromocionais.Name = "tsImagensPromocionais";
            this.tsImagensPromocionais.Padding = new Padding(3);
            this.tsImagensPromocionais.Size = new Size(838, 250);
            this.tsImagensPromocionais.TabIndex = 2;
            this.tsImagensPromocionais.Tag = "19090";
            this.tsImagensPromocionais.Text = "Imagens PromocionaisXX";
            this.tsImagensPromocionais.UseVisualStyleBackColor = true;
            // 
            // gvMidiasAssociadasImagensPromocionais
            // 
            this.gvMidiasAssociadasImagensPromocionais.AllowUserToAddRows = false;
            this.gvMidiasAssociadasImagensPromocionais.AllowUserToDeleteRows = false;
            this.gvMidiasAssociadasImagensPromocionais.AllowUserToResizeRows = false;
            this.gvMidiasAssociadasImagensPromocionais.BackgroundColor = SystemColors.Window;
            this.gvMidiasAssociadasImagensPromocionais.BorderStyle = BorderStyle.Fixed3D;
            this.gvMidiasAssociadasImagensPromocionais.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = SystemColors.Control;
            dataGridViewCellStyle25.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasImagensPromocionais.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.gvMidiasAssociadasImagensPromocionais.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMidiasAssociadasImagensPromocionais.Columns.AddRange(new DataGridViewColumn[] {
            this.clCodigoMidiaImagemPromo,
            this.clDescricaoMidiaImagemPromo,
            this.clTipoMidiaImagemPromo});
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = SystemColors.Window;
            dataGridViewCellStyle26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.False;
            this.gvMidiasAssociadasImagensPromocionais.DefaultCellStyle = dataGridViewCellStyle26;
            this.gvMidiasAssociadasImagensPromocionais.Location = new Point(7, 11);
            this.gvMidiasAssociadasImagensPromocionais.Name = "gvMidiasAssociadasImagensPromocionais";
            this.gvMidiasAssociadasImagensPromocionais.ReadOnly = true;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = SystemColors.Control;
            dataGridViewCellStyle27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasImagensPromocionais.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.gvMidiasAssociadasImagensPromocionais.RowHeadersVisible = false;
            this.gvMidiasAssociadasImagensPromocionais.RowTemplate.Height = 16;
            this.gvMidiasAssociadasImagensPromocionais.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMidiasAssociadasImagensPromocionais.Size = new Size(726, 228);
            this.gvMidiasAssociadasImagensPromocionais.TabIndex = 34;
            // 
            // clCodigoMidiaImagemPromo
            // 
            this.clCodigoMidiaImagemPromo.DataPropertyName = "Codigo";
            this.clCodigoMidiaImagemPromo.HeaderText = "CódigoXX";
            this.clCodigoMidiaImagemPromo.Name = "clCodigoMidiaImagemPromo";
            this.clCodigoMidiaImagemPromo.ReadOnly = true;
            this.clCodigoMidiaImagemPromo.Width = 80;
            // 
            // clDescricaoMidiaImagemPromo
            // 
            this.clDescricaoMidiaImagemPromo.DataPropertyName = "Descricao";
            this.clDescricaoMidiaImagemPromo.HeaderText = "DescriçãoXX";
            this.clDescricaoMidiaImagemPromo.Name = "clDescricaoMidiaImagemPromo";
            this.clDescricaoMidiaImagemPromo.ReadOnly = true;
            this.clDescricaoMidiaImagemPromo.Width = 400;
            // 
            // clTipoMidiaImagemPromo
            // 
            this.clTipoMidiaImagemPromo.DataPropertyName = "TipoTraduzido";
            this.clTipoMidiaImagemPromo.HeaderText = "TipoXX";
            this.clTipoMidiaImagemPromo.Name = "clTipoMidiaImagemPromo";
            this.clTipoMidiaImagemPromo.ReadOnly = true;
            this.clTipoMidiaImagemPromo.Width = 180;
            // 
            // btnMoverAbaixoImagem
            // 
            this.btnMoverAbaixoImagem.Image = Properties.Resources.arrow_down_sharp_thick;
            this.btnMoverAbaixoImagem.Location = new Point(739, 156);
            this.btnMoverAbaixoImagem.Name = "btnMoverAbaixoImagem";
            this.btnMoverAbaixoImagem.Size = new Size(93, 39);
            this.btnMoverAbaixoImagem.TabIndex = 36;
            this.btnMoverAbaixoImagem.Tag = "19088";
            this.btnMoverAbaixoImagem.Text = "Mover AbaixoX";
            this.btnMoverAbaixoImagem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoverAbaixoImagem.UseVisualStyleBackColor = true;
            this.btnMoverAbaixoImagem.Click += new System.EventHandler(this.btnMoverAbaixoImagem_Click);
            // 
            // btnMoverAcimaImagem
            // 
            this.btnMoverAcimaImagem.Image = Properties.Resources.arrow_top_sharp_thick;
            this.btnMoverAcimaImagem.Location = new Point(739, 58);
            this.btnMoverAcimaImagem.Name = "btnMoverAcimaImagem";
            this.btnMoverAcimaImagem.Size = new Size(93, 39);
            this.btnMoverAcimaImagem.TabIndex = 35;
            this.btnMoverAcimaImagem.Tag = "19087";
            this.btnMoverAcimaImagem.Text = "Mover AcimaX";
            this.btnMoverAcimaImagem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoverAcimaImagem.UseVisualStyleBackColor = true;
            this.btnMoverAcimaImagem.Click += new System.EventHandler(this.btnMoverAcimaImagem_Click);
            // 
            // tsImagmePromoAA
            // 
            this.tsImagmePromoAA.Controls.Add(this.gvMidiasAssociadasImagensPromocionaisAA);
            this.tsImagmePromoAA.Controls.Add(this.btnMoveAbaixoImagemPromoAA);
            this.tsImagmePromoAA.Controls.Add(this.btnMoveAcimaImagemPromoAA);
            this.tsImagmePromoAA.Location = new Point(4, 22);
            this.tsImagmePromoAA.Name = "tsImagmePromoAA";
            this.tsImagmePromoAA.Padding = new Padding(3);
            this.tsImagmePromoAA.Size = new Size(838, 250);
            this.tsImagmePromoAA.TabIndex = 3;
            this.tsImagmePromoAA.Tag = "14624";
            this.tsImagmePromoAA.Text = "Imagem promocional (Autoserviço)XX";
            this.tsImagmePromoAA.UseVisualStyleBackColor = true;
            // 
            // gvMidiasAssociadasImagensPromocionaisAA
            // 
            this.gvMidiasAssociadasImagensPromocionaisAA.AllowUserToAddRows = false;
            this.gvMidiasAssociadasImagensPromocionaisAA.AllowUserToDeleteRows = false;
            this.gvMidiasAssociadasImagensPromocionaisAA.AllowUserToResizeRows = false;
            this.gvMidiasAssociadasImagensPromocionaisAA.BackgroundColor = SystemColors.Window;
            this.gvMidiasAssociadasImagensPromocionaisAA.BorderStyle = BorderStyle.Fixed3D;
            this.gvMidiasAssociadasImagensPromocionaisAA.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = SystemColors.Control;
            dataGridViewCellStyle28.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasImagensPromocionaisAA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.gvMidiasAssociadasImagensPromocionaisAA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMidiasAssociadasImagensPromocionaisAA.Columns.AddRange(new DataGridViewColumn[] {
            this.colCodigoImgPromoAA,
            this.colDescImgPromoAA,
            this.colTipoImgPromoAA});
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = SystemColors.Window;
            dataGridViewCellStyle29.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = DataGridViewTriState.False;
            this.gvMidiasAssociadasImagensPromocionaisAA.DefaultCellStyle = dataGridViewCellStyle29;
            this.gvMidiasAssociadasImagensPromocionaisAA.Location = new Point(7, 11);
            this.gvMidiasAssociadasImagensPromocionaisAA.Name = "gvMidiasAssociadasImagensPromocionaisAA";
            this.gvMidiasAssociadasImagensPromocionaisAA.ReadOnly = true;
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = SystemColors.Control;
            dataGridViewCellStyle30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle30.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasImagensPromocionaisAA.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.gvMidiasAssociadasImagensPromocionaisAA.RowHeadersVisible = false;
            this.gvMidiasAssociadasImagensPromocionaisAA.RowTemplate.Height = 16;
            this.gvMidiasAssociadasImagensPromocionaisAA.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMidiasAssociadasImagensPromocionaisAA.Size = new Size(726, 228);
            this.gvMidiasAssociadasImagensPromocionaisAA.TabIndex = 37;
            this.gvMidiasAssociadasImagensPromocionaisAA.CellContentClick += new DataGridViewCellEventHandler(this.gvMidiasAssociadasImagensPromocionaisAA_CellContentClick);
            // 
            // colCodigoImgPromoAA
            // 
            this.colCodigoImgPromoAA.DataPropertyName = "Codigo";
            this.colCodigoImgPromoAA.HeaderText = "CódigoXX";
            this.colCodigoImgPromoAA.Name = "colCodigoImgPromoAA";
            this.colCodigoImgPromoAA.ReadOnly = true;
            this.colCodigoImgPromoAA.Width = 80;
            // 
            // colDescImgPromoAA
            // 
            this.colDescImgPromoAA.DataPropertyName = "Descricao";
            this.colDescImgPromoAA.HeaderText = "DescriçãoXX";
            this.colDescImgPromoAA.Name = "colDescImgPromoAA";
            this.colDescImgPromoAA.ReadOnly = true;
            this.colDescImgPromoAA.Width = 400;
            // 
            // colTipoImgPromoAA
            // 
            this.colTipoImgPromoAA.DataPropertyName = "TipoTraduzido";
            this.colTipoImgPromoAA.HeaderText = "TipoXX";
            this.colTipoImgPromoAA.Name = "colTipoImgPromoAA";
            this.colTipoImgPromoAA.ReadOnly = true;
            this.colTipoImgPromoAA.Width = 180;
            // 
            // btnMoveAbaixoImagemPromoAA
            // 
            this.btnMoveAbaixoImagemPromoAA.Image = Properties.Resources.arrow_down_sharp_thick;
            this.btnMoveAbaixoImagemPromoAA.Location = new Point(739, 156);
            this.btnMoveAbaixoImagemPromoAA.Name = "btnMoveAbaixoImagemPromoAA";
            this.btnMoveAbaixoImagemPromoAA.Size = new Size(93, 39);
            this.btnMoveAbaixoImagemPromoAA.TabIndex = 39;
            this.btnMoveAbaixoImagemPromoAA.Tag = "19088";
            this.btnMoveAbaixoImagemPromoAA.Text = "Mover AbaixoX";
            this.btnMoveAbaixoImagemPromoAA.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoveAbaixoImagemPromoAA.UseVisualStyleBackColor = true;
            this.btnMoveAbaixoImagemPromoAA.Click += new System.EventHandler(this.btnMoveAbaixoImagemPromoAA_Click);
            // 
            // btnMoveAcimaImagemPromoAA
            // 
            this.btnMoveAcimaImagemPromoAA.Image = Properties.Resources.arrow_top_sharp_thick;
            this.btnMoveAcimaImagemPromoAA.Location = new Point(739, 58);
            this.btnMoveAcimaImagemPromoAA.Name = "btnMoveAcimaImagemPromoAA";
            this.btnMoveAcimaImagemPromoAA.Size = new Size(93, 39);
            this.btnMoveAcimaImagemPromoAA.TabIndex = 38;
            this.btnMoveAcimaImagemPromoAA.Tag = "19087";
            this.btnMoveAcimaImagemPromoAA.Text = "Mover AcimaX";
            this.btnMoveAcimaImagemPromoAA.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoveAcimaImagemPromoAA.UseVisualStyleBackColor = true;
            this.btnMoveAcimaImagemPromoAA.Click += new System.EventHandler(this.btnMoveAcimaImagemPromoAA_Click);
            // 
            // tsImagemBotaoIniciaOperacao
            // 
            this.tsImagemBotaoIniciaOperacao.Controls.Add(this.gvMidiasAssociadasImagensBotaoAA);
            this.tsImagemBotaoIniciaOperacao.Controls.Add(this.btnMoveAbaixoImagemBotaoAA);
            this.tsImagemBotaoIniciaOperacao.Controls.Add(this.btnMoveAcimaImagemBotaoAA);
            this.tsImagemBotaoIniciaOperacao.Location = new Point(4, 22);
            this.tsImagemBotaoIniciaOperacao.Name = "tsImagemBotaoIniciaOperacao";
            this.tsImagemBotaoIniciaOperacao.Padding = new Padding(3);
            this.tsImagemBotaoIniciaOperacao.Size = new Size(838, 250);
            this.tsImagemBotaoIniciaOperacao.TabIndex = 4;
            this.tsImagemBotaoIniciaOperacao.Tag = "14626";
            this.tsImagemBotaoIniciaOperacao.Text = "Imagem\"Iniciar Operacao\" (Autoserviço)XX";
            this.tsImagemBotaoIniciaOperacao.UseVisualStyleBackColor = true;
            this.tsImagemBotaoIniciaOperacao.Click += new System.EventHandler(this.tsImagemBotaoIniciaOperacao_Click);
            // 
            // gvMidiasAssociadasImagensBotaoAA
            // 
            this.gvMidiasAssociadasImagensBotaoAA.AllowUserToAddRows = false;
            this.gvMidiasAssociadasImagensBotaoAA.AllowUserToDeleteRows = false;
            this.gvMidiasAssociadasImagensBotaoAA.AllowUserToResizeRows = false;
            this.gvMidiasAssociadasImagensBotaoAA.BackgroundColor = SystemColors.Window;
            this.gvMidiasAssociadasImagensBotaoAA.BorderStyle = BorderStyle.Fixed3D;
            this.gvMidiasAssociadasImagensBotaoAA.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = SystemColors.Control;
            dataGridViewCellStyle31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasImagensBotaoAA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.gvMidiasAssociadasImagensBotaoAA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMidiasAssociadasImagensBotaoAA.Columns.AddRange(new DataGridViewColumn[] {
            this.colCodigoIniciarOperacao,
            this.colDescricaoIniciarOperacao,
            this.colTipoIniciarOperacao});
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = SystemColors.Window;
            dataGridViewCellStyle32.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = DataGridViewTriState.False;
            this.gvMidiasAssociadasImagensBotaoAA.DefaultCellStyle = dataGridViewCellStyle32;
            this.gvMidiasAssociadasImagensBotaoAA.Location = new Point(7, 11);
            this.gvMidiasAssociadasImagensBotaoAA.Name = "gvMidiasAssociadasImagensBotaoAA";
            this.gvMidiasAssociadasImagensBotaoAA.ReadOnly = true;
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = SystemColors.Control;
            dataGridViewCellStyle33.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle33.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle33.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = DataGridViewTriState.True;
            this.gvMidiasAssociadasImagensBotaoAA.RowHeadersDefaultCellStyle = dataGridViewCellStyle33;
            this.gvMidiasAssociadasImagensBotaoAA.RowHeadersVisible = false;
            this.gvMidiasAssociadasImagensBotaoAA.RowTemplate.Height = 16;
            this.gvMidiasAssociadasImagensBotaoAA.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMidiasAssociadasImagensBotaoAA.Size = new Size(726, 228);
            this.gvMidiasAssociadasImagensBotaoAA.TabIndex = 40;
            // 
            // colCodigoIniciarOperacao
            // 
            this.colCodigoIniciarOperacao.DataPropertyName = "Codigo";
            this.colCodigoIniciarOperacao.HeaderText = "CódigoXX";
            this.colCodigoIniciarOperacao.Name = "colCodigoIniciarOperacao";
            this.colCodigoIniciarOperacao.ReadOnly = true;
            this.colCodigoIniciarOperacao.Width = 80;
            // 
            // colDescricaoIniciarOperacao
            // 
            this.colDescricaoIniciarOperacao.DataPropertyName = "Descricao";
            this.colDescricaoIniciarOperacao.HeaderText = "DescriçãoXX";
            this.colDescricaoIniciarOperacao.Name = "colDescricaoIniciarOperacao";
            this.colDescricaoIniciarOperacao.ReadOnly = true;
            this.colDescricaoIniciarOperacao.Width = 400;
            // 
            // colTipoIniciarOperacao
            // 
            this.colTipoIniciarOperacao.DataPropertyName = "TipoTraduzido";
            this.colTipoIniciarOperacao.HeaderText = "TipoXX";
            this.colTipoIniciarOperacao.Name = "colTipoIniciarOperacao";
            this.colTipoIniciarOperacao.ReadOnly = true;
            this.colTipoIniciarOperacao.Width = 180;
            // 
            // btnMoveAbaixoImagemBotaoAA
            // 
            this.btnMoveAbaixoImagemBotaoAA.Image = Properties.Resources.arrow_down_sharp_thick;
            this.btnMoveAbaixoImagemBotaoAA.Location = new Point(739, 156);
            this.btnMoveAbaixoImagemBotaoAA.Name = "btnMoveAbaixoImagemBotaoAA";
            this.btnMoveAbaixoImagemBotaoAA.Size = new Size(93, 39);
            this.btnMoveAbaixoImagemBotaoAA.TabIndex = 42;
            this.btnMoveAbaixoImagemBotaoAA.Tag = "19088";
            this.btnMoveAbaixoImagemBotaoAA.Text = "Mover AbaixoX";
            this.btnMoveAbaixoImagemBotaoAA.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoveAbaixoImagemBotaoAA.UseVisualStyleBackColor = true;
            this.btnMoveAbaixoImagemBotaoAA.Click += new System.EventHandler(this.btnMoveAbaixoImagemBotaoAA_Click);
            // 
            // btnMoveAcimaImagemBotaoAA
            // 
            this.btnMoveAcimaImagemBotaoAA.Image = Properties.Resources.arrow_top_sharp_thick;
            this.btnMoveAcimaImagemBotaoAA.Location = new Point(739, 58);
            this.btnMoveAcimaImagemBotaoAA.Name = "btnMoveAcimaImagemBotaoAA";
            this.btnMoveAcimaImagemBotaoAA.Size = new Size(93, 39);
            this.btnMoveAcimaImagemBotaoAA.TabIndex = 41;
            this.btnMoveAcimaImagemBotaoAA.Tag = "19087";
            this.btnMoveAcimaImagemBotaoAA.Text = "Mover AcimaX";
            this.btnMoveAcimaImagemBotaoAA.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnMoveAcimaImagemBotaoAA.UseVisualStyleBackColor = true;
            this.btnMoveAcimaImagemBotaoAA.Click += new System.EventHandler(this.btnMoveAcimaImagemBotaoAA_Click);
            // 
            // lbMidiasDisponiveis
            // 
            this.lbMidiasDisponiveis.AutoSize = true;
            this.lbMidiasDisponiveis.Location = new Point(10, 8);
            this.lbMidiasDisponiveis.Name = "lbMidiasDisponiveis";
            this.lbMidiasDisponiveis.Size = new Size(110, 13);
            this.lbMidiasDisponiveis.TabIndex = 29;
            this.lbMidiasDisponiveis.Tag = "19081";
            this.lbMidiasDisponiveis.Text = "Mídias disponíveisXX";
            // 
            // gvMidiasDisponiveis
            // 
            this.gvMidiasDisponiveis.AllowUserToAddRows = false;
            this.gvMidiasDisponiveis.AllowUserToDeleteRows = false;
            this.gvMidiasDisponiveis.AllowUserToOrderColumns = true;
            this.gvMidiasDisponiveis.AllowUserToResizeRows = false;
            this.gvMidiasDisponiveis.BackgroundColor = SystemColors.Window;
            this.gvMidiasDisponiveis.BorderStyle = BorderStyle.Fixed3D;
            this.gvMidiasDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = SystemColors.Control;
            dataGridViewCellStyle34.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle34.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = DataGridViewTriState.True;
            this.gvMidiasDisponiveis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.gvMidiasDisponiveis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMidiasDisponiveis.Columns.AddRange(new DataGridViewColumn[] {
            this.FMidiasDisponiveisCodigo,
            this.FMidiasDisponiveisDescricao,
            this.clTipoMidia});
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = SystemColors.Window;
            dataGridViewCellStyle35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle35.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle35.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = DataGridViewTriState.False;
            this.gvMidiasDisponiveis.DefaultCellStyle = dataGridViewCellStyle35;
            this.gvMidiasDisponiveis.Location = new Point(10, 24);
            this.gvMidiasDisponiveis.Name = "gvMidiasDisponiveis";
            this.gvMidiasDisponiveis.ReadOnly = true;
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = SystemColors.Control;
            dataGridViewCellStyle36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle36.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle36.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = DataGridViewTriState.True;
            this.gvMidiasDisponiveis.RowHeadersDefaultCellStyle = dataGridViewCellStyle36;
            this.gvMidiasDisponiveis.RowHeadersVisible = false;
            this.gvMidiasDisponiveis.RowTemplate.Height = 16;
            this.gvMidiasDisponiveis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMidiasDisponiveis.Size = new Size(846, 227);
            this.gvMidiasDisponiveis.TabIndex = 28;
            // 
            // FMidiasDisponiveisCodigo
            // 
            this.FMidiasDisponiveisCodigo.DataPropertyName = "Codigo";
            this.FMidiasDisponiveisCodigo.HeaderText = "CódigoXX";
            this.FMidiasDisponiveisCodigo.Name = "FMidiasDisponiveisCodigo";
            this.FMidiasDisponiveisCodigo.ReadOnly = true;
            this.FMidiasDisponiveisCodigo.Width = 80;
            // 
            // FMidiasDisponiveisDescricao
            // 
            this.FMidiasDisponiveisDescricao.DataPropertyName = "Descricao";
            this.FMidiasDisponiveisDescricao.HeaderText = "DescriçãoXX";
            this.FMidiasDisponiveisDescricao.Name = "FMidiasDisponiveisDescricao";
            this.FMidiasDisponiveisDescricao.ReadOnly = true;
            this.FMidiasDisponiveisDescricao.Width = 545;
            // 
            // clTipoMidia
            // 
            this.clTipoMidia.DataPropertyName = "TipoTraduzido";
            this.clTipoMidia.FillWeight = 150F;
            this.clTipoMidia.HeaderText = "TipoXX";
            this.clTipoMidia.Name = "clTipoMidia";
            this.clTipoMidia.ReadOnly = true;
            this.clTipoMidia.Width = 180;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbCapacidadeBalanca);
            this.panel1.Controls.Add(this.lbBalanca);
            this.panel1.Controls.Add(this.cbBalanca);
            this.panel1.Controls.Add(this.gbVisualizarItensDisponiveis);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(890, 94);
            this.panel1.TabIndex = 6;
            // 
            // frAssociarDesassociarDadosManualmente
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1018, 727);
            this.ControlBox = true;
            this.Name = "frAssociarDesassociarDadosManualmente";
            this.Tag = "19000";
            this.Text = "Associar e Desassociar Dados ManualmenteXX";
            this.Load += new System.EventHandler(this.frAssociarDesassociarDadosManualmente_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbVisualizarItensDisponiveis.ResumeLayout(false);
            this.gbVisualizarItensDisponiveis.PerformLayout();
            this.gbCapacidadeBalanca.ResumeLayout(false);
            this.gbCapacidadeBalanca.PerformLayout();
            this.pConservacoes.ResumeLayout(false);
            this.pConservacoes.PerformLayout();
            ((ISupportInitialize)(this.gvConservacoesAssociadas)).EndInit();
            ((ISupportInitialize)(this.gvConservacoesDisponiveis)).EndInit();
            this.pCamposExtra2.ResumeLayout(false);
            this.pCamposExtra2.PerformLayout();
            ((ISupportInitialize)(this.gvCamposExtra2Associados)).EndInit();
            ((ISupportInitialize)(this.gvCamposExtra2Disponiveis)).EndInit();
            this.pCamposExtra4.ResumeLayout(false);
            this.pCamposExtra4.PerformLayout();
            ((ISupportInitialize)(this.gvCamposExtra4Associados)).EndInit();
            ((ISupportInitialize)(this.gvCamposExtra4Disponiveis)).EndInit();
            this.pCamposExtra1.ResumeLayout(false);
            this.pCamposExtra1.PerformLayout();
            ((ISupportInitialize)(this.gvCamposExtra1Associados)).EndInit();
            ((ISupportInitialize)(this.gvCamposExtra1Disponiveis)).EndInit();
            this.pFracionadores.ResumeLayout(false);
            this.pFracionadores.PerformLayout();
            ((ISupportInitialize)(this.gvFracionadoresAssociados)).EndInit();
            ((ISupportInitialize)(this.gvFracionadoresDisponiveis)).EndInit();
            this.pTaras.ResumeLayout(false);
            this.pTaras.PerformLayout();
            ((ISupportInitialize)(this.gvTarasAssociadas)).EndInit();
            ((ISupportInitialize)(this.gvTarasDisponiveis)).EndInit();
            this.pFornecedores.ResumeLayout(false);
            this.pFornecedores.PerformLayout();
            ((ISupportInitialize)(this.gvFornecedoresAssociados)).EndInit();
            ((ISupportInitialize)(this.gvFornecedoresDisponiveis)).EndInit();
            this.pSons.ResumeLayout(false);
            this.pSons.PerformLayout();
            this.tcSons.ResumeLayout(false);
            this.pSonsAssociados.ResumeLayout(false);
            ((ISupportInitialize)(this.gvSonsAssociados)).EndInit();
            this.pOrdemReproducao.ResumeLayout(false);
            this.gbOrdemReproducao.ResumeLayout(false);
            ((ISupportInitialize)(this.gvSonsAssociadosOrdemReproducao)).EndInit();
            ((ISupportInitialize)(this.gvSonsDisponiveis)).EndInit();
            this.pImagens.ResumeLayout(false);
            this.pImagens.PerformLayout();
            ((ISupportInitialize)(this.gvImagensAssociadas)).EndInit();
            ((ISupportInitialize)(this.gvImagensDisponiveis)).EndInit();
            this.pInformacoesNutricionais.ResumeLayout(false);
            this.pInformacoesNutricionais.PerformLayout();
            ((ISupportInitialize)(this.gvInformacoesNutricionaisAssociadas)).EndInit();
            ((ISupportInitialize)(this.gvInformacoesNutricionaisDisponiveis)).EndInit();
            this.pInformacoesExtras.ResumeLayout(false);
            this.pInformacoesExtras.PerformLayout();
            ((ISupportInitialize)(this.gvInformacoesExtrasAssociadas)).EndInit();
            ((ISupportInitialize)(this.gvInformacoesExtrasDisponiveis)).EndInit();
            this.pItens.ResumeLayout(false);
            this.pItens.PerformLayout();
            this.tbAtivaInativaItens.ResumeLayout(false);
            this.tbAtivaItens.ResumeLayout(false);
            ((ISupportInitialize)(this.gvItensAssociados)).EndInit();
            this.tbInativaItens.ResumeLayout(false);
            ((ISupportInitialize)(this.gvItensInativos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbOpcaoItem.ResumeLayout(false);
            this.gbOpcaoItem.PerformLayout();
            ((ISupportInitialize)(this.gvDepartamentos)).EndInit();
            ((ISupportInitialize)(this.gvItensDisponiveis)).EndInit();
            this.tcEntidades.ResumeLayout(false);
            this.pCamposExtra3.ResumeLayout(false);
            this.pCamposExtra3.PerformLayout();
            ((ISupportInitialize)(this.gvCamposExtra3Associados)).EndInit();
            ((ISupportInitialize)(this.gvCamposExtra3Disponiveis)).EndInit();
            this.pMidias.ResumeLayout(false);
            this.pMidias.PerformLayout();
            this.tcMidiasAssociadas.ResumeLayout(false);
            this.tpMidiasAssociadas.ResumeLayout(false);
            ((ISupportInitialize)(this.gvMidiasAssociadas)).EndInit();
            this.tsVideosBalanca.ResumeLayout(false);
            ((ISupportInitialize)(this.gvMidiasAssociadasVideosEImagens)).EndInit();
            this.tsImagensPromocionais.ResumeLayout(false);
            ((ISupportInitialize)(this.gvMidiasAssociadasImagensPromocionais)).EndInit();
            this.tsImagmePromoAA.ResumeLayout(false);
            ((ISupportInitialize)(this.gvMidiasAssociadasImagensPromocionaisAA)).EndInit();
            this.tsImagemBotaoIniciaOperacao.ResumeLayout(false);
            ((ISupportInitialize)(this.gvMidiasAssociadasImagensBotaoAA)).EndInit();
            ((ISupportInitialize)(this.gvMidiasDisponiveis)).EndInit();
            ((ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
