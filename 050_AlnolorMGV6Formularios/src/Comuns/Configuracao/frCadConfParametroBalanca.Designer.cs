using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frCadConfParametroBalanca
    {
        /// <summary>
        /// Método para limpar os recursos que estão sendo utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (FComponents != null))
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        /// <summary>
        /// Método necessário para suporte do Designer - 
        /// não modifique o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frCadConfParametroBalanca));
            this.FInteirosProvedorValidacao = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.FParametrosBalancaNegocio = new Alnolor.MGV6.Negocio.Persistencia.ParametroBalancaNegocio();
            this.txtDescricao = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtSenha = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbSenha = new System.Windows.Forms.Label();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.pPrix5 = new System.Windows.Forms.TableLayoutPanel();
            this.ckExibrCodigoNoTeclado = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.lbPrix5 = new System.Windows.Forms.Label();
            this.ckAutoServico = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckExibrPrecoNoTeclado = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pControleSupervisao = new System.Windows.Forms.TableLayoutPanel();
            this.rbControleSupervisaoSenha = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbControleSupervisao = new System.Windows.Forms.Label();
            this.rbControleSupervisaoGeral = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pImpressaoEtiqueta = new System.Windows.Forms.TableLayoutPanel();
            this.ckAvancaEtiqueta = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.lbImpressaoEtiqueta = new System.Windows.Forms.Label();
            this.ckInverteImprEtiqueta = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprTextoGenerico = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckImprimeDadosFlexiveis = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckPapelContinuo = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckConsideraImgItemParte2aEtq = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckBloqueiaImpressaoAteRetornoZero = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pTempoVisualizacao = new System.Windows.Forms.TableLayoutPanel();
            this.lbTempoVisualizacaoPreco = new System.Windows.Forms.Label();
            this.lbTempoVisualizacaoDescritivo = new System.Windows.Forms.Label();
            this.cbTempoVisualizacaoPreco = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbTempoVisualizacaoDescritivo = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.pDisplayRetornoSonoro = new System.Windows.Forms.TableLayoutPanel();
            this.lbDisplayRetornoSonoro = new System.Windows.Forms.Label();
            this.ckAtivaApresentacaoRelogio = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaBeeper = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaSupressao = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pModoCodigo = new System.Windows.Forms.TableLayoutPanel();
            this.lbModoCodigo = new System.Windows.Forms.Label();
            this.ckAtivaImprPLU = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaReimpressao = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaModoCodigo = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pImagem = new System.Windows.Forms.TableLayoutPanel();
            this.lbImagem = new System.Windows.Forms.Label();
            this.ckAtivaImprImagemCabecalho = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprImagemRodape = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pHora = new System.Windows.Forms.TableLayoutPanel();
            this.lbHora = new System.Windows.Forms.Label();
            this.ckAtivaImprHora = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pLote = new System.Windows.Forms.TableLayoutPanel();
            this.rbLoteEstendido = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbLote = new System.Windows.Forms.Label();
            this.ckAtivaImprLote = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckDigitacaoLote = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.rbTipoLoteTemporario = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoLoteFixo = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoLoteSolicitado = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pDescritivoItem = new System.Windows.Forms.TableLayoutPanel();
            this.lbDescritivoItem = new System.Windows.Forms.Label();
            this.rbTipoDescritivoUmaLinha = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoDescritivoDuasLinhas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pPreEmpacotamento = new System.Windows.Forms.TableLayoutPanel();
            this.lbPreEmpacotamento = new System.Windows.Forms.Label();
            this.ckAtivaComandoImpr = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pTara = new System.Windows.Forms.TableLayoutPanel();
            this.ckBloqueiaAtivaTaraPredeterminada = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaTaraProgramada = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.lbTara = new System.Windows.Forms.Label();
            this.ckAtivaImprTara = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pDatas = new System.Windows.Forms.TableLayoutPanel();
            this.ckDataSacrificio = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.lbDatas = new System.Windows.Forms.Label();
            this.ckContarDia = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprDataEmbalagem = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprDataValidade = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaDataRetroativa = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pAcumulador = new System.Windows.Forms.TableLayoutPanel();
            this.ckAtivaAcumulados = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.lbAcumulador = new System.Windows.Forms.Label();
            this.pInfoComplementar = new System.Windows.Forms.TableLayoutPanel();
            this.lbInfoComplementar = new System.Windows.Forms.Label();
            this.ckAtivaImprInformacaoExtra = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprInformacaoNutricional = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.btnPadrao = new System.Windows.Forms.Button();
            this.pnlBotaoPadrao = new System.Windows.Forms.Panel();
            this.pModoComanda = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbMCLigadoComBarcode = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbMCDesligado = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbMCLigadoSemBarcode = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pDataValidade = new System.Windows.Forms.TableLayoutPanel();
            this.lbControleDataValidade = new System.Windows.Forms.Label();
            this.ckSolicitaDataInvesDias = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pOperadores = new System.Windows.Forms.TableLayoutPanel();
            this.ckBloqueiaTecladoOperador = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckOperadores = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.lbTempoVisualizacao = new System.Windows.Forms.Label();
            this.ckModoComunicaOpera = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pComunicaOpera = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.ckAtivaModoQuebra = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbTempoRetorno = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.pPrix5.SuspendLayout();
            this.pControleSupervisao.SuspendLayout();
            this.pImpressaoEtiqueta.SuspendLayout();
            this.pTempoVisualizacao.SuspendLayout();
            this.pDisplayRetornoSonoro.SuspendLayout();
            this.pModoCodigo.SuspendLayout();
            this.pImagem.SuspendLayout();
            this.pHora.SuspendLayout();
            this.pLote.SuspendLayout();
            this.pDescritivoItem.SuspendLayout();
            this.pPreEmpacotamento.SuspendLayout();
            this.pTara.SuspendLayout();
            this.pDatas.SuspendLayout();
            this.pAcumulador.SuspendLayout();
            this.pInfoComplementar.SuspendLayout();
            this.pnlBotaoPadrao.SuspendLayout();
            this.pModoComanda.SuspendLayout();
            this.pDataValidade.SuspendLayout();
            this.pOperadores.SuspendLayout();
            this.pComunicaOpera.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FParametrosBalancaNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(918, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 655);
            this.navGeral.TabIndex = 200005;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(1008, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(654, 0);
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.Location = new System.Drawing.Point(270, 13);
            this.btnConsultaComplexa.TabIndex = 57;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.TabIndex = 66;
            // 
            // pTraducao
            // 
            this.pTraducao.AutoScroll = true;
            this.pTraducao.Controls.Add(this.label5);
            this.pTraducao.Controls.Add(this.tableLayoutPanel2);
            this.pTraducao.Controls.Add(this.tableLayoutPanel1);
            this.pTraducao.Controls.Add(this.pModoComanda);
            this.pTraducao.Controls.Add(this.pImagem);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.txtSenha);
            this.pTraducao.Controls.Add(this.pComunicaOpera);
            this.pTraducao.Controls.Add(this.lbTempoVisualizacao);
            this.pTraducao.Controls.Add(this.pOperadores);
            this.pTraducao.Controls.Add(this.pDataValidade);
            this.pTraducao.Controls.Add(this.pPrix5);
            this.pTraducao.Controls.Add(this.pTempoVisualizacao);
            this.pTraducao.Controls.Add(this.pDisplayRetornoSonoro);
            this.pTraducao.Controls.Add(this.pControleSupervisao);
            this.pTraducao.Controls.Add(this.pAcumulador);
            this.pTraducao.Controls.Add(this.pLote);
            this.pTraducao.Controls.Add(this.pModoCodigo);
            this.pTraducao.Controls.Add(this.pTara);
            this.pTraducao.Controls.Add(this.pImpressaoEtiqueta);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.pPreEmpacotamento);
            this.pTraducao.Controls.Add(this.pHora);
            this.pTraducao.Controls.Add(this.lbSenha);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.pDescritivoItem);
            this.pTraducao.Controls.Add(this.pInfoComplementar);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.pDatas);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(918, 655);
            this.pTraducao.Paint += new System.Windows.Forms.PaintEventHandler(this.pTraducao_Paint);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.pnlBotaoPadrao);
            this.pPrincipal.Size = new System.Drawing.Size(1008, 655);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pnlBotaoPadrao, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 630);
            this.pContador.Size = new System.Drawing.Size(918, 25);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 2;
            this.txtCmpPesquisa.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(550, 20);
            this.txtCmpPesquisa.TabIndex = 65;
            this.txtCmpPesquisa.TagErro = 3500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 2);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "3001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(12, 20);
            this.txtCodigo.MaxLength = 2;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(60, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 3500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(96, 20);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(116, 20);
            this.txtData.TabIndex = 5;
            this.txtData.TabStop = false;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(93, 2);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "3002";
            this.lbData.Text = "Data de alteraçãoXX";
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
            this.FParametrosBalancaNegocio.CamposCadastro = "*";
            this.FParametrosBalancaNegocio.CamposListaRegistro = "*";
            this.FParametrosBalancaNegocio.Chave = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.Codigo = "";
            this.FParametrosBalancaNegocio.Conexao = null;
            this.FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq = false;
            this.FParametrosBalancaNegocio.ContarDia = false;
            this.FParametrosBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FParametrosBalancaNegocio.DataHora = new System.DateTime(2008, 6, 12, 14, 53, 29, 207);
            this.FParametrosBalancaNegocio.Descricao = "";
            this.FParametrosBalancaNegocio.DigitacaoLote = false;
            this.FParametrosBalancaNegocio.ExibeCodigoItemTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.ExibePrecoTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.Filtro = null;
            this.FParametrosBalancaNegocio.GroupBy = null;
            this.FParametrosBalancaNegocio.ImprimeApenasPrimeiraParteEtq = false;
            this.FParametrosBalancaNegocio.ImprimeDadosFlexiveis = false;
            this.FParametrosBalancaNegocio.ImprimeEmPapelContinuo = false;
            this.FParametrosBalancaNegocio.IndiceAtual = "";
            this.FParametrosBalancaNegocio.InverteImprEtiqueta = false;
            this.FParametrosBalancaNegocio.Join = null;
            this.FParametrosBalancaNegocio.LogErro = null;
            this.FParametrosBalancaNegocio.MensagemErroCadastro = null;
            this.FParametrosBalancaNegocio.ModoAutoServico = false;
            this.FParametrosBalancaNegocio.NomeCampoSequencial = null;
            this.FParametrosBalancaNegocio.NovoRegistro = false;
            this.FParametrosBalancaNegocio.Ordem = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.OtimizaImpr = false;
            this.FParametrosBalancaNegocio.RealizaAuditoria = false;
            this.FParametrosBalancaNegocio.SalvarEmLote = false;
            this.FParametrosBalancaNegocio.Senha = "";
            this.FParametrosBalancaNegocio.SolicitaDataValidadeInvesDias = false;
            this.FParametrosBalancaNegocio.StringConexao = null;
            this.FParametrosBalancaNegocio.Tabela = "tbParametrosBalanca";
            this.FParametrosBalancaNegocio.TabelaModoSupervisao = "";
            this.FParametrosBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FParametrosBalancaNegocio.TempoEmSegundosParaRetornarTelaPrincipal = 0;
            this.FParametrosBalancaNegocio.TempoVisualizacaoDescritivo = Alnolor.MGV6.Comuns.Enums.TempoVisualizacaoDisplayEnum.SEMPRE_VISIVEL;
            this.FParametrosBalancaNegocio.TempoVisualizacaoPreco = Alnolor.MGV6.Comuns.Enums.TempoVisualizacaoDisplayEnum.SEMPRE_VISIVEL;
            this.FParametrosBalancaNegocio.TrabalharDesconectado = true;
            this.FParametrosBalancaNegocio.Transaction = null;
            this.FParametrosBalancaNegocio.UltimaExcecao = null;
            this.FParametrosBalancaNegocio.UtilizaSP = false;
            this.FParametrosBalancaNegocio.ValorCampoSequencial = 0;
            this.FParametrosBalancaNegocio.onAposAlterar += new System.EventHandler(this.FParametrosBalancaNegocio_onAposAlterar);
            this.FParametrosBalancaNegocio.OnCadastroVazio += new System.EventHandler(this.parametrosBalancaNegocio_OnCadastroVazio);
            this.FParametrosBalancaNegocio.OnDadoAtualizado += new System.EventHandler(this.parametrosBalancaNegocio_OnDadoAtualizado);
            this.FParametrosBalancaNegocio.OnErroCadastro += new System.EventHandler(this.parametrosBalancaNegocio_OnErroCadastro);
            this.FParametrosBalancaNegocio.OnErroConexao += new System.EventHandler(this.parametrosBalancaNegocio_OnErroConexao);
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(334, 20);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(244, 20);
            this.txtDescricao.TabIndex = 2;
            this.txtDescricao.Tag = "";
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtSenha
            // 
            this.txtSenha.ControleNavegacao = this.navGeral;
            this.txtSenha.ExpressaoRegular = "";
            this.txtSenha.Location = new System.Drawing.Point(229, 20);
            this.txtSenha.MaxLength = 4;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtSenha.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtSenha.Size = new System.Drawing.Size(88, 20);
            this.txtSenha.TabIndex = 1;
            this.txtSenha.Tag = "";
            this.txtSenha.TagErro = 0;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.ValidaEmTempoDeDigitacao = true;
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Location = new System.Drawing.Point(225, 2);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(52, 13);
            this.lbSenha.TabIndex = 10015;
            this.lbSenha.Tag = "3003";
            this.lbSenha.Text = "SenhaXX";
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(331, 4);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(69, 13);
            this.lbDescricao.TabIndex = 10014;
            this.lbDescricao.Tag = "3004";
            this.lbDescricao.Text = "DescriçãoXX";
            // 
            // pPrix5
            // 
            this.pPrix5.BackColor = System.Drawing.Color.White;
            this.pPrix5.ColumnCount = 1;
            this.pPrix5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pPrix5.Controls.Add(this.ckExibrCodigoNoTeclado, 0, 3);
            this.pPrix5.Controls.Add(this.lbPrix5, 0, 0);
            this.pPrix5.Controls.Add(this.ckAutoServico, 0, 1);
            this.pPrix5.Controls.Add(this.ckExibrPrecoNoTeclado, 0, 2);
            this.pPrix5.Location = new System.Drawing.Point(600, 188);
            this.pPrix5.Name = "pPrix5";
            this.pPrix5.RowCount = 4;
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pPrix5.Size = new System.Drawing.Size(291, 93);
            this.pPrix5.TabIndex = 52;
            this.pPrix5.TabStop = true;
            // 
            // ckExibrCodigoNoTeclado
            // 
            this.ckExibrCodigoNoTeclado.AutoSize = true;
            this.ckExibrCodigoNoTeclado.ControleNavegacao = this.navGeral;
            this.ckExibrCodigoNoTeclado.Location = new System.Drawing.Point(3, 72);
            this.ckExibrCodigoNoTeclado.Name = "ckExibrCodigoNoTeclado";
            this.ckExibrCodigoNoTeclado.Size = new System.Drawing.Size(237, 17);
            this.ckExibrCodigoNoTeclado.TabIndex = 10024;
            this.ckExibrCodigoNoTeclado.Tag = "3086";
            this.ckExibrCodigoNoTeclado.Text = "Exibir código no teclado de acesso rápidoXX";
            this.ckExibrCodigoNoTeclado.UseVisualStyleBackColor = true;
            this.ckExibrCodigoNoTeclado.CheckedChanged += new System.EventHandler(this.ckExibrCodigoNoTeclado_CheckedChanged);
            // 
            // lbPrix5
            // 
            this.lbPrix5.AutoSize = true;
            this.lbPrix5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbPrix5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrix5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrix5.Location = new System.Drawing.Point(0, 0);
            this.lbPrix5.Margin = new System.Windows.Forms.Padding(0);
            this.lbPrix5.Name = "lbPrix5";
            this.lbPrix5.Size = new System.Drawing.Size(291, 23);
            this.lbPrix5.TabIndex = 10021;
            this.lbPrix5.Tag = "3018";
            this.lbPrix5.Text = "Prix 6i AAXXX";
            this.lbPrix5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPrix5.Click += new System.EventHandler(this.lbPrix5_Click);
            // 
            // ckAutoServico
            // 
            this.ckAutoServico.AutoSize = true;
            this.ckAutoServico.ControleNavegacao = this.navGeral;
            this.ckAutoServico.Location = new System.Drawing.Point(3, 26);
            this.ckAutoServico.Name = "ckAutoServico";
            this.ckAutoServico.Size = new System.Drawing.Size(163, 17);
            this.ckAutoServico.TabIndex = 10022;
            this.ckAutoServico.Tag = "3200";
            this.ckAutoServico.Text = "Ativa o modo auto serviçoXX";
            this.ckAutoServico.UseVisualStyleBackColor = true;
            // 
            // ckExibrPrecoNoTeclado
            // 
            this.ckExibrPrecoNoTeclado.AutoSize = true;
            this.ckExibrPrecoNoTeclado.ControleNavegacao = this.navGeral;
            this.ckExibrPrecoNoTeclado.Location = new System.Drawing.Point(3, 49);
            this.ckExibrPrecoNoTeclado.Name = "ckExibrPrecoNoTeclado";
            this.ckExibrPrecoNoTeclado.Size = new System.Drawing.Size(232, 17);
            this.ckExibrPrecoNoTeclado.TabIndex = 10023;
            this.ckExibrPrecoNoTeclado.Tag = "3201";
            this.ckExibrPrecoNoTeclado.Text = "Exibir preço no teclado de acesso rápidoXX";
            this.ckExibrPrecoNoTeclado.UseVisualStyleBackColor = true;
            this.ckExibrPrecoNoTeclado.CheckedChanged += new System.EventHandler(this.ckExibrPrecoNoTeclado_CheckedChanged);
            // 
            // pControleSupervisao
            // 
            this.pControleSupervisao.BackColor = System.Drawing.Color.White;
            this.pControleSupervisao.ColumnCount = 1;
            this.pControleSupervisao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pControleSupervisao.Controls.Add(this.rbControleSupervisaoSenha, 0, 2);
            this.pControleSupervisao.Controls.Add(this.lbControleSupervisao, 0, 0);
            this.pControleSupervisao.Controls.Add(this.rbControleSupervisaoGeral, 0, 1);
            this.pControleSupervisao.Location = new System.Drawing.Point(298, 181);
            this.pControleSupervisao.Name = "pControleSupervisao";
            this.pControleSupervisao.RowCount = 3;
            this.pControleSupervisao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pControleSupervisao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pControleSupervisao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pControleSupervisao.Size = new System.Drawing.Size(280, 69);
            this.pControleSupervisao.TabIndex = 28;
            this.pControleSupervisao.TabStop = true;
            // 
            // rbControleSupervisaoSenha
            // 
            this.rbControleSupervisaoSenha.AutoSize = true;
            this.rbControleSupervisaoSenha.ControleNavegacao = this.navGeral;
            this.rbControleSupervisaoSenha.Location = new System.Drawing.Point(3, 49);
            this.rbControleSupervisaoSenha.Name = "rbControleSupervisaoSenha";
            this.rbControleSupervisaoSenha.Size = new System.Drawing.Size(136, 17);
            this.rbControleSupervisaoSenha.TabIndex = 30;
            this.rbControleSupervisaoSenha.Tag = "3060";
            this.rbControleSupervisaoSenha.Text = "Liberação por senhaXX";
            this.rbControleSupervisaoSenha.UseVisualStyleBackColor = true;
            this.rbControleSupervisaoSenha.CheckedChanged += new System.EventHandler(this.rbControleSupervisaoSenha_CheckedChanged);
            // 
            // lbControleSupervisao
            // 
            this.lbControleSupervisao.AutoSize = true;
            this.lbControleSupervisao.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbControleSupervisao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbControleSupervisao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbControleSupervisao.Location = new System.Drawing.Point(0, 0);
            this.lbControleSupervisao.Margin = new System.Windows.Forms.Padding(0);
            this.lbControleSupervisao.Name = "lbControleSupervisao";
            this.lbControleSupervisao.Size = new System.Drawing.Size(280, 23);
            this.lbControleSupervisao.TabIndex = 10021;
            this.lbControleSupervisao.Tag = "3019";
            this.lbControleSupervisao.Text = "Controle de supervisãoXX";
            this.lbControleSupervisao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbControleSupervisaoGeral
            // 
            this.rbControleSupervisaoGeral.AutoSize = true;
            this.rbControleSupervisaoGeral.Checked = true;
            this.rbControleSupervisaoGeral.ControleNavegacao = this.navGeral;
            this.rbControleSupervisaoGeral.Location = new System.Drawing.Point(3, 26);
            this.rbControleSupervisaoGeral.Name = "rbControleSupervisaoGeral";
            this.rbControleSupervisaoGeral.Size = new System.Drawing.Size(112, 17);
            this.rbControleSupervisaoGeral.TabIndex = 29;
            this.rbControleSupervisaoGeral.TabStop = true;
            this.rbControleSupervisaoGeral.Tag = "3059";
            this.rbControleSupervisaoGeral.Text = "Liberação geralXX";
            this.rbControleSupervisaoGeral.UseVisualStyleBackColor = true;
            this.rbControleSupervisaoGeral.CheckedChanged += new System.EventHandler(this.rbControleSupervisaoGeral_CheckedChanged);
            // 
            // pImpressaoEtiqueta
            // 
            this.pImpressaoEtiqueta.BackColor = System.Drawing.Color.White;
            this.pImpressaoEtiqueta.ColumnCount = 1;
            this.pImpressaoEtiqueta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pImpressaoEtiqueta.Controls.Add(this.ckAvancaEtiqueta, 0, 3);
            this.pImpressaoEtiqueta.Controls.Add(this.lbImpressaoEtiqueta, 0, 0);
            this.pImpressaoEtiqueta.Controls.Add(this.ckInverteImprEtiqueta, 0, 1);
            this.pImpressaoEtiqueta.Controls.Add(this.ckAtivaImprTextoGenerico, 0, 2);
            this.pImpressaoEtiqueta.Controls.Add(this.ckImprimeDadosFlexiveis, 0, 5);
            this.pImpressaoEtiqueta.Controls.Add(this.ckPapelContinuo, 0, 4);
            this.pImpressaoEtiqueta.Controls.Add(this.ckConsideraImgItemParte2aEtq, 0, 7);
            this.pImpressaoEtiqueta.Controls.Add(this.ckBloqueiaImpressaoAteRetornoZero, 0, 6);
            this.pImpressaoEtiqueta.Location = new System.Drawing.Point(12, 111);
            this.pImpressaoEtiqueta.Name = "pImpressaoEtiqueta";
            this.pImpressaoEtiqueta.RowCount = 9;
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.pImpressaoEtiqueta.Size = new System.Drawing.Size(280, 205);
            this.pImpressaoEtiqueta.TabIndex = 4;
            this.pImpressaoEtiqueta.TabStop = true;
            // 
            // ckAvancaEtiqueta
            // 
            this.ckAvancaEtiqueta.AutoSize = true;
            this.ckAvancaEtiqueta.ControleNavegacao = this.navGeral;
            this.ckAvancaEtiqueta.Location = new System.Drawing.Point(3, 72);
            this.ckAvancaEtiqueta.Name = "ckAvancaEtiqueta";
            this.ckAvancaEtiqueta.Size = new System.Drawing.Size(165, 17);
            this.ckAvancaEtiqueta.TabIndex = 10022;
            this.ckAvancaEtiqueta.Tag = "117071";
            this.ckAvancaEtiqueta.Text = "Avança Etiqueta ao IniciarXX";
            this.ckAvancaEtiqueta.UseVisualStyleBackColor = true;
            // 
            // lbImpressaoEtiqueta
            // 
            this.lbImpressaoEtiqueta.AutoSize = true;
            this.lbImpressaoEtiqueta.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbImpressaoEtiqueta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbImpressaoEtiqueta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImpressaoEtiqueta.Location = new System.Drawing.Point(0, 0);
            this.lbImpressaoEtiqueta.Margin = new System.Windows.Forms.Padding(0);
            this.lbImpressaoEtiqueta.Name = "lbImpressaoEtiqueta";
            this.lbImpressaoEtiqueta.Size = new System.Drawing.Size(280, 23);
            this.lbImpressaoEtiqueta.TabIndex = 10021;
            this.lbImpressaoEtiqueta.Tag = "3017";
            this.lbImpressaoEtiqueta.Text = "Impressão da etiquetaXX";
            this.lbImpressaoEtiqueta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckInverteImprEtiqueta
            // 
            this.ckInverteImprEtiqueta.AutoSize = true;
            this.ckInverteImprEtiqueta.Checked = true;
            this.ckInverteImprEtiqueta.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckInverteImprEtiqueta.ControleNavegacao = this.navGeral;
            this.ckInverteImprEtiqueta.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckInverteImprEtiqueta.Location = new System.Drawing.Point(3, 26);
            this.ckInverteImprEtiqueta.Name = "ckInverteImprEtiqueta";
            this.ckInverteImprEtiqueta.Size = new System.Drawing.Size(274, 17);
            this.ckInverteImprEtiqueta.TabIndex = 25;
            this.ckInverteImprEtiqueta.Tag = "3051";
            this.ckInverteImprEtiqueta.Text = "Inverte a impressão na etiquetaXX";
            this.ckInverteImprEtiqueta.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprTextoGenerico
            // 
            this.ckAtivaImprTextoGenerico.AutoSize = true;
            this.ckAtivaImprTextoGenerico.ControleNavegacao = this.navGeral;
            this.ckAtivaImprTextoGenerico.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckAtivaImprTextoGenerico.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprTextoGenerico.Name = "ckAtivaImprTextoGenerico";
            this.ckAtivaImprTextoGenerico.Size = new System.Drawing.Size(274, 17);
            this.ckAtivaImprTextoGenerico.TabIndex = 27;
            this.ckAtivaImprTextoGenerico.Tag = "3053";
            this.ckAtivaImprTextoGenerico.Text = "Imprime o texto genéricoXX";
            this.ckAtivaImprTextoGenerico.UseVisualStyleBackColor = true;
            this.ckAtivaImprTextoGenerico.CheckedChanged += new System.EventHandler(this.ckAtivaImprTextoGenerico_CheckedChanged);
            // 
            // ckImprimeDadosFlexiveis
            // 
            this.ckImprimeDadosFlexiveis.AutoSize = true;
            this.ckImprimeDadosFlexiveis.ControleNavegacao = this.navGeral;
            this.ckImprimeDadosFlexiveis.Location = new System.Drawing.Point(3, 118);
            this.ckImprimeDadosFlexiveis.Name = "ckImprimeDadosFlexiveis";
            this.ckImprimeDadosFlexiveis.Size = new System.Drawing.Size(150, 17);
            this.ckImprimeDadosFlexiveis.TabIndex = 10025;
            this.ckImprimeDadosFlexiveis.Tag = "3082";
            this.ckImprimeDadosFlexiveis.Text = "Imprime dados flexíveisXX";
            this.ckImprimeDadosFlexiveis.UseVisualStyleBackColor = true;
            // 
            // ckPapelContinuo
            // 
            this.ckPapelContinuo.AutoSize = true;
            this.ckPapelContinuo.ControleNavegacao = this.navGeral;
            this.ckPapelContinuo.Location = new System.Drawing.Point(3, 95);
            this.ckPapelContinuo.Name = "ckPapelContinuo";
            this.ckPapelContinuo.Size = new System.Drawing.Size(180, 17);
            this.ckPapelContinuo.TabIndex = 10024;
            this.ckPapelContinuo.Tag = "3081";
            this.ckPapelContinuo.Text = "Impressão em papel contínuoXX";
            this.ckPapelContinuo.UseVisualStyleBackColor = true;
            // 
            // ckConsideraImgItemParte2aEtq
            // 
            this.ckConsideraImgItemParte2aEtq.ControleNavegacao = this.navGeral;
            this.ckConsideraImgItemParte2aEtq.Location = new System.Drawing.Point(3, 164);
            this.ckConsideraImgItemParte2aEtq.Name = "ckConsideraImgItemParte2aEtq";
            this.pImpressaoEtiqueta.SetRowSpan(this.ckConsideraImgItemParte2aEtq, 2);
            this.ckConsideraImgItemParte2aEtq.Size = new System.Drawing.Size(272, 35);
            this.ckConsideraImgItemParte2aEtq.TabIndex = 10023;
            this.ckConsideraImgItemParte2aEtq.Tag = "3085";
            this.ckConsideraImgItemParte2aEtq.Text = "A imagem de item irá respeitar a flexibilização da segunda etiqueta XX";
            this.ckConsideraImgItemParte2aEtq.UseVisualStyleBackColor = true;
            this.ckConsideraImgItemParte2aEtq.CheckedChanged += new System.EventHandler(this.ckConsideraImgItemParte_CheckedChanged);
            // 
            // ckBloqueiaImpressaoAteRetornoZero
            // 
            this.ckBloqueiaImpressaoAteRetornoZero.ControleNavegacao = this.navGeral;
            this.ckBloqueiaImpressaoAteRetornoZero.Location = new System.Drawing.Point(3, 141);
            this.ckBloqueiaImpressaoAteRetornoZero.Name = "ckBloqueiaImpressaoAteRetornoZero";
            this.ckBloqueiaImpressaoAteRetornoZero.Size = new System.Drawing.Size(272, 17);
            this.ckBloqueiaImpressaoAteRetornoZero.TabIndex = 10027;
            this.ckBloqueiaImpressaoAteRetornoZero.Tag = "3087";
            this.ckBloqueiaImpressaoAteRetornoZero.Text = "Bloqueia a impressão até retorno do peso a zero XX";
            this.ckBloqueiaImpressaoAteRetornoZero.UseVisualStyleBackColor = true;
            // 
            // pTempoVisualizacao
            // 
            this.pTempoVisualizacao.BackColor = System.Drawing.Color.White;
            this.pTempoVisualizacao.ColumnCount = 2;
            this.pTempoVisualizacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTempoVisualizacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.pTempoVisualizacao.Controls.Add(this.lbTempoVisualizacaoPreco, 0, 1);
            this.pTempoVisualizacao.Controls.Add(this.lbTempoVisualizacaoDescritivo, 0, 0);
            this.pTempoVisualizacao.Controls.Add(this.cbTempoVisualizacaoPreco, 1, 1);
            this.pTempoVisualizacao.Controls.Add(this.cbTempoVisualizacaoDescritivo, 1, 0);
            this.pTempoVisualizacao.Location = new System.Drawing.Point(600, 135);
            this.pTempoVisualizacao.Name = "pTempoVisualizacao";
            this.pTempoVisualizacao.RowCount = 3;
            this.pTempoVisualizacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTempoVisualizacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTempoVisualizacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTempoVisualizacao.Size = new System.Drawing.Size(291, 50);
            this.pTempoVisualizacao.TabIndex = 49;
            this.pTempoVisualizacao.TabStop = true;
            // 
            // lbTempoVisualizacaoPreco
            // 
            this.lbTempoVisualizacaoPreco.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTempoVisualizacaoPreco.AutoSize = true;
            this.lbTempoVisualizacaoPreco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTempoVisualizacaoPreco.Location = new System.Drawing.Point(3, 28);
            this.lbTempoVisualizacaoPreco.Name = "lbTempoVisualizacaoPreco";
            this.lbTempoVisualizacaoPreco.Size = new System.Drawing.Size(86, 13);
            this.lbTempoVisualizacaoPreco.TabIndex = 10024;
            this.lbTempoVisualizacaoPreco.Tag = "3050";
            this.lbTempoVisualizacaoPreco.Text = "Preço do itemXX";
            this.lbTempoVisualizacaoPreco.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTempoVisualizacaoDescritivo
            // 
            this.lbTempoVisualizacaoDescritivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTempoVisualizacaoDescritivo.AutoSize = true;
            this.lbTempoVisualizacaoDescritivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTempoVisualizacaoDescritivo.Location = new System.Drawing.Point(3, 5);
            this.lbTempoVisualizacaoDescritivo.Name = "lbTempoVisualizacaoDescritivo";
            this.lbTempoVisualizacaoDescritivo.Size = new System.Drawing.Size(105, 13);
            this.lbTempoVisualizacaoDescritivo.TabIndex = 10021;
            this.lbTempoVisualizacaoDescritivo.Tag = "3049";
            this.lbTempoVisualizacaoDescritivo.Text = "Descritivo do itemXX";
            this.lbTempoVisualizacaoDescritivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTempoVisualizacaoPreco
            // 
            this.cbTempoVisualizacaoPreco.ControleNavegacao = this.navGeral;
            this.cbTempoVisualizacaoPreco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoVisualizacaoPreco.FormattingEnabled = true;
            this.cbTempoVisualizacaoPreco.Location = new System.Drawing.Point(154, 26);
            this.cbTempoVisualizacaoPreco.Name = "cbTempoVisualizacaoPreco";
            this.cbTempoVisualizacaoPreco.Obrigatorio = false;
            this.cbTempoVisualizacaoPreco.Size = new System.Drawing.Size(76, 21);
            this.cbTempoVisualizacaoPreco.TabIndex = 51;
            this.cbTempoVisualizacaoPreco.ValidaMesmoInvisivelOuDisable = false;
            // 
            // cbTempoVisualizacaoDescritivo
            // 
            this.cbTempoVisualizacaoDescritivo.ControleNavegacao = this.navGeral;
            this.cbTempoVisualizacaoDescritivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoVisualizacaoDescritivo.FormattingEnabled = true;
            this.cbTempoVisualizacaoDescritivo.Location = new System.Drawing.Point(154, 3);
            this.cbTempoVisualizacaoDescritivo.Name = "cbTempoVisualizacaoDescritivo";
            this.cbTempoVisualizacaoDescritivo.Obrigatorio = false;
            this.cbTempoVisualizacaoDescritivo.Size = new System.Drawing.Size(76, 21);
            this.cbTempoVisualizacaoDescritivo.TabIndex = 50;
            this.cbTempoVisualizacaoDescritivo.ValidaMesmoInvisivelOuDisable = false;
            // 
            // pDisplayRetornoSonoro
            // 
            this.pDisplayRetornoSonoro.BackColor = System.Drawing.Color.White;
            this.pDisplayRetornoSonoro.ColumnCount = 1;
            this.pDisplayRetornoSonoro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDisplayRetornoSonoro.Controls.Add(this.lbDisplayRetornoSonoro, 0, 0);
            this.pDisplayRetornoSonoro.Controls.Add(this.ckAtivaApresentacaoRelogio, 0, 1);
            this.pDisplayRetornoSonoro.Controls.Add(this.ckAtivaBeeper, 0, 3);
            this.pDisplayRetornoSonoro.Controls.Add(this.ckAtivaSupressao, 0, 2);
            this.pDisplayRetornoSonoro.Location = new System.Drawing.Point(600, 20);
            this.pDisplayRetornoSonoro.Name = "pDisplayRetornoSonoro";
            this.pDisplayRetornoSonoro.RowCount = 4;
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.Size = new System.Drawing.Size(291, 92);
            this.pDisplayRetornoSonoro.TabIndex = 45;
            this.pDisplayRetornoSonoro.TabStop = true;
            // 
            // lbDisplayRetornoSonoro
            // 
            this.lbDisplayRetornoSonoro.AutoSize = true;
            this.lbDisplayRetornoSonoro.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDisplayRetornoSonoro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDisplayRetornoSonoro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDisplayRetornoSonoro.Location = new System.Drawing.Point(0, 0);
            this.lbDisplayRetornoSonoro.Margin = new System.Windows.Forms.Padding(0);
            this.lbDisplayRetornoSonoro.Name = "lbDisplayRetornoSonoro";
            this.lbDisplayRetornoSonoro.Size = new System.Drawing.Size(291, 23);
            this.lbDisplayRetornoSonoro.TabIndex = 10021;
            this.lbDisplayRetornoSonoro.Tag = "3014";
            this.lbDisplayRetornoSonoro.Text = "Display e retorno sonoroXX";
            this.lbDisplayRetornoSonoro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaApresentacaoRelogio
            // 
            this.ckAtivaApresentacaoRelogio.AutoSize = true;
            this.ckAtivaApresentacaoRelogio.ControleNavegacao = this.navGeral;
            this.ckAtivaApresentacaoRelogio.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaApresentacaoRelogio.Name = "ckAtivaApresentacaoRelogio";
            this.ckAtivaApresentacaoRelogio.Size = new System.Drawing.Size(100, 17);
            this.ckAtivaApresentacaoRelogio.TabIndex = 46;
            this.ckAtivaApresentacaoRelogio.Tag = "3044";
            this.ckAtivaApresentacaoRelogio.Text = "Exibe relógioXX";
            this.ckAtivaApresentacaoRelogio.UseVisualStyleBackColor = true;
            // 
            // ckAtivaBeeper
            // 
            this.ckAtivaBeeper.AutoSize = true;
            this.ckAtivaBeeper.Checked = true;
            this.ckAtivaBeeper.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaBeeper.ControleNavegacao = this.navGeral;
            this.ckAtivaBeeper.Location = new System.Drawing.Point(3, 72);
            this.ckAtivaBeeper.Name = "ckAtivaBeeper";
            this.ckAtivaBeeper.Size = new System.Drawing.Size(230, 17);
            this.ckAtivaBeeper.TabIndex = 48;
            this.ckAtivaBeeper.Tag = "3046";
            this.ckAtivaBeeper.Text = "Ativa retorno sonoro do teclado (beeper)XX";
            this.ckAtivaBeeper.UseVisualStyleBackColor = true;
            // 
            // ckAtivaSupressao
            // 
            this.ckAtivaSupressao.AutoSize = true;
            this.ckAtivaSupressao.Checked = true;
            this.ckAtivaSupressao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaSupressao.ControleNavegacao = this.navGeral;
            this.ckAtivaSupressao.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaSupressao.Name = "ckAtivaSupressao";
            this.ckAtivaSupressao.Size = new System.Drawing.Size(190, 17);
            this.ckAtivaSupressao.TabIndex = 47;
            this.ckAtivaSupressao.Tag = "3045";
            this.ckAtivaSupressao.Text = "Suprime zeros não significativosXX";
            this.ckAtivaSupressao.UseVisualStyleBackColor = true;
            // 
            // pModoCodigo
            // 
            this.pModoCodigo.BackColor = System.Drawing.Color.White;
            this.pModoCodigo.ColumnCount = 1;
            this.pModoCodigo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pModoCodigo.Controls.Add(this.lbModoCodigo, 0, 0);
            this.pModoCodigo.Controls.Add(this.ckAtivaImprPLU, 0, 2);
            this.pModoCodigo.Controls.Add(this.ckAtivaReimpressao, 0, 3);
            this.pModoCodigo.Controls.Add(this.ckAtivaModoCodigo, 0, 1);
            this.pModoCodigo.Location = new System.Drawing.Point(9, 436);
            this.pModoCodigo.Name = "pModoCodigo";
            this.pModoCodigo.RowCount = 4;
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.Size = new System.Drawing.Size(280, 92);
            this.pModoCodigo.TabIndex = 17;
            this.pModoCodigo.TabStop = true;
            // 
            // lbModoCodigo
            // 
            this.lbModoCodigo.AutoSize = true;
            this.lbModoCodigo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbModoCodigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbModoCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModoCodigo.Location = new System.Drawing.Point(0, 0);
            this.lbModoCodigo.Margin = new System.Windows.Forms.Padding(0);
            this.lbModoCodigo.Name = "lbModoCodigo";
            this.lbModoCodigo.Size = new System.Drawing.Size(280, 23);
            this.lbModoCodigo.TabIndex = 10021;
            this.lbModoCodigo.Tag = "3013";
            this.lbModoCodigo.Text = "Modo códigoXX";
            this.lbModoCodigo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprPLU
            // 
            this.ckAtivaImprPLU.AutoSize = true;
            this.ckAtivaImprPLU.Checked = true;
            this.ckAtivaImprPLU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprPLU.ControleNavegacao = this.navGeral;
            this.ckAtivaImprPLU.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprPLU.Name = "ckAtivaImprPLU";
            this.ckAtivaImprPLU.Size = new System.Drawing.Size(214, 17);
            this.ckAtivaImprPLU.TabIndex = 19;
            this.ckAtivaImprPLU.Tag = "3042";
            this.ckAtivaImprPLU.Text = "Imprime após pesquisa do item (PLU)XX";
            this.ckAtivaImprPLU.UseVisualStyleBackColor = true;
            // 
            // ckAtivaReimpressao
            // 
            this.ckAtivaReimpressao.AutoSize = true;
            this.ckAtivaReimpressao.Checked = true;
            this.ckAtivaReimpressao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaReimpressao.ControleNavegacao = this.navGeral;
            this.ckAtivaReimpressao.Location = new System.Drawing.Point(3, 72);
            this.ckAtivaReimpressao.Name = "ckAtivaReimpressao";
            this.ckAtivaReimpressao.Size = new System.Drawing.Size(175, 17);
            this.ckAtivaReimpressao.TabIndex = 20;
            this.ckAtivaReimpressao.Tag = "3043";
            this.ckAtivaReimpressao.Text = "Reimprime com peso estávelXX";
            this.ckAtivaReimpressao.UseVisualStyleBackColor = true;
            // 
            // ckAtivaModoCodigo
            // 
            this.ckAtivaModoCodigo.AutoSize = true;
            this.ckAtivaModoCodigo.Checked = true;
            this.ckAtivaModoCodigo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaModoCodigo.ControleNavegacao = this.navGeral;
            this.ckAtivaModoCodigo.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaModoCodigo.Name = "ckAtivaModoCodigo";
            this.ckAtivaModoCodigo.Size = new System.Drawing.Size(135, 17);
            this.ckAtivaModoCodigo.TabIndex = 18;
            this.ckAtivaModoCodigo.Tag = "3041";
            this.ckAtivaModoCodigo.Text = "Ativa modo diversosXX";
            this.ckAtivaModoCodigo.UseVisualStyleBackColor = true;
            // 
            // pImagem
            // 
            this.pImagem.BackColor = System.Drawing.Color.White;
            this.pImagem.ColumnCount = 1;
            this.pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pImagem.Controls.Add(this.lbImagem, 0, 0);
            this.pImagem.Controls.Add(this.ckAtivaImprImagemCabecalho, 0, 1);
            this.pImagem.Controls.Add(this.ckAtivaImprImagemRodape, 0, 2);
            this.pImagem.Location = new System.Drawing.Point(298, 560);
            this.pImagem.Name = "pImagem";
            this.pImagem.RowCount = 3;
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImagem.Size = new System.Drawing.Size(280, 67);
            this.pImagem.TabIndex = 42;
            this.pImagem.TabStop = true;
            // 
            // lbImagem
            // 
            this.lbImagem.AutoSize = true;
            this.lbImagem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbImagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImagem.Location = new System.Drawing.Point(0, 0);
            this.lbImagem.Margin = new System.Windows.Forms.Padding(0);
            this.lbImagem.Name = "lbImagem";
            this.lbImagem.Size = new System.Drawing.Size(280, 23);
            this.lbImagem.TabIndex = 10021;
            this.lbImagem.Tag = "3012";
            this.lbImagem.Text = "ImagensXX";
            this.lbImagem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprImagemCabecalho
            // 
            this.ckAtivaImprImagemCabecalho.AutoSize = true;
            this.ckAtivaImprImagemCabecalho.ControleNavegacao = this.navGeral;
            this.ckAtivaImprImagemCabecalho.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprImagemCabecalho.Name = "ckAtivaImprImagemCabecalho";
            this.ckAtivaImprImagemCabecalho.Size = new System.Drawing.Size(192, 17);
            this.ckAtivaImprImagemCabecalho.TabIndex = 43;
            this.ckAtivaImprImagemCabecalho.Tag = "3039";
            this.ckAtivaImprImagemCabecalho.Text = "Imprime a imagem de cabeçalhoXX";
            this.ckAtivaImprImagemCabecalho.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprImagemRodape
            // 
            this.ckAtivaImprImagemRodape.AutoSize = true;
            this.ckAtivaImprImagemRodape.ControleNavegacao = this.navGeral;
            this.ckAtivaImprImagemRodape.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprImagemRodape.Name = "ckAtivaImprImagemRodape";
            this.ckAtivaImprImagemRodape.Size = new System.Drawing.Size(175, 17);
            this.ckAtivaImprImagemRodape.TabIndex = 44;
            this.ckAtivaImprImagemRodape.Tag = "3040";
            this.ckAtivaImprImagemRodape.Text = "Imprime a imagem de rodapéXX";
            this.ckAtivaImprImagemRodape.UseVisualStyleBackColor = true;
            this.ckAtivaImprImagemRodape.CheckedChanged += new System.EventHandler(this.ckAtivaImprImagemRodape_CheckedChanged);
            // 
            // pHora
            // 
            this.pHora.BackColor = System.Drawing.Color.White;
            this.pHora.ColumnCount = 1;
            this.pHora.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pHora.Controls.Add(this.lbHora, 0, 0);
            this.pHora.Controls.Add(this.ckAtivaImprHora, 0, 1);
            this.pHora.Location = new System.Drawing.Point(9, 319);
            this.pHora.Name = "pHora";
            this.pHora.RowCount = 2;
            this.pHora.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pHora.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pHora.Size = new System.Drawing.Size(280, 46);
            this.pHora.TabIndex = 12;
            this.pHora.TabStop = true;
            // 
            // lbHora
            // 
            this.lbHora.AutoSize = true;
            this.lbHora.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbHora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHora.Location = new System.Drawing.Point(0, 0);
            this.lbHora.Margin = new System.Windows.Forms.Padding(0);
            this.lbHora.Name = "lbHora";
            this.lbHora.Size = new System.Drawing.Size(280, 23);
            this.lbHora.TabIndex = 10021;
            this.lbHora.Tag = "3009";
            this.lbHora.Text = "HoraXX";
            this.lbHora.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprHora
            // 
            this.ckAtivaImprHora.AutoSize = true;
            this.ckAtivaImprHora.Checked = true;
            this.ckAtivaImprHora.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprHora.ControleNavegacao = this.navGeral;
            this.ckAtivaImprHora.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprHora.Name = "ckAtivaImprHora";
            this.ckAtivaImprHora.Size = new System.Drawing.Size(100, 17);
            this.ckAtivaImprHora.TabIndex = 13;
            this.ckAtivaImprHora.Tag = "3035";
            this.ckAtivaImprHora.Text = "Imprime horaXX";
            this.ckAtivaImprHora.UseVisualStyleBackColor = true;
            // 
            // pLote
            // 
            this.pLote.BackColor = System.Drawing.Color.White;
            this.pLote.ColumnCount = 1;
            this.pLote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pLote.Controls.Add(this.rbLoteEstendido, 0, 6);
            this.pLote.Controls.Add(this.lbLote, 0, 0);
            this.pLote.Controls.Add(this.ckAtivaImprLote, 0, 1);
            this.pLote.Controls.Add(this.ckDigitacaoLote, 0, 2);
            this.pLote.Controls.Add(this.rbTipoLoteTemporario, 0, 4);
            this.pLote.Controls.Add(this.rbTipoLoteFixo, 0, 3);
            this.pLote.Controls.Add(this.rbTipoLoteSolicitado, 0, 5);
            this.pLote.Location = new System.Drawing.Point(298, 348);
            this.pLote.Name = "pLote";
            this.pLote.RowCount = 7;
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.Size = new System.Drawing.Size(280, 162);
            this.pLote.TabIndex = 34;
            this.pLote.TabStop = true;
            // 
            // rbLoteEstendido
            // 
            this.rbLoteEstendido.AutoSize = true;
            this.rbLoteEstendido.ControleNavegacao = this.navGeral;
            this.rbLoteEstendido.Location = new System.Drawing.Point(23, 141);
            this.rbLoteEstendido.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbLoteEstendido.Name = "rbLoteEstendido";
            this.rbLoteEstendido.Size = new System.Drawing.Size(112, 17);
            this.rbLoteEstendido.TabIndex = 10022;
            this.rbLoteEstendido.Tag = "3084";
            this.rbLoteEstendido.Text = "Lote estendido XX";
            this.rbLoteEstendido.UseVisualStyleBackColor = true;
            this.rbLoteEstendido.CheckedChanged += new System.EventHandler(this.rbLoteEstendido_CheckedChanged);
            // 
            // lbLote
            // 
            this.lbLote.AutoSize = true;
            this.lbLote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbLote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLote.Location = new System.Drawing.Point(0, 0);
            this.lbLote.Margin = new System.Windows.Forms.Padding(0);
            this.lbLote.Name = "lbLote";
            this.lbLote.Size = new System.Drawing.Size(280, 23);
            this.lbLote.TabIndex = 10021;
            this.lbLote.Tag = "3008";
            this.lbLote.Text = "LoteXX";
            this.lbLote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprLote
            // 
            this.ckAtivaImprLote.AutoSize = true;
            this.ckAtivaImprLote.ControleNavegacao = this.navGeral;
            this.ckAtivaImprLote.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprLote.Name = "ckAtivaImprLote";
            this.ckAtivaImprLote.Size = new System.Drawing.Size(238, 17);
            this.ckAtivaImprLote.TabIndex = 35;
            this.ckAtivaImprLote.Tag = "3030";
            this.ckAtivaImprLote.Text = "Imprime legenda LOTE ao invés de DATAXX";
            this.ckAtivaImprLote.UseVisualStyleBackColor = true;
            // 
            // ckDigitacaoLote
            // 
            this.ckDigitacaoLote.AutoSize = true;
            this.ckDigitacaoLote.ControleNavegacao = this.navGeral;
            this.ckDigitacaoLote.Location = new System.Drawing.Point(3, 49);
            this.ckDigitacaoLote.Name = "ckDigitacaoLote";
            this.ckDigitacaoLote.Size = new System.Drawing.Size(201, 17);
            this.ckDigitacaoLote.TabIndex = 36;
            this.ckDigitacaoLote.Tag = "3031";
            this.ckDigitacaoLote.Text = "Ativa digitação do lote na balançaXX";
            this.ckDigitacaoLote.UseVisualStyleBackColor = true;
            this.ckDigitacaoLote.CheckedChanged += new System.EventHandler(this.ckDigitacaoLote_CheckedChanged);
            // 
            // rbTipoLoteTemporario
            // 
            this.rbTipoLoteTemporario.AutoSize = true;
            this.rbTipoLoteTemporario.ControleNavegacao = this.navGeral;
            this.rbTipoLoteTemporario.Location = new System.Drawing.Point(23, 95);
            this.rbTipoLoteTemporario.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbTipoLoteTemporario.Name = "rbTipoLoteTemporario";
            this.rbTipoLoteTemporario.Size = new System.Drawing.Size(151, 17);
            this.rbTipoLoteTemporario.TabIndex = 38;
            this.rbTipoLoteTemporario.Tag = "3033";
            this.rbTipoLoteTemporario.Text = "Lote Temporário (Prix 5)XX";
            this.rbTipoLoteTemporario.UseVisualStyleBackColor = true;
            this.rbTipoLoteTemporario.CheckedChanged += new System.EventHandler(this.rbTipoLoteTemporario_CheckedChanged);
            // 
            // rbTipoLoteFixo
            // 
            this.rbTipoLoteFixo.AutoSize = true;
            this.rbTipoLoteFixo.Checked = true;
            this.rbTipoLoteFixo.ControleNavegacao = this.navGeral;
            this.rbTipoLoteFixo.Location = new System.Drawing.Point(23, 72);
            this.rbTipoLoteFixo.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbTipoLoteFixo.Name = "rbTipoLoteFixo";
            this.rbTipoLoteFixo.Size = new System.Drawing.Size(155, 17);
            this.rbTipoLoteFixo.TabIndex = 37;
            this.rbTipoLoteFixo.TabStop = true;
            this.rbTipoLoteFixo.Tag = "3032";
            this.rbTipoLoteFixo.Text = "Lote Fixo (Prix 4 e Prix 5)XX";
            this.rbTipoLoteFixo.UseVisualStyleBackColor = true;
            this.rbTipoLoteFixo.CheckedChanged += new System.EventHandler(this.rbTipoLoteFixo_CheckedChanged);
            // 
            // rbTipoLoteSolicitado
            // 
            this.rbTipoLoteSolicitado.AutoSize = true;
            this.rbTipoLoteSolicitado.ControleNavegacao = this.navGeral;
            this.rbTipoLoteSolicitado.Location = new System.Drawing.Point(23, 118);
            this.rbTipoLoteSolicitado.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbTipoLoteSolicitado.Name = "rbTipoLoteSolicitado";
            this.rbTipoLoteSolicitado.Size = new System.Drawing.Size(144, 17);
            this.rbTipoLoteSolicitado.TabIndex = 39;
            this.rbTipoLoteSolicitado.Tag = "3034";
            this.rbTipoLoteSolicitado.Text = "Lote Solicitado (Prix 5)XX";
            this.rbTipoLoteSolicitado.UseVisualStyleBackColor = true;
            this.rbTipoLoteSolicitado.CheckedChanged += new System.EventHandler(this.rbTipoLoteSolicitado_CheckedChanged);
            // 
            // pDescritivoItem
            // 
            this.pDescritivoItem.BackColor = System.Drawing.Color.White;
            this.pDescritivoItem.ColumnCount = 1;
            this.pDescritivoItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDescritivoItem.Controls.Add(this.lbDescritivoItem, 0, 0);
            this.pDescritivoItem.Controls.Add(this.rbTipoDescritivoUmaLinha, 0, 1);
            this.pDescritivoItem.Controls.Add(this.rbTipoDescritivoDuasLinhas, 0, 2);
            this.pDescritivoItem.Location = new System.Drawing.Point(12, 39);
            this.pDescritivoItem.Name = "pDescritivoItem";
            this.pDescritivoItem.RowCount = 3;
            this.pDescritivoItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDescritivoItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDescritivoItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDescritivoItem.Size = new System.Drawing.Size(280, 69);
            this.pDescritivoItem.TabIndex = 3;
            this.pDescritivoItem.TabStop = true;
            // 
            // lbDescritivoItem
            // 
            this.lbDescritivoItem.AutoSize = true;
            this.lbDescritivoItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDescritivoItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDescritivoItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescritivoItem.Location = new System.Drawing.Point(0, 0);
            this.lbDescritivoItem.Margin = new System.Windows.Forms.Padding(0);
            this.lbDescritivoItem.Name = "lbDescritivoItem";
            this.lbDescritivoItem.Size = new System.Drawing.Size(280, 23);
            this.lbDescritivoItem.TabIndex = 0;
            this.lbDescritivoItem.Tag = "3005";
            this.lbDescritivoItem.Text = "Descritivo do itemXX";
            this.lbDescritivoItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbTipoDescritivoUmaLinha
            // 
            this.rbTipoDescritivoUmaLinha.AutoSize = true;
            this.rbTipoDescritivoUmaLinha.Checked = true;
            this.rbTipoDescritivoUmaLinha.ControleNavegacao = this.navGeral;
            this.rbTipoDescritivoUmaLinha.Location = new System.Drawing.Point(3, 26);
            this.rbTipoDescritivoUmaLinha.Name = "rbTipoDescritivoUmaLinha";
            this.rbTipoDescritivoUmaLinha.Size = new System.Drawing.Size(144, 17);
            this.rbTipoDescritivoUmaLinha.TabIndex = 4;
            this.rbTipoDescritivoUmaLinha.TabStop = true;
            this.rbTipoDescritivoUmaLinha.Tag = "3021";
            this.rbTipoDescritivoUmaLinha.Text = "1 linha (25 caracteres)XX";
            this.rbTipoDescritivoUmaLinha.UseVisualStyleBackColor = true;
            this.rbTipoDescritivoUmaLinha.CheckedChanged += new System.EventHandler(this.rbTipoDescritivoUmaLinha_CheckedChanged);
            // 
            // rbTipoDescritivoDuasLinhas
            // 
            this.rbTipoDescritivoDuasLinhas.AutoSize = true;
            this.rbTipoDescritivoDuasLinhas.ControleNavegacao = this.navGeral;
            this.rbTipoDescritivoDuasLinhas.Location = new System.Drawing.Point(3, 49);
            this.rbTipoDescritivoDuasLinhas.Name = "rbTipoDescritivoDuasLinhas";
            this.rbTipoDescritivoDuasLinhas.Size = new System.Drawing.Size(149, 17);
            this.rbTipoDescritivoDuasLinhas.TabIndex = 5;
            this.rbTipoDescritivoDuasLinhas.Tag = "3022";
            this.rbTipoDescritivoDuasLinhas.Text = "2 linhas (50 caracteres)XX";
            this.rbTipoDescritivoDuasLinhas.UseVisualStyleBackColor = true;
            this.rbTipoDescritivoDuasLinhas.CheckedChanged += new System.EventHandler(this.rbTipoDescritivoDuasLinhas_CheckedChanged);
            // 
            // pPreEmpacotamento
            // 
            this.pPreEmpacotamento.BackColor = System.Drawing.Color.White;
            this.pPreEmpacotamento.ColumnCount = 1;
            this.pPreEmpacotamento.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pPreEmpacotamento.Controls.Add(this.lbPreEmpacotamento, 0, 0);
            this.pPreEmpacotamento.Controls.Add(this.ckAtivaComandoImpr, 0, 1);
            this.pPreEmpacotamento.Location = new System.Drawing.Point(7, 531);
            this.pPreEmpacotamento.Name = "pPreEmpacotamento";
            this.pPreEmpacotamento.RowCount = 2;
            this.pPreEmpacotamento.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPreEmpacotamento.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPreEmpacotamento.Size = new System.Drawing.Size(280, 46);
            this.pPreEmpacotamento.TabIndex = 21;
            this.pPreEmpacotamento.TabStop = true;
            // 
            // lbPreEmpacotamento
            // 
            this.lbPreEmpacotamento.AutoSize = true;
            this.lbPreEmpacotamento.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbPreEmpacotamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPreEmpacotamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPreEmpacotamento.Location = new System.Drawing.Point(0, 0);
            this.lbPreEmpacotamento.Margin = new System.Windows.Forms.Padding(0);
            this.lbPreEmpacotamento.Name = "lbPreEmpacotamento";
            this.lbPreEmpacotamento.Size = new System.Drawing.Size(280, 23);
            this.lbPreEmpacotamento.TabIndex = 10021;
            this.lbPreEmpacotamento.Tag = "3015";
            this.lbPreEmpacotamento.Text = "Pré-empacotamentoXX";
            this.lbPreEmpacotamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaComandoImpr
            // 
            this.ckAtivaComandoImpr.AutoSize = true;
            this.ckAtivaComandoImpr.Checked = true;
            this.ckAtivaComandoImpr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaComandoImpr.ControleNavegacao = this.navGeral;
            this.ckAtivaComandoImpr.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaComandoImpr.Name = "ckAtivaComandoImpr";
            this.ckAtivaComandoImpr.Size = new System.Drawing.Size(169, 17);
            this.ckAtivaComandoImpr.TabIndex = 22;
            this.ckAtivaComandoImpr.Tag = "3047";
            this.ckAtivaComandoImpr.Text = "Ativa impressão automáticaXX";
            this.ckAtivaComandoImpr.UseVisualStyleBackColor = true;
            // 
            // pTara
            // 
            this.pTara.BackColor = System.Drawing.Color.White;
            this.pTara.ColumnCount = 1;
            this.pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTara.Controls.Add(this.ckBloqueiaAtivaTaraPredeterminada, 0, 3);
            this.pTara.Controls.Add(this.ckAtivaTaraProgramada, 0, 2);
            this.pTara.Controls.Add(this.lbTara, 0, 0);
            this.pTara.Controls.Add(this.ckAtivaImprTara, 0, 1);
            this.pTara.Location = new System.Drawing.Point(298, 252);
            this.pTara.Name = "pTara";
            this.pTara.RowCount = 4;
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTara.Size = new System.Drawing.Size(280, 94);
            this.pTara.TabIndex = 31;
            this.pTara.TabStop = true;
            // 
            // ckBloqueiaAtivaTaraPredeterminada
            // 
            this.ckBloqueiaAtivaTaraPredeterminada.AutoSize = true;
            this.ckBloqueiaAtivaTaraPredeterminada.ControleNavegacao = this.navGeral;
            this.ckBloqueiaAtivaTaraPredeterminada.Enabled = false;
            this.ckBloqueiaAtivaTaraPredeterminada.Location = new System.Drawing.Point(3, 72);
            this.ckBloqueiaAtivaTaraPredeterminada.Name = "ckBloqueiaAtivaTaraPredeterminada";
            this.ckBloqueiaAtivaTaraPredeterminada.Size = new System.Drawing.Size(213, 17);
            this.ckBloqueiaAtivaTaraPredeterminada.TabIndex = 10023;
            this.ckBloqueiaAtivaTaraPredeterminada.Tag = "116752";
            this.ckBloqueiaAtivaTaraPredeterminada.Text = "Bloqueia ativa a tara predeterminadaXX";
            this.ckBloqueiaAtivaTaraPredeterminada.UseVisualStyleBackColor = true;
            // 
            // ckAtivaTaraProgramada
            // 
            this.ckAtivaTaraProgramada.AutoSize = true;
            this.ckAtivaTaraProgramada.ControleNavegacao = this.navGeral;
            this.ckAtivaTaraProgramada.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaTaraProgramada.Name = "ckAtivaTaraProgramada";
            this.ckAtivaTaraProgramada.Size = new System.Drawing.Size(164, 17);
            this.ckAtivaTaraProgramada.TabIndex = 10022;
            this.ckAtivaTaraProgramada.Tag = "3024";
            this.ckAtivaTaraProgramada.Text = "Ativa tara pré-determinadaXX";
            this.ckAtivaTaraProgramada.UseVisualStyleBackColor = true;
            this.ckAtivaTaraProgramada.CheckedChanged += new System.EventHandler(this.ckAtivaTaraProgramada_CheckedChanged);
            // 
            // lbTara
            // 
            this.lbTara.AutoSize = true;
            this.lbTara.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbTara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTara.Location = new System.Drawing.Point(0, 0);
            this.lbTara.Margin = new System.Windows.Forms.Padding(0);
            this.lbTara.Name = "lbTara";
            this.lbTara.Size = new System.Drawing.Size(280, 23);
            this.lbTara.TabIndex = 10021;
            this.lbTara.Tag = "3006";
            this.lbTara.Text = "TaraXX";
            this.lbTara.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprTara
            // 
            this.ckAtivaImprTara.AutoSize = true;
            this.ckAtivaImprTara.Checked = true;
            this.ckAtivaImprTara.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprTara.ControleNavegacao = this.navGeral;
            this.ckAtivaImprTara.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprTara.Name = "ckAtivaImprTara";
            this.ckAtivaImprTara.Size = new System.Drawing.Size(97, 17);
            this.ckAtivaImprTara.TabIndex = 32;
            this.ckAtivaImprTara.Tag = "3023";
            this.ckAtivaImprTara.Text = "Imprime taraXX";
            this.ckAtivaImprTara.UseVisualStyleBackColor = true;
            // 
            // pDatas
            // 
            this.pDatas.BackColor = System.Drawing.Color.White;
            this.pDatas.ColumnCount = 1;
            this.pDatas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDatas.Controls.Add(this.ckDataSacrificio, 0, 5);
            this.pDatas.Controls.Add(this.lbDatas, 0, 0);
            this.pDatas.Controls.Add(this.ckContarDia, 0, 4);
            this.pDatas.Controls.Add(this.ckAtivaImprDataEmbalagem, 0, 1);
            this.pDatas.Controls.Add(this.ckAtivaImprDataValidade, 0, 2);
            this.pDatas.Controls.Add(this.ckAtivaDataRetroativa, 0, 3);
            this.pDatas.Location = new System.Drawing.Point(298, 39);
            this.pDatas.Name = "pDatas";
            this.pDatas.RowCount = 6;
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.Size = new System.Drawing.Size(280, 140);
            this.pDatas.TabIndex = 6;
            this.pDatas.TabStop = true;
            // 
            // ckDataSacrificio
            // 
            this.ckDataSacrificio.AutoSize = true;
            this.ckDataSacrificio.Checked = true;
            this.ckDataSacrificio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDataSacrificio.ControleNavegacao = this.navGeral;
            this.ckDataSacrificio.Location = new System.Drawing.Point(3, 118);
            this.ckDataSacrificio.Name = "ckDataSacrificio";
            this.ckDataSacrificio.Size = new System.Drawing.Size(228, 17);
            this.ckDataSacrificio.TabIndex = 10022;
            this.ckDataSacrificio.Tag = "3083";
            this.ckDataSacrificio.Text = "Habilita solicitação de data de sacrifícioXX";
            this.ckDataSacrificio.UseVisualStyleBackColor = true;
            // 
            // lbDatas
            // 
            this.lbDatas.AutoSize = true;
            this.lbDatas.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDatas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDatas.Location = new System.Drawing.Point(0, 0);
            this.lbDatas.Margin = new System.Windows.Forms.Padding(0);
            this.lbDatas.Name = "lbDatas";
            this.lbDatas.Size = new System.Drawing.Size(280, 23);
            this.lbDatas.TabIndex = 10021;
            this.lbDatas.Tag = "3007";
            this.lbDatas.Text = "DatasXX";
            this.lbDatas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckContarDia
            // 
            this.ckContarDia.AutoSize = true;
            this.ckContarDia.Checked = true;
            this.ckContarDia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckContarDia.ControleNavegacao = this.navGeral;
            this.ckContarDia.Location = new System.Drawing.Point(3, 95);
            this.ckContarDia.Name = "ckContarDia";
            this.ckContarDia.Size = new System.Drawing.Size(211, 17);
            this.ckContarDia.TabIndex = 11;
            this.ckContarDia.Tag = "3029";
            this.ckContarDia.Text = "Contar dia atual na data de validadeXX";
            this.ckContarDia.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprDataEmbalagem
            // 
            this.ckAtivaImprDataEmbalagem.AutoSize = true;
            this.ckAtivaImprDataEmbalagem.Checked = true;
            this.ckAtivaImprDataEmbalagem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprDataEmbalagem.ControleNavegacao = this.navGeral;
            this.ckAtivaImprDataEmbalagem.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprDataEmbalagem.Name = "ckAtivaImprDataEmbalagem";
            this.ckAtivaImprDataEmbalagem.Size = new System.Drawing.Size(172, 17);
            this.ckAtivaImprDataEmbalagem.TabIndex = 7;
            this.ckAtivaImprDataEmbalagem.Tag = "3025";
            this.ckAtivaImprDataEmbalagem.Text = "Imprime data de embalagemXX";
            this.ckAtivaImprDataEmbalagem.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprDataValidade
            // 
            this.ckAtivaImprDataValidade.AutoSize = true;
            this.ckAtivaImprDataValidade.Checked = true;
            this.ckAtivaImprDataValidade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprDataValidade.ControleNavegacao = this.navGeral;
            this.ckAtivaImprDataValidade.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprDataValidade.Name = "ckAtivaImprDataValidade";
            this.ckAtivaImprDataValidade.Size = new System.Drawing.Size(158, 17);
            this.ckAtivaImprDataValidade.TabIndex = 8;
            this.ckAtivaImprDataValidade.Tag = "3026";
            this.ckAtivaImprDataValidade.Text = "Imprime data de validadeXX";
            this.ckAtivaImprDataValidade.UseVisualStyleBackColor = true;
            // 
            // ckAtivaDataRetroativa
            // 
            this.ckAtivaDataRetroativa.AutoSize = true;
            this.ckAtivaDataRetroativa.ControleNavegacao = this.navGeral;
            this.ckAtivaDataRetroativa.Location = new System.Drawing.Point(3, 72);
            this.ckAtivaDataRetroativa.Name = "ckAtivaDataRetroativa";
            this.ckAtivaDataRetroativa.Size = new System.Drawing.Size(135, 17);
            this.ckAtivaDataRetroativa.TabIndex = 9;
            this.ckAtivaDataRetroativa.Tag = "3027";
            this.ckAtivaDataRetroativa.Text = "Ativa data retroativaXX";
            this.ckAtivaDataRetroativa.UseVisualStyleBackColor = true;
            // 
            // pAcumulador
            // 
            this.pAcumulador.BackColor = System.Drawing.Color.White;
            this.pAcumulador.ColumnCount = 1;
            this.pAcumulador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pAcumulador.Controls.Add(this.ckAtivaAcumulados, 0, 1);
            this.pAcumulador.Controls.Add(this.lbAcumulador, 0, 0);
            this.pAcumulador.Location = new System.Drawing.Point(298, 511);
            this.pAcumulador.Name = "pAcumulador";
            this.pAcumulador.RowCount = 2;
            this.pAcumulador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pAcumulador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pAcumulador.Size = new System.Drawing.Size(280, 46);
            this.pAcumulador.TabIndex = 40;
            this.pAcumulador.TabStop = true;
            // 
            // ckAtivaAcumulados
            // 
            this.ckAtivaAcumulados.AutoSize = true;
            this.ckAtivaAcumulados.Checked = true;
            this.ckAtivaAcumulados.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaAcumulados.ControleNavegacao = this.navGeral;
            this.ckAtivaAcumulados.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaAcumulados.Name = "ckAtivaAcumulados";
            this.ckAtivaAcumulados.Size = new System.Drawing.Size(211, 17);
            this.ckAtivaAcumulados.TabIndex = 41;
            this.ckAtivaAcumulados.Tag = "3036";
            this.ckAtivaAcumulados.Text = "Ativa o acumulador de preço e pesoXX";
            this.ckAtivaAcumulados.UseVisualStyleBackColor = true;
            this.ckAtivaAcumulados.CheckedChanged += new System.EventHandler(this.ckAtivaAcumulados_CheckedChanged);
            // 
            // lbAcumulador
            // 
            this.lbAcumulador.AutoSize = true;
            this.lbAcumulador.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbAcumulador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAcumulador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAcumulador.Location = new System.Drawing.Point(0, 0);
            this.lbAcumulador.Margin = new System.Windows.Forms.Padding(0);
            this.lbAcumulador.Name = "lbAcumulador";
            this.lbAcumulador.Size = new System.Drawing.Size(280, 23);
            this.lbAcumulador.TabIndex = 10021;
            this.lbAcumulador.Tag = "3010";
            this.lbAcumulador.Text = "Acumulador de dadosXX";
            this.lbAcumulador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pInfoComplementar
            // 
            this.pInfoComplementar.BackColor = System.Drawing.Color.White;
            this.pInfoComplementar.ColumnCount = 1;
            this.pInfoComplementar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pInfoComplementar.Controls.Add(this.lbInfoComplementar, 0, 0);
            this.pInfoComplementar.Controls.Add(this.ckAtivaImprInformacaoExtra, 0, 1);
            this.pInfoComplementar.Controls.Add(this.ckAtivaImprInformacaoNutricional, 0, 2);
            this.pInfoComplementar.Location = new System.Drawing.Point(9, 364);
            this.pInfoComplementar.Name = "pInfoComplementar";
            this.pInfoComplementar.RowCount = 3;
            this.pInfoComplementar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pInfoComplementar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pInfoComplementar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pInfoComplementar.Size = new System.Drawing.Size(280, 69);
            this.pInfoComplementar.TabIndex = 14;
            this.pInfoComplementar.TabStop = true;
            // 
            // lbInfoComplementar
            // 
            this.lbInfoComplementar.AutoSize = true;
            this.lbInfoComplementar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbInfoComplementar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInfoComplementar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfoComplementar.Location = new System.Drawing.Point(0, 0);
            this.lbInfoComplementar.Margin = new System.Windows.Forms.Padding(0);
            this.lbInfoComplementar.Name = "lbInfoComplementar";
            this.lbInfoComplementar.Size = new System.Drawing.Size(280, 23);
            this.lbInfoComplementar.TabIndex = 10021;
            this.lbInfoComplementar.Tag = "3011";
            this.lbInfoComplementar.Text = "Informações complementaresXX";
            this.lbInfoComplementar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprInformacaoExtra
            // 
            this.ckAtivaImprInformacaoExtra.AutoSize = true;
            this.ckAtivaImprInformacaoExtra.Checked = true;
            this.ckAtivaImprInformacaoExtra.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprInformacaoExtra.ControleNavegacao = this.navGeral;
            this.ckAtivaImprInformacaoExtra.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprInformacaoExtra.Name = "ckAtivaImprInformacaoExtra";
            this.ckAtivaImprInformacaoExtra.Size = new System.Drawing.Size(166, 17);
            this.ckAtivaImprInformacaoExtra.TabIndex = 15;
            this.ckAtivaImprInformacaoExtra.Tag = "3037";
            this.ckAtivaImprInformacaoExtra.Text = "Imprime a informação extraXX";
            this.ckAtivaImprInformacaoExtra.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprInformacaoNutricional
            // 
            this.ckAtivaImprInformacaoNutricional.AutoSize = true;
            this.ckAtivaImprInformacaoNutricional.Checked = true;
            this.ckAtivaImprInformacaoNutricional.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprInformacaoNutricional.ControleNavegacao = this.navGeral;
            this.ckAtivaImprInformacaoNutricional.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprInformacaoNutricional.Name = "ckAtivaImprInformacaoNutricional";
            this.ckAtivaImprInformacaoNutricional.Size = new System.Drawing.Size(191, 17);
            this.ckAtivaImprInformacaoNutricional.TabIndex = 16;
            this.ckAtivaImprInformacaoNutricional.Tag = "3038";
            this.ckAtivaImprInformacaoNutricional.Text = "Imprime a informação nutricionalXX";
            this.ckAtivaImprInformacaoNutricional.UseVisualStyleBackColor = true;
            // 
            // btnPadrao
            // 
            this.btnPadrao.Image = ((System.Drawing.Image)(resources.GetObject("btnPadrao.Image")));
            this.btnPadrao.Location = new System.Drawing.Point(3, 3);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 23);
            this.btnPadrao.TabIndex = 200008;
            this.btnPadrao.Tag = "3062";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // pnlBotaoPadrao
            // 
            this.pnlBotaoPadrao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBotaoPadrao.Controls.Add(this.btnPadrao);
            this.pnlBotaoPadrao.Location = new System.Drawing.Point(922, 187);
            this.pnlBotaoPadrao.Name = "pnlBotaoPadrao";
            this.pnlBotaoPadrao.Size = new System.Drawing.Size(81, 30);
            this.pnlBotaoPadrao.TabIndex = 200007;
            // 
            // pModoComanda
            // 
            this.pModoComanda.BackColor = System.Drawing.Color.White;
            this.pModoComanda.ColumnCount = 1;
            this.pModoComanda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pModoComanda.Controls.Add(this.label1, 0, 0);
            this.pModoComanda.Controls.Add(this.rbMCLigadoComBarcode, 0, 3);
            this.pModoComanda.Controls.Add(this.rbMCDesligado, 0, 1);
            this.pModoComanda.Controls.Add(this.rbMCLigadoSemBarcode, 0, 2);
            this.pModoComanda.Location = new System.Drawing.Point(601, 370);
            this.pModoComanda.Name = "pModoComanda";
            this.pModoComanda.RowCount = 4;
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pModoComanda.Size = new System.Drawing.Size(291, 92);
            this.pModoComanda.TabIndex = 10034;
            this.pModoComanda.TabStop = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 23);
            this.label1.TabIndex = 10021;
            this.label1.Tag = "3509";
            this.label1.Text = "ModoComandaXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbMCLigadoComBarcode
            // 
            this.rbMCLigadoComBarcode.AutoSize = true;
            this.rbMCLigadoComBarcode.ControleNavegacao = this.navGeral;
            this.rbMCLigadoComBarcode.Location = new System.Drawing.Point(3, 72);
            this.rbMCLigadoComBarcode.Name = "rbMCLigadoComBarcode";
            this.rbMCLigadoComBarcode.Size = new System.Drawing.Size(244, 17);
            this.rbMCLigadoComBarcode.TabIndex = 10025;
            this.rbMCLigadoComBarcode.Tag = "3508";
            this.rbMCLigadoComBarcode.Text = "Ligado, com impressão do código de barrasXX";
            this.rbMCLigadoComBarcode.UseVisualStyleBackColor = true;
            this.rbMCLigadoComBarcode.CheckedChanged += new System.EventHandler(this.rbMCLigadoComBarcode_CheckedChanged);
            // 
            // rbMCDesligado
            // 
            this.rbMCDesligado.AutoSize = true;
            this.rbMCDesligado.Checked = true;
            this.rbMCDesligado.ControleNavegacao = this.navGeral;
            this.rbMCDesligado.Location = new System.Drawing.Point(3, 26);
            this.rbMCDesligado.Name = "rbMCDesligado";
            this.rbMCDesligado.Size = new System.Drawing.Size(86, 17);
            this.rbMCDesligado.TabIndex = 10022;
            this.rbMCDesligado.TabStop = true;
            this.rbMCDesligado.Tag = "3506";
            this.rbMCDesligado.Text = "DesligadoXX";
            this.rbMCDesligado.UseVisualStyleBackColor = true;
            this.rbMCDesligado.CheckedChanged += new System.EventHandler(this.rbMCDesligado_CheckedChanged);
            // 
            // rbMCLigadoSemBarcode
            // 
            this.rbMCLigadoSemBarcode.AutoSize = true;
            this.rbMCLigadoSemBarcode.ControleNavegacao = this.navGeral;
            this.rbMCLigadoSemBarcode.Location = new System.Drawing.Point(3, 49);
            this.rbMCLigadoSemBarcode.Name = "rbMCLigadoSemBarcode";
            this.rbMCLigadoSemBarcode.Size = new System.Drawing.Size(243, 17);
            this.rbMCLigadoSemBarcode.TabIndex = 10024;
            this.rbMCLigadoSemBarcode.Tag = "3507";
            this.rbMCLigadoSemBarcode.Text = "Ligado, sem impressão do código de barrasXX";
            this.rbMCLigadoSemBarcode.UseVisualStyleBackColor = true;
            this.rbMCLigadoSemBarcode.CheckedChanged += new System.EventHandler(this.rbMCLigadoSemBarcode_CheckedChanged);
            // 
            // pDataValidade
            // 
            this.pDataValidade.BackColor = System.Drawing.Color.White;
            this.pDataValidade.ColumnCount = 1;
            this.pDataValidade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDataValidade.Controls.Add(this.lbControleDataValidade, 0, 0);
            this.pDataValidade.Controls.Add(this.ckSolicitaDataInvesDias, 0, 1);
            this.pDataValidade.Location = new System.Drawing.Point(7, 580);
            this.pDataValidade.Name = "pDataValidade";
            this.pDataValidade.RowCount = 2;
            this.pDataValidade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDataValidade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDataValidade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pDataValidade.Size = new System.Drawing.Size(280, 46);
            this.pDataValidade.TabIndex = 10035;
            this.pDataValidade.TabStop = true;
            // 
            // lbControleDataValidade
            // 
            this.lbControleDataValidade.AutoSize = true;
            this.lbControleDataValidade.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbControleDataValidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbControleDataValidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbControleDataValidade.Location = new System.Drawing.Point(0, 0);
            this.lbControleDataValidade.Margin = new System.Windows.Forms.Padding(0);
            this.lbControleDataValidade.Name = "lbControleDataValidade";
            this.lbControleDataValidade.Size = new System.Drawing.Size(280, 23);
            this.lbControleDataValidade.TabIndex = 10021;
            this.lbControleDataValidade.Tag = "3510";
            this.lbControleDataValidade.Text = "Controle de Data de ValidadeXX";
            this.lbControleDataValidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckSolicitaDataInvesDias
            // 
            this.ckSolicitaDataInvesDias.AutoSize = true;
            this.ckSolicitaDataInvesDias.ControleNavegacao = this.navGeral;
            this.ckSolicitaDataInvesDias.Location = new System.Drawing.Point(3, 26);
            this.ckSolicitaDataInvesDias.Name = "ckSolicitaDataInvesDias";
            this.ckSolicitaDataInvesDias.Size = new System.Drawing.Size(236, 17);
            this.ckSolicitaDataInvesDias.TabIndex = 43;
            this.ckSolicitaDataInvesDias.Tag = "3512";
            this.ckSolicitaDataInvesDias.Text = "Solicita data ao invés de dias de validadeXX";
            this.ckSolicitaDataInvesDias.UseVisualStyleBackColor = true;
            // 
            // pOperadores
            // 
            this.pOperadores.BackColor = System.Drawing.Color.White;
            this.pOperadores.ColumnCount = 1;
            this.pOperadores.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pOperadores.Controls.Add(this.ckBloqueiaTecladoOperador, 0, 2);
            this.pOperadores.Controls.Add(this.label2, 0, 0);
            this.pOperadores.Controls.Add(this.ckOperadores, 0, 1);
            this.pOperadores.Location = new System.Drawing.Point(601, 504);
            this.pOperadores.Name = "pOperadores";
            this.pOperadores.RowCount = 3;
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pOperadores.Size = new System.Drawing.Size(291, 70);
            this.pOperadores.TabIndex = 10036;
            this.pOperadores.TabStop = true;
            // 
            // ckBloqueiaTecladoOperador
            // 
            this.ckBloqueiaTecladoOperador.AutoSize = true;
            this.ckBloqueiaTecladoOperador.ControleNavegacao = this.navGeral;
            this.ckBloqueiaTecladoOperador.Location = new System.Drawing.Point(3, 49);
            this.ckBloqueiaTecladoOperador.Name = "ckBloqueiaTecladoOperador";
            this.ckBloqueiaTecladoOperador.Size = new System.Drawing.Size(180, 17);
            this.ckBloqueiaTecladoOperador.TabIndex = 10025;
            this.ckBloqueiaTecladoOperador.Tag = "3088";
            this.ckBloqueiaTecladoOperador.Text = "Bloqueia o teclado para login XX";
            this.ckBloqueiaTecladoOperador.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(291, 23);
            this.label2.TabIndex = 10021;
            this.label2.Tag = "3078";
            this.label2.Text = "OperadoresXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckOperadores
            // 
            this.ckOperadores.AutoSize = true;
            this.ckOperadores.ControleNavegacao = this.navGeral;
            this.ckOperadores.Location = new System.Drawing.Point(3, 26);
            this.ckOperadores.Name = "ckOperadores";
            this.ckOperadores.Size = new System.Drawing.Size(223, 17);
            this.ckOperadores.TabIndex = 43;
            this.ckOperadores.Tag = "3079";
            this.ckOperadores.Text = "Ativa  o gerenciamento de  operadoresXX";
            this.ckOperadores.UseVisualStyleBackColor = true;
            // 
            // lbTempoVisualizacao
            // 
            this.lbTempoVisualizacao.AutoSize = true;
            this.lbTempoVisualizacao.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbTempoVisualizacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTempoVisualizacao.Location = new System.Drawing.Point(600, 118);
            this.lbTempoVisualizacao.Margin = new System.Windows.Forms.Padding(0);
            this.lbTempoVisualizacao.Name = "lbTempoVisualizacao";
            this.lbTempoVisualizacao.Size = new System.Drawing.Size(214, 13);
            this.lbTempoVisualizacao.TabIndex = 10037;
            this.lbTempoVisualizacao.Tag = "3016";
            this.lbTempoVisualizacao.Text = "Tempo de visualização no displayXX";
            this.lbTempoVisualizacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckModoComunicaOpera
            // 
            this.ckModoComunicaOpera.AutoSize = true;
            this.ckModoComunicaOpera.ControleNavegacao = this.navGeral;
            this.ckModoComunicaOpera.Location = new System.Drawing.Point(3, 26);
            this.ckModoComunicaOpera.Name = "ckModoComunicaOpera";
            this.ckModoComunicaOpera.Size = new System.Drawing.Size(173, 17);
            this.ckModoComunicaOpera.TabIndex = 57;
            this.ckModoComunicaOpera.Tag = "3077";
            this.ckModoComunicaOpera.Text = "Ativa Modo comunica-operaXX";
            this.ckModoComunicaOpera.UseVisualStyleBackColor = true;
            // 
            // pComunicaOpera
            // 
            this.pComunicaOpera.BackColor = System.Drawing.Color.White;
            this.pComunicaOpera.ColumnCount = 1;
            this.pComunicaOpera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pComunicaOpera.Controls.Add(this.label4, 0, 0);
            this.pComunicaOpera.Controls.Add(this.ckModoComunicaOpera, 0, 1);
            this.pComunicaOpera.Location = new System.Drawing.Point(600, 322);
            this.pComunicaOpera.Name = "pComunicaOpera";
            this.pComunicaOpera.RowCount = 2;
            this.pComunicaOpera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pComunicaOpera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pComunicaOpera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pComunicaOpera.Size = new System.Drawing.Size(292, 46);
            this.pComunicaOpera.TabIndex = 56;
            this.pComunicaOpera.TabStop = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(292, 23);
            this.label4.TabIndex = 10021;
            this.label4.Tag = "3513";
            this.label4.Text = "Modo comunica-opera";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckAtivaModoQuebra, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(601, 577);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(291, 46);
            this.tableLayoutPanel1.TabIndex = 10038;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(291, 23);
            this.label3.TabIndex = 10021;
            this.label3.Tag = "3100";
            this.label3.Text = "Modo QuebraXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaModoQuebra
            // 
            this.ckAtivaModoQuebra.AutoSize = true;
            this.ckAtivaModoQuebra.ControleNavegacao = this.navGeral;
            this.ckAtivaModoQuebra.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaModoQuebra.Name = "ckAtivaModoQuebra";
            this.ckAtivaModoQuebra.Size = new System.Drawing.Size(129, 17);
            this.ckAtivaModoQuebra.TabIndex = 22;
            this.ckAtivaModoQuebra.Tag = "3101";
            this.ckAtivaModoQuebra.Text = "Ativa modo quebraXX";
            this.ckAtivaModoQuebra.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbTempoRetorno, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(600, 281);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(291, 39);
            this.tableLayoutPanel2.TabIndex = 10039;
            this.tableLayoutPanel2.TabStop = true;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(178, 26);
            this.label6.TabIndex = 10021;
            this.label6.Tag = "3202";
            this.label6.Text = "Tempo para retorno automático (em segundos)XX";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTempoRetorno
            // 
            this.cbTempoRetorno.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTempoRetorno.ControleNavegacao = this.navGeral;
            this.cbTempoRetorno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoRetorno.FormattingEnabled = true;
            this.cbTempoRetorno.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "40",
            "50",
            "60"});
            this.cbTempoRetorno.Location = new System.Drawing.Point(194, 7);
            this.cbTempoRetorno.Name = "cbTempoRetorno";
            this.cbTempoRetorno.Obrigatorio = false;
            this.cbTempoRetorno.Size = new System.Drawing.Size(86, 21);
            this.cbTempoRetorno.TabIndex = 50;
            this.cbTempoRetorno.ValidaMesmoInvisivelOuDisable = false;
            this.cbTempoRetorno.SelectedIndexChanged += new System.EventHandler(this.validacaoComboBox2_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 642);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 10040;
            this.label5.Text = ".";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 40;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frCadConfParametroBalanca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 704);
            this.ContaRegistros = true;
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "frCadConfParametroBalanca";
            this.Tag = "3000";
            this.Text = "Cadastro ParametrosBalanca XX";
            this.Load += new System.EventHandler(this.frCadParametrosBalanca_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.pPrix5.ResumeLayout(false);
            this.pPrix5.PerformLayout();
            this.pControleSupervisao.ResumeLayout(false);
            this.pControleSupervisao.PerformLayout();
            this.pImpressaoEtiqueta.ResumeLayout(false);
            this.pImpressaoEtiqueta.PerformLayout();
            this.pTempoVisualizacao.ResumeLayout(false);
            this.pTempoVisualizacao.PerformLayout();
            this.pDisplayRetornoSonoro.ResumeLayout(false);
            this.pDisplayRetornoSonoro.PerformLayout();
            this.pModoCodigo.ResumeLayout(false);
            this.pModoCodigo.PerformLayout();
            this.pImagem.ResumeLayout(false);
            this.pImagem.PerformLayout();
            this.pHora.ResumeLayout(false);
            this.pHora.PerformLayout();
            this.pLote.ResumeLayout(false);
            this.pLote.PerformLayout();
            this.pDescritivoItem.ResumeLayout(false);
            this.pDescritivoItem.PerformLayout();
            this.pPreEmpacotamento.ResumeLayout(false);
            this.pPreEmpacotamento.PerformLayout();
            this.pTara.ResumeLayout(false);
            this.pTara.PerformLayout();
            this.pDatas.ResumeLayout(false);
            this.pDatas.PerformLayout();
            this.pAcumulador.ResumeLayout(false);
            this.pAcumulador.PerformLayout();
            this.pInfoComplementar.ResumeLayout(false);
            this.pInfoComplementar.PerformLayout();
            this.pnlBotaoPadrao.ResumeLayout(false);
            this.pModoComanda.ResumeLayout(false);
            this.pModoComanda.PerformLayout();
            this.pDataValidade.ResumeLayout(false);
            this.pDataValidade.PerformLayout();
            this.pOperadores.ResumeLayout(false);
            this.pOperadores.PerformLayout();
            this.pComunicaOpera.ResumeLayout(false);
            this.pComunicaOpera.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Atributos
        private System.Windows.Forms.Label lbCodigo;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtData;
        private System.Windows.Forms.Label lbData;
        private Negocio.Persistencia.ParametroBalancaNegocio FParametrosBalancaNegocio;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private ValidacaoTextBox txtDescricao;
        private ValidacaoTextBox txtSenha;
        private System.Windows.Forms.Label lbSenha;
        private System.Windows.Forms.Label lbDescricao;
        private System.Windows.Forms.TableLayoutPanel pPrix5;
        private System.Windows.Forms.Label lbPrix5;
        private System.Windows.Forms.TableLayoutPanel pControleSupervisao;
        private ValidacaoRadioButton rbControleSupervisaoSenha;
        private System.Windows.Forms.Label lbControleSupervisao;
        private ValidacaoRadioButton rbControleSupervisaoGeral;
        private System.Windows.Forms.TableLayoutPanel pImpressaoEtiqueta;
        private ValidacaoCheckBox ckInverteImprEtiqueta;
        private System.Windows.Forms.TableLayoutPanel pTempoVisualizacao;
        private ValidacaoComboBox cbTempoVisualizacaoDescritivo;
        private System.Windows.Forms.Label lbTempoVisualizacaoPreco;
        private ValidacaoComboBox cbTempoVisualizacaoPreco;
        private System.Windows.Forms.Label lbTempoVisualizacaoDescritivo;
        private System.Windows.Forms.TableLayoutPanel pDisplayRetornoSonoro;
        private ValidacaoCheckBox ckAtivaApresentacaoRelogio;
        private ValidacaoCheckBox ckAtivaBeeper;
        private ValidacaoCheckBox ckAtivaSupressao;
        private System.Windows.Forms.TableLayoutPanel pModoCodigo;
        private System.Windows.Forms.Label lbModoCodigo;
        private ValidacaoCheckBox ckAtivaImprPLU;
        private ValidacaoCheckBox ckAtivaReimpressao;
        private ValidacaoCheckBox ckAtivaModoCodigo;
        private System.Windows.Forms.TableLayoutPanel pImagem;
        private System.Windows.Forms.Label lbImagem;
        private ValidacaoCheckBox ckAtivaImprImagemCabecalho;
        private ValidacaoCheckBox ckAtivaImprImagemRodape;
        private System.Windows.Forms.TableLayoutPanel pHora;
        private System.Windows.Forms.Label lbHora;
        private ValidacaoCheckBox ckAtivaImprHora;
        private System.Windows.Forms.TableLayoutPanel pLote;
        private ValidacaoCheckBox ckAtivaImprLote;
        private System.Windows.Forms.Label lbLote;
        private ValidacaoCheckBox ckDigitacaoLote;
        private ValidacaoRadioButton rbTipoLoteTemporario;
        private ValidacaoRadioButton rbTipoLoteFixo;
        private ValidacaoRadioButton rbTipoLoteSolicitado;
        private System.Windows.Forms.TableLayoutPanel pDescritivoItem;
        private System.Windows.Forms.Label lbDescritivoItem;
        private ValidacaoRadioButton rbTipoDescritivoUmaLinha;
        private ValidacaoRadioButton rbTipoDescritivoDuasLinhas;
        private System.Windows.Forms.TableLayoutPanel pPreEmpacotamento;
        private System.Windows.Forms.Label lbPreEmpacotamento;
        private System.Windows.Forms.TableLayoutPanel pTara;
        private System.Windows.Forms.Label lbTara;
        private ValidacaoCheckBox ckAtivaImprTara;
        private System.Windows.Forms.TableLayoutPanel pDatas;
        private System.Windows.Forms.Label lbDatas;
        private ValidacaoCheckBox ckContarDia;
        private ValidacaoCheckBox ckAtivaImprDataEmbalagem;
        private ValidacaoCheckBox ckAtivaImprDataValidade;
        private ValidacaoCheckBox ckAtivaDataRetroativa;
        private System.Windows.Forms.TableLayoutPanel pAcumulador;
        private System.Windows.Forms.Label lbAcumulador;
        private ValidacaoCheckBox ckAtivaAcumulados;
        private System.Windows.Forms.TableLayoutPanel pInfoComplementar;
        private System.Windows.Forms.Label lbInfoComplementar;
        private ValidacaoCheckBox ckAtivaImprInformacaoExtra;
        private ValidacaoCheckBox ckAtivaImprInformacaoNutricional;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnPadrao;
        private System.Windows.Forms.Panel pnlBotaoPadrao;
        private System.Windows.Forms.TableLayoutPanel pModoComanda;
        private System.Windows.Forms.Label label1;
        private ValidacaoRadioButton rbMCLigadoComBarcode;
        private ValidacaoRadioButton rbMCDesligado;
        private ValidacaoRadioButton rbMCLigadoSemBarcode;
        private System.Windows.Forms.TableLayoutPanel pDataValidade;
        private System.Windows.Forms.Label lbControleDataValidade;
        private System.Windows.Forms.TableLayoutPanel pOperadores;
        private System.Windows.Forms.Label label2;
        private ValidacaoCheckBox ckOperadores;
        private ValidacaoCheckBox ckSolicitaDataInvesDias;
        private System.Windows.Forms.Label lbDisplayRetornoSonoro;
        private System.Windows.Forms.TableLayoutPanel pComunicaOpera;
        private System.Windows.Forms.Label label4;
        private ValidacaoCheckBox ckModoComunicaOpera;
        private System.Windows.Forms.Label lbTempoVisualizacao;
        private System.Windows.Forms.Label lbImpressaoEtiqueta;
        private ValidacaoCheckBox ckAvancaEtiqueta;
        private ValidacaoCheckBox ckConsideraImgItemParte2aEtq;
        private ValidacaoCheckBox ckAtivaImprTextoGenerico;
        private ValidacaoCheckBox ckBloqueiaAtivaTaraPredeterminada;
        private ValidacaoCheckBox ckAtivaTaraProgramada;
        private ValidacaoCheckBox ckAtivaComandoImpr;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private ValidacaoCheckBox ckAtivaModoQuebra;
        private ValidacaoCheckBox ckImprimeDadosFlexiveis;
        private ValidacaoCheckBox ckPapelContinuo;
        private ValidacaoRadioButton rbLoteEstendido;
        private ValidacaoCheckBox ckDataSacrificio;
        private ValidacaoCheckBox ckAutoServico;
        private ValidacaoCheckBox ckExibrPrecoNoTeclado;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label6;
        private ValidacaoComboBox cbTempoRetorno;
        private ValidacaoCheckBox ckExibrCodigoNoTeclado;
        private System.Windows.Forms.Label label5;
        private ValidacaoCheckBox ckBloqueiaTecladoOperador;
        private ValidacaoCheckBox ckBloqueiaImpressaoAteRetornoZero;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion Atributos

        public struct CONSTANTES
        {
            //Vetor de erro
            public const int TAG_SENHA_TAMANHO_MIN = 3080;
        }
    }
}
