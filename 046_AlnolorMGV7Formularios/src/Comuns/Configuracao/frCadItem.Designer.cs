namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using System.Windows.Forms;

    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Formularios.Controles;
    using Alnolor.MGV7.Negocio.Persistencia;

    using DevExpress.XtraEditors.Mask;

    partial class frCadItem
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCadItem));
            this.lbCodigoItem = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.lbPreco = new System.Windows.Forms.Label();
            this.lbPrecoPromocional = new System.Windows.Forms.Label();
            this.lbLinhaDescritivo1 = new System.Windows.Forms.Label();
            this.lbDiasValidade = new System.Windows.Forms.Label();
            this.txtEAN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtCodigoEspecial = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbLote = new System.Windows.Forms.Label();
            this.lbIndicadorUso = new System.Windows.Forms.Label();
            this.btnCampoExtra2 = new System.Windows.Forms.Button();
            this.btnCampoExtra1 = new System.Windows.Forms.Button();
            this.btnConservacao = new System.Windows.Forms.Button();
            this.btnFracionador = new System.Windows.Forms.Button();
            this.btnImagemItem = new System.Windows.Forms.Button();
            this.btnTara = new System.Windows.Forms.Button();
            this.btnFornecedor = new System.Windows.Forms.Button();
            this.btnInfoExtra = new System.Windows.Forms.Button();
            this.lbInfoExtra = new System.Windows.Forms.Label();
            this.lbDepartamento = new System.Windows.Forms.Label();
            this.btnAlinhaCentro = new System.Windows.Forms.Button();
            this.btnAlinhaEsquerda = new System.Windows.Forms.Button();
            this.lbLinhaDescritivo2 = new System.Windows.Forms.Label();
            this.lbInfoNutricional = new System.Windows.Forms.Label();
            this.btnInfoNutricional = new System.Windows.Forms.Button();
            this.lbTaraPreDeterminada = new System.Windows.Forms.Label();
            this.lbFornecedor = new System.Windows.Forms.Label();
            this.lbFracionador = new System.Windows.Forms.Label();
            this.lbConservacao = new System.Windows.Forms.Label();
            this.lbCampoExtra1 = new System.Windows.Forms.Label();
            this.lbCampoExtra2 = new System.Windows.Forms.Label();
            this.lbImagemItem = new System.Windows.Forms.Label();
            this.gbAssociacaoManualDados = new System.Windows.Forms.GroupBox();
            this.btnAssociar = new System.Windows.Forms.Button();
            this.lbAvisoAssociacao = new System.Windows.Forms.Label();
            this.btnDepartamento = new System.Windows.Forms.Button();
            this.txtCodigoItem = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtIndicadorUso = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDiasValidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtLinhaDescritivo2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FEtiquetaProvedorValidacaoDescritivo1e2 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
            this.FEtiquetaProvedorValidacaoDescritivo3e4 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
            this.pnlSom = new System.Windows.Forms.Panel();
            this.lbSomItem = new System.Windows.Forms.Label();
            this.txtSomItem = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbSom = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.btnSomItem = new System.Windows.Forms.Button();
            this.txtLote = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtTaraPreDeterminada = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtInfoExtra = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtInfoNutricional = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtFornecedor = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtFracionador = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtConservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtCampoExtra1 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtCampoExtra2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtImagemItem = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbTara = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbInfExtra = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbInfNutricional = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbFornecedor = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbFracionador = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbConservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbCampoExtra1 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbCampoExtra2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbImagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.FItemNegocio = new Alnolor.MGV7.Negocio.Persistencia.ItemNegocio();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.cbDepartamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckEmbalagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckApresentacaoValidadeBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckValidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.txtLinhaDescritivo1 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnGlaciamento = new System.Windows.Forms.Button();
            this.cbGlaciamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtGlaciamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbGlaciamento = new System.Windows.Forms.Label();
            this.flpCadastros = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlInfExtra = new System.Windows.Forms.Panel();
            this.pnlInfNutri = new System.Windows.Forms.Panel();
            this.pnlFracionador = new System.Windows.Forms.Panel();
            this.pnlConservacao = new System.Windows.Forms.Panel();
            this.pnlCE1 = new System.Windows.Forms.Panel();
            this.pnlCE2 = new System.Windows.Forms.Panel();
            this.pnlCE3 = new System.Windows.Forms.Panel();
            this.cbCampoExtra3 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbCampoExtra3 = new System.Windows.Forms.Label();
            this.txtCampoExtra3 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.btnCampoExtra3 = new System.Windows.Forms.Button();
            this.pnlCE4 = new System.Windows.Forms.Panel();
            this.cbCampoExtra4 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbCampoExtra4 = new System.Windows.Forms.Label();
            this.txtCampoExtra4 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.btnCampoExtra4 = new System.Windows.Forms.Button();
            this.pnlImagem = new System.Windows.Forms.Panel();
            this.pnlGlaciamento = new System.Windows.Forms.Panel();
            this.pnlMidia = new System.Windows.Forms.Panel();
            this.cbMidia = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.btnMidia = new System.Windows.Forms.Button();
            this.lbMidias = new System.Windows.Forms.Label();
            this.txtMidia = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.pnlTara = new System.Windows.Forms.Panel();
            this.btnTarasAssociadas = new System.Windows.Forms.Button();
            this.cbTipoVenda = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pnlEAN = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlCodigoEspecial = new System.Windows.Forms.Panel();
            this.lblCodigoEspecial = new System.Windows.Forms.Label();
            this.btnDeptosAssociados = new System.Windows.Forms.Button();
            this.txtPreco = new DevExpress.XtraEditors.TextEdit();
            this.txtPrecoPromocional = new DevExpress.XtraEditors.TextEdit();
            this.txtLinhaDescritivo3 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtLinhaDescritivo4 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbLinhaDescritivo3 = new System.Windows.Forms.Label();
            this.lbLinhaDescritivo4 = new System.Windows.Forms.Label();
            this.cbAtivo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pnlFornecedor = new System.Windows.Forms.Panel();
            this.btnFornecedorAssociado = new System.Windows.Forms.Button();
            this.ckApresentacaoValidadeFornecedor = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckSolicitaTaraNaOperacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.btnPrecoFuturo = new System.Windows.Forms.Button();
            this.pnlPreco3 = new System.Windows.Forms.Panel();
            this.txtPreco3 = new DevExpress.XtraEditors.TextEdit();
            this.lblPreco3 = new System.Windows.Forms.Label();
            this.panelAtivoIndustrializado = new System.Windows.Forms.Panel();
            this.cbIndustrializado = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbAssociacaoManualDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.flpCadastros.SuspendLayout();
            this.pnlInfExtra.SuspendLayout();
            this.pnlInfNutri.SuspendLayout();
            this.pnlFracionador.SuspendLayout();
            this.pnlConservacao.SuspendLayout();
            this.pnlCE1.SuspendLayout();
            this.pnlCE2.SuspendLayout();
            this.pnlCE3.SuspendLayout();
            this.pnlCE4.SuspendLayout();
            this.pnlImagem.SuspendLayout();
            this.pnlGlaciamento.SuspendLayout();
            this.pnlMidia.SuspendLayout();
            this.pnlTara.SuspendLayout();
            this.pnlEAN.SuspendLayout();
            this.pnlCodigoEspecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecoPromocional.Properties)).BeginInit();
            this.pnlFornecedor.SuspendLayout();
            this.pnlPreco3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreco3.Properties)).BeginInit();
            this.panelAtivoIndustrializado.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FItemNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigoItem;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(754, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 537);
            this.navGeral.TabIndex = 0;
            this.navGeral.OnAlteracaoEstadoNavegacao += new System.EventHandler(this.navGeral_OnAlteracaoEstadoNavegacao);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AntesDeInserir += new System.EventHandler(this.navGeral_AntesDeInserir);
            this.navGeral.AposIncluir += this.NavGeral_AposIncluir;
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(844, 49);
            this.pConsulta.TabIndex = 2;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(490, 0);
            this.pOrganizaBotoes.TabIndex = 0;
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.Location = new System.Drawing.Point(272, 13);
            this.btnConsultaComplexa.TabIndex = 1;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.Location = new System.Drawing.Point(166, 13);
            this.btnConsultaSimples.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.panelAtivoIndustrializado);
            this.pTraducao.Controls.Add(this.pnlTara);
            this.pTraducao.Controls.Add(this.pnlPreco3);
            this.pTraducao.Controls.Add(this.btnPrecoFuturo);
            this.pTraducao.Controls.Add(this.ckSolicitaTaraNaOperacao);
            this.pTraducao.Controls.Add(this.pnlCodigoEspecial);
            this.pTraducao.Controls.Add(this.pnlEAN);
            this.pTraducao.Controls.Add(this.ckApresentacaoValidadeFornecedor);
            this.pTraducao.Controls.Add(this.pnlFornecedor);
            this.pTraducao.Controls.Add(this.txtLinhaDescritivo3);
            this.pTraducao.Controls.Add(this.txtLinhaDescritivo4);
            this.pTraducao.Controls.Add(this.gbAssociacaoManualDados);
            this.pTraducao.Controls.Add(this.lbLinhaDescritivo3);
            this.pTraducao.Controls.Add(this.lbLinhaDescritivo4);
            this.pTraducao.Controls.Add(this.txtPrecoPromocional);
            this.pTraducao.Controls.Add(this.txtPreco);
            this.pTraducao.Controls.Add(this.btnDeptosAssociados);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.cbTipoVenda);
            this.pTraducao.Controls.Add(this.flpCadastros);
            this.pTraducao.Controls.Add(this.txtLinhaDescritivo1);
            this.pTraducao.Controls.Add(this.ckValidade);
            this.pTraducao.Controls.Add(this.ckApresentacaoValidadeBalanca);
            this.pTraducao.Controls.Add(this.ckEmbalagem);
            this.pTraducao.Controls.Add(this.cbDepartamento);
            this.pTraducao.Controls.Add(this.lbLote);
            this.pTraducao.Controls.Add(this.txtLote);
            this.pTraducao.Controls.Add(this.txtLinhaDescritivo2);
            this.pTraducao.Controls.Add(this.txtDiasValidade);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.btnDepartamento);
            this.pTraducao.Controls.Add(this.txtIndicadorUso);
            this.pTraducao.Controls.Add(this.txtCodigoItem);
            this.pTraducao.Controls.Add(this.lbIndicadorUso);
            this.pTraducao.Controls.Add(this.lbCodigoItem);
            this.pTraducao.Controls.Add(this.lbDepartamento);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.lbPreco);
            this.pTraducao.Controls.Add(this.lbDiasValidade);
            this.pTraducao.Controls.Add(this.lbLinhaDescritivo1);
            this.pTraducao.Controls.Add(this.lbPrecoPromocional);
            this.pTraducao.Controls.Add(this.lbLinhaDescritivo2);
            this.pTraducao.Size = new System.Drawing.Size(754, 537);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(844, 567);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 537);
            this.pContador.Size = new System.Drawing.Size(844, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 6;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 0;
            this.txtCmpPesquisa.TagErro = 8500;
            // 
            // lbCodigoItem
            // 
            this.lbCodigoItem.AutoSize = true;
            this.lbCodigoItem.Location = new System.Drawing.Point(9, 10);
            this.lbCodigoItem.Name = "lbCodigoItem";
            this.lbCodigoItem.Size = new System.Drawing.Size(94, 13);
            this.lbCodigoItem.TabIndex = 0;
            this.lbCodigoItem.Tag = "8001";
            this.lbCodigoItem.Text = "Código do item:XX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(9, 194);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(109, 13);
            this.lbData.TabIndex = 25;
            this.lbData.Tag = "8005";
            this.lbData.Text = "Data de alteração:XX";
            // 
            // lbPreco
            // 
            this.lbPreco.AutoSize = true;
            this.lbPreco.Location = new System.Drawing.Point(293, 65);
            this.lbPreco.Name = "lbPreco";
            this.lbPreco.Size = new System.Drawing.Size(52, 13);
            this.lbPreco.TabIndex = 10;
            this.lbPreco.Tag = "8006";
            this.lbPreco.Text = "Preço:XX";
            // 
            // lbPrecoPromocional
            // 
            this.lbPrecoPromocional.AutoSize = true;
            this.lbPrecoPromocional.Location = new System.Drawing.Point(293, 92);
            this.lbPrecoPromocional.Name = "lbPrecoPromocional";
            this.lbPrecoPromocional.Size = new System.Drawing.Size(112, 13);
            this.lbPrecoPromocional.TabIndex = 18;
            this.lbPrecoPromocional.Tag = "8009";
            this.lbPrecoPromocional.Text = "Preço promocional:XX";
            // 
            // lbLinhaDescritivo1
            // 
            this.lbLinhaDescritivo1.AutoSize = true;
            this.lbLinhaDescritivo1.Location = new System.Drawing.Point(9, 92);
            this.lbLinhaDescritivo1.Name = "lbLinhaDescritivo1";
            this.lbLinhaDescritivo1.Size = new System.Drawing.Size(107, 13);
            this.lbLinhaDescritivo1.TabIndex = 10042;
            this.lbLinhaDescritivo1.Tag = "8008";
            this.lbLinhaDescritivo1.Text = "1ª linha descritivo:XX";
            // 
            // lbDiasValidade
            // 
            this.lbDiasValidade.AutoSize = true;
            this.lbDiasValidade.Location = new System.Drawing.Point(489, 95);
            this.lbDiasValidade.Name = "lbDiasValidade";
            this.lbDiasValidade.Size = new System.Drawing.Size(103, 13);
            this.lbDiasValidade.TabIndex = 12;
            this.lbDiasValidade.Tag = "8007";
            this.lbDiasValidade.Text = "Dias de validade:XX";
            // 
            // txtEAN
            // 
            this.txtEAN.ControleNavegacao = this.navGeral;
            this.txtEAN.ExpressaoRegular = "";
            this.txtEAN.Location = new System.Drawing.Point(97, 5);
            this.txtEAN.MaxLength = 12;
            this.txtEAN.Name = "txtEAN";
            this.txtEAN.Obrigatorio = false;
            this.txtEAN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtEAN.ProvedorValidacao = null;
            this.txtEAN.Size = new System.Drawing.Size(78, 20);
            this.txtEAN.TabIndex = 1;
            this.txtEAN.TagErro = 0;
            this.txtEAN.ValidaEmTempoDeDigitacao = true;
            // 
            // txtCodigoEspecial
            // 
            this.txtCodigoEspecial.ControleNavegacao = this.navGeral;
            this.txtCodigoEspecial.Enabled = false;
            this.txtCodigoEspecial.ExpressaoRegular = "";
            this.txtCodigoEspecial.Location = new System.Drawing.Point(97, 4);
            this.txtCodigoEspecial.MaxLength = 11;
            this.txtCodigoEspecial.Name = "txtCodigoEspecial";
            this.txtCodigoEspecial.Obrigatorio = false;
            this.txtCodigoEspecial.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigoEspecial.ProvedorValidacao = null;
            this.txtCodigoEspecial.Size = new System.Drawing.Size(78, 20);
            this.txtCodigoEspecial.TabIndex = 1;
            this.txtCodigoEspecial.TagErro = 0;
            this.txtCodigoEspecial.ValidaEmTempoDeDigitacao = true;
            // 
            // lbLote
            // 
            this.lbLote.AutoSize = true;
            this.lbLote.Location = new System.Drawing.Point(293, 142);
            this.lbLote.Name = "lbLote";
            this.lbLote.Size = new System.Drawing.Size(45, 13);
            this.lbLote.TabIndex = 22;
            this.lbLote.Tag = "8013";
            this.lbLote.Text = "Lote:XX";
            // 
            // lbIndicadorUso
            // 
            this.lbIndicadorUso.AutoSize = true;
            this.lbIndicadorUso.Location = new System.Drawing.Point(490, 10);
            this.lbIndicadorUso.Name = "lbIndicadorUso";
            this.lbIndicadorUso.Size = new System.Drawing.Size(103, 13);
            this.lbIndicadorUso.TabIndex = 2;
            this.lbIndicadorUso.Tag = "8002";
            this.lbIndicadorUso.Text = "Indicador de uso:XX";
            // 
            // btnCampoExtra2
            // 
            this.btnCampoExtra2.Image = ((System.Drawing.Image)(resources.GetObject("btnCampoExtra2.Image")));
            this.btnCampoExtra2.Location = new System.Drawing.Point(241, 3);
            this.btnCampoExtra2.Name = "btnCampoExtra2";
            this.btnCampoExtra2.Size = new System.Drawing.Size(115, 24);
            this.btnCampoExtra2.TabIndex = 3;
            this.btnCampoExtra2.Tag = "8031";
            this.btnCampoExtra2.Text = "Campo Extra 2X";
            this.btnCampoExtra2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCampoExtra2.UseVisualStyleBackColor = true;
            this.btnCampoExtra2.Click += new System.EventHandler(this.btnCampoExtra2_Click);
            // 
            // btnCampoExtra1
            // 
            this.btnCampoExtra1.Image = ((System.Drawing.Image)(resources.GetObject("btnCampoExtra1.Image")));
            this.btnCampoExtra1.Location = new System.Drawing.Point(241, 3);
            this.btnCampoExtra1.Name = "btnCampoExtra1";
            this.btnCampoExtra1.Size = new System.Drawing.Size(115, 24);
            this.btnCampoExtra1.TabIndex = 3;
            this.btnCampoExtra1.Tag = "8027";
            this.btnCampoExtra1.Text = "Campo Extra 1X";
            this.btnCampoExtra1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCampoExtra1.UseVisualStyleBackColor = true;
            this.btnCampoExtra1.Click += new System.EventHandler(this.btnCampoExtra1_Click);
            // 
            // btnConservacao
            // 
            this.btnConservacao.Image = ((System.Drawing.Image)(resources.GetObject("btnConservacao.Image")));
            this.btnConservacao.Location = new System.Drawing.Point(241, 3);
            this.btnConservacao.Name = "btnConservacao";
            this.btnConservacao.Size = new System.Drawing.Size(115, 24);
            this.btnConservacao.TabIndex = 3;
            this.btnConservacao.Tag = "8023";
            this.btnConservacao.Text = "Conservação...X";
            this.btnConservacao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConservacao.UseVisualStyleBackColor = true;
            this.btnConservacao.Click += new System.EventHandler(this.btnConservacao_Click);
            // 
            // btnFracionador
            // 
            this.btnFracionador.Image = ((System.Drawing.Image)(resources.GetObject("btnFracionador.Image")));
            this.btnFracionador.Location = new System.Drawing.Point(241, 3);
            this.btnFracionador.Name = "btnFracionador";
            this.btnFracionador.Size = new System.Drawing.Size(115, 24);
            this.btnFracionador.TabIndex = 3;
            this.btnFracionador.Tag = "8037";
            this.btnFracionador.Text = "Fracionador...XX";
            this.btnFracionador.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFracionador.UseVisualStyleBackColor = true;
            this.btnFracionador.Click += new System.EventHandler(this.btnFracionador_Click);
            // 
            // btnImagemItem
            // 
            this.btnImagemItem.Image = ((System.Drawing.Image)(resources.GetObject("btnImagemItem.Image")));
            this.btnImagemItem.Location = new System.Drawing.Point(241, 3);
            this.btnImagemItem.Name = "btnImagemItem";
            this.btnImagemItem.Size = new System.Drawing.Size(115, 24);
            this.btnImagemItem.TabIndex = 3;
            this.btnImagemItem.Tag = "8035";
            this.btnImagemItem.Text = "Imagem...XX";
            this.btnImagemItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImagemItem.UseVisualStyleBackColor = true;
            this.btnImagemItem.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // btnTara
            // 
            this.btnTara.Image = ((System.Drawing.Image)(resources.GetObject("btnTara.Image")));
            this.btnTara.Location = new System.Drawing.Point(241, 3);
            this.btnTara.Name = "btnTara";
            this.btnTara.Size = new System.Drawing.Size(115, 24);
            this.btnTara.TabIndex = 3;
            this.btnTara.Tag = "8021";
            this.btnTara.Text = "Tara...XX";
            this.btnTara.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTara.UseVisualStyleBackColor = true;
            this.btnTara.Click += new System.EventHandler(this.btnTara_Click);
            // 
            // btnFornecedor
            // 
            this.btnFornecedor.Image = ((System.Drawing.Image)(resources.GetObject("btnFornecedor.Image")));
            this.btnFornecedor.Location = new System.Drawing.Point(241, 5);
            this.btnFornecedor.Name = "btnFornecedor";
            this.btnFornecedor.Size = new System.Drawing.Size(115, 24);
            this.btnFornecedor.TabIndex = 3;
            this.btnFornecedor.Tag = "8033";
            this.btnFornecedor.Text = "Fornecedor...XX";
            this.btnFornecedor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFornecedor.UseVisualStyleBackColor = true;
            this.btnFornecedor.Click += new System.EventHandler(this.btnFornecedor_Click);
            // 
            // btnInfoExtra
            // 
            this.btnInfoExtra.Image = ((System.Drawing.Image)(resources.GetObject("btnInfoExtra.Image")));
            this.btnInfoExtra.Location = new System.Drawing.Point(241, 3);
            this.btnInfoExtra.Name = "btnInfoExtra";
            this.btnInfoExtra.Size = new System.Drawing.Size(115, 24);
            this.btnInfoExtra.TabIndex = 3;
            this.btnInfoExtra.Tag = "8025";
            this.btnInfoExtra.Text = "Inf. Extra...XX";
            this.btnInfoExtra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInfoExtra.UseVisualStyleBackColor = true;
            this.btnInfoExtra.Click += new System.EventHandler(this.btInfoExtra_Click);
            // 
            // lbInfoExtra
            // 
            this.lbInfoExtra.AutoSize = true;
            this.lbInfoExtra.Location = new System.Drawing.Point(3, 9);
            this.lbInfoExtra.Name = "lbInfoExtra";
            this.lbInfoExtra.Size = new System.Drawing.Size(65, 13);
            this.lbInfoExtra.TabIndex = 0;
            this.lbInfoExtra.Tag = "8024";
            this.lbInfoExtra.Text = "Inf. extra:XX";
            // 
            // lbDepartamento
            // 
            this.lbDepartamento.AutoSize = true;
            this.lbDepartamento.Location = new System.Drawing.Point(9, 37);
            this.lbDepartamento.Name = "lbDepartamento";
            this.lbDepartamento.Size = new System.Drawing.Size(91, 13);
            this.lbDepartamento.TabIndex = 4;
            this.lbDepartamento.Tag = "8003";
            this.lbDepartamento.Text = "Departamento:XX";
            // 
            // btnAlinhaCentro
            // 
            this.btnAlinhaCentro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAlinhaCentro.BackgroundImage")));
            this.btnAlinhaCentro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlinhaCentro.Location = new System.Drawing.Point(804, 238);
            this.btnAlinhaCentro.Name = "btnAlinhaCentro";
            this.btnAlinhaCentro.Size = new System.Drawing.Size(32, 23);
            this.btnAlinhaCentro.TabIndex = 1;
            this.btnAlinhaCentro.UseVisualStyleBackColor = true;
            this.btnAlinhaCentro.Click += new System.EventHandler(this.btnAlinhaCentro_Click);
            // 
            // btnAlinhaEsquerda
            // 
            this.btnAlinhaEsquerda.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAlinhaEsquerda.BackgroundImage")));
            this.btnAlinhaEsquerda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlinhaEsquerda.Location = new System.Drawing.Point(762, 238);
            this.btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
            this.btnAlinhaEsquerda.Size = new System.Drawing.Size(32, 23);
            this.btnAlinhaEsquerda.TabIndex = 0;
            this.btnAlinhaEsquerda.UseVisualStyleBackColor = true;
            this.btnAlinhaEsquerda.Click += new System.EventHandler(this.btnAlinhaEsquerda_Click);
            // 
            // lbLinhaDescritivo2
            // 
            this.lbLinhaDescritivo2.AutoSize = true;
            this.lbLinhaDescritivo2.Location = new System.Drawing.Point(9, 117);
            this.lbLinhaDescritivo2.Name = "lbLinhaDescritivo2";
            this.lbLinhaDescritivo2.Size = new System.Drawing.Size(107, 13);
            this.lbLinhaDescritivo2.TabIndex = 10067;
            this.lbLinhaDescritivo2.Tag = "8012";
            this.lbLinhaDescritivo2.Text = "2ª linha descritivo:XX";
            // 
            // lbInfoNutricional
            // 
            this.lbInfoNutricional.AutoSize = true;
            this.lbInfoNutricional.Location = new System.Drawing.Point(3, 9);
            this.lbInfoNutricional.Name = "lbInfoNutricional";
            this.lbInfoNutricional.Size = new System.Drawing.Size(90, 13);
            this.lbInfoNutricional.TabIndex = 0;
            this.lbInfoNutricional.Tag = "8028";
            this.lbInfoNutricional.Text = "Inf. nutricional:XX";
            // 
            // btnInfoNutricional
            // 
            this.btnInfoNutricional.Image = ((System.Drawing.Image)(resources.GetObject("btnInfoNutricional.Image")));
            this.btnInfoNutricional.Location = new System.Drawing.Point(241, 3);
            this.btnInfoNutricional.Name = "btnInfoNutricional";
            this.btnInfoNutricional.Size = new System.Drawing.Size(115, 24);
            this.btnInfoNutricional.TabIndex = 3;
            this.btnInfoNutricional.Tag = "8029";
            this.btnInfoNutricional.Text = "Inf. Nutricional...X";
            this.btnInfoNutricional.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInfoNutricional.UseVisualStyleBackColor = true;
            this.btnInfoNutricional.Click += new System.EventHandler(this.btnInfoNutricional_Click);
            // 
            // lbTaraPreDeterminada
            // 
            this.lbTaraPreDeterminada.AutoSize = true;
            this.lbTaraPreDeterminada.Location = new System.Drawing.Point(3, 9);
            this.lbTaraPreDeterminada.Name = "lbTaraPreDeterminada";
            this.lbTaraPreDeterminada.Size = new System.Drawing.Size(95, 13);
            this.lbTaraPreDeterminada.TabIndex = 0;
            this.lbTaraPreDeterminada.Tag = "8020";
            this.lbTaraPreDeterminada.Text = "Tara pré-determ.:X";
            // 
            // lbFornecedor
            // 
            this.lbFornecedor.AutoSize = true;
            this.lbFornecedor.Location = new System.Drawing.Point(5, 9);
            this.lbFornecedor.Name = "lbFornecedor";
            this.lbFornecedor.Size = new System.Drawing.Size(78, 13);
            this.lbFornecedor.TabIndex = 0;
            this.lbFornecedor.Tag = "8032";
            this.lbFornecedor.Text = "Fornecedor:XX";
            // 
            // lbFracionador
            // 
            this.lbFracionador.AutoSize = true;
            this.lbFracionador.Location = new System.Drawing.Point(3, 9);
            this.lbFracionador.Name = "lbFracionador";
            this.lbFracionador.Size = new System.Drawing.Size(80, 13);
            this.lbFracionador.TabIndex = 0;
            this.lbFracionador.Tag = "8036";
            this.lbFracionador.Text = "Fracionador:XX";
            // 
            // lbConservacao
            // 
            this.lbConservacao.AutoSize = true;
            this.lbConservacao.Location = new System.Drawing.Point(3, 9);
            this.lbConservacao.Name = "lbConservacao";
            this.lbConservacao.Size = new System.Drawing.Size(87, 13);
            this.lbConservacao.TabIndex = 0;
            this.lbConservacao.Tag = "8022";
            this.lbConservacao.Text = "Conservação:XX";
            // 
            // lbCampoExtra1
            // 
            this.lbCampoExtra1.AutoSize = true;
            this.lbCampoExtra1.Location = new System.Drawing.Point(3, 9);
            this.lbCampoExtra1.Name = "lbCampoExtra1";
            this.lbCampoExtra1.Size = new System.Drawing.Size(92, 13);
            this.lbCampoExtra1.TabIndex = 0;
            this.lbCampoExtra1.Tag = "8026";
            this.lbCampoExtra1.Text = "Campo extra 1:XX";
            // 
            // lbCampoExtra2
            // 
            this.lbCampoExtra2.AutoSize = true;
            this.lbCampoExtra2.Location = new System.Drawing.Point(3, 9);
            this.lbCampoExtra2.Name = "lbCampoExtra2";
            this.lbCampoExtra2.Size = new System.Drawing.Size(92, 13);
            this.lbCampoExtra2.TabIndex = 0;
            this.lbCampoExtra2.Tag = "8030";
            this.lbCampoExtra2.Text = "Campo extra 2:XX";
            // 
            // lbImagemItem
            // 
            this.lbImagemItem.AutoSize = true;
            this.lbImagemItem.Location = new System.Drawing.Point(3, 9);
            this.lbImagemItem.Name = "lbImagemItem";
            this.lbImagemItem.Size = new System.Drawing.Size(98, 13);
            this.lbImagemItem.TabIndex = 0;
            this.lbImagemItem.Tag = "8034";
            this.lbImagemItem.Text = "Imagem de item:XX";
            // 
            // gbAssociacaoManualDados
            // 
            this.gbAssociacaoManualDados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbAssociacaoManualDados.Controls.Add(this.btnAssociar);
            this.gbAssociacaoManualDados.Controls.Add(this.lbAvisoAssociacao);
            this.gbAssociacaoManualDados.Location = new System.Drawing.Point(10, 494);
            this.gbAssociacaoManualDados.Name = "gbAssociacaoManualDados";
            this.gbAssociacaoManualDados.Size = new System.Drawing.Size(737, 38);
            this.gbAssociacaoManualDados.TabIndex = 38;
            this.gbAssociacaoManualDados.TabStop = false;
            this.gbAssociacaoManualDados.Tag = "8040";
            this.gbAssociacaoManualDados.Text = "Associação manual de dados:XX";
            // 
            // btnAssociar
            // 
            this.btnAssociar.Image = ((System.Drawing.Image)(resources.GetObject("btnAssociar.Image")));
            this.btnAssociar.Location = new System.Drawing.Point(609, 8);
            this.btnAssociar.Name = "btnAssociar";
            this.btnAssociar.Size = new System.Drawing.Size(115, 24);
            this.btnAssociar.TabIndex = 40012;
            this.btnAssociar.Tag = "8042";
            this.btnAssociar.Text = "Associar...XX";
            this.btnAssociar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAssociar.UseVisualStyleBackColor = true;
            this.btnAssociar.Click += new System.EventHandler(this.btnAssociar_Click);
            // 
            // lbAvisoAssociacao
            // 
            this.lbAvisoAssociacao.AutoSize = true;
            this.lbAvisoAssociacao.Location = new System.Drawing.Point(8, 18);
            this.lbAvisoAssociacao.Name = "lbAvisoAssociacao";
            this.lbAvisoAssociacao.Size = new System.Drawing.Size(522, 13);
            this.lbAvisoAssociacao.TabIndex = 0;
            this.lbAvisoAssociacao.Tag = "8041";
            this.lbAvisoAssociacao.Text = "Este comando permite a associação de qualquer item cadastrado no MGV para qualque" +
    "r balança da rede.XX";
            // 
            // btnDepartamento
            // 
            this.btnDepartamento.Image = ((System.Drawing.Image)(resources.GetObject("btnDepartamento.Image")));
            this.btnDepartamento.Location = new System.Drawing.Point(296, 32);
            this.btnDepartamento.Name = "btnDepartamento";
            this.btnDepartamento.Size = new System.Drawing.Size(177, 24);
            this.btnDepartamento.TabIndex = 6;
            this.btnDepartamento.Tag = "8004";
            this.btnDepartamento.Text = "Departamento...XX";
            this.btnDepartamento.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDepartamento.UseVisualStyleBackColor = true;
            this.btnDepartamento.Click += new System.EventHandler(this.btnDepartamento_Click);
            // 
            // txtCodigoItem
            // 
            this.txtCodigoItem.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigoItem.ControleNavegacao = this.navGeral;
            this.txtCodigoItem.Enabled = false;
            this.txtCodigoItem.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigoItem.Location = new System.Drawing.Point(108, 6);
            this.txtCodigoItem.MaxLength = 6;
            this.txtCodigoItem.Name = "txtCodigoItem";
            this.txtCodigoItem.Obrigatorio = true;
            this.txtCodigoItem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigoItem.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigoItem.ShortcutsEnabled = false;
            this.txtCodigoItem.Size = new System.Drawing.Size(77, 20);
            this.txtCodigoItem.TabIndex = 1;
            this.txtCodigoItem.TagErro = 8500;
            this.txtCodigoItem.ValidaEmTempoDeDigitacao = true;
            // 
            // txtIndicadorUso
            // 
            this.txtIndicadorUso.ControleNavegacao = this.navGeral;
            this.txtIndicadorUso.ExpressaoRegular = "^[0-9]+$";
            this.txtIndicadorUso.Location = new System.Drawing.Point(579, 6);
            this.txtIndicadorUso.MaxLength = 1;
            this.txtIndicadorUso.Name = "txtIndicadorUso";
            this.txtIndicadorUso.Obrigatorio = false;
            this.txtIndicadorUso.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtIndicadorUso.ProvedorValidacao = null;
            this.txtIndicadorUso.Size = new System.Drawing.Size(16, 20);
            this.txtIndicadorUso.TabIndex = 3;
            this.txtIndicadorUso.TagErro = 0;
            this.txtIndicadorUso.Text = "1";
            this.txtIndicadorUso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIndicadorUso.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.SystemColors.Window;
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(108, 189);
            this.txtData.MaxLength = 19;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(175, 20);
            this.txtData.TabIndex = 26;
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDiasValidade
            // 
            this.txtDiasValidade.ControleNavegacao = this.navGeral;
            this.txtDiasValidade.ExpressaoRegular = "^(([0-8]?[0-9]?[0-9])|(9[0-8][0-9])|(990))$";
            this.txtDiasValidade.Location = new System.Drawing.Point(602, 91);
            this.txtDiasValidade.MaxLength = 3;
            this.txtDiasValidade.Name = "txtDiasValidade";
            this.txtDiasValidade.Obrigatorio = true;
            this.txtDiasValidade.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDiasValidade.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtDiasValidade.Size = new System.Drawing.Size(128, 20);
            this.txtDiasValidade.TabIndex = 13;
            this.txtDiasValidade.TagErro = 8501;
            this.txtDiasValidade.Text = "0";
            this.txtDiasValidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasValidade.ValidaEmTempoDeDigitacao = true;
            // 
            // txtLinhaDescritivo2
            // 
            this.txtLinhaDescritivo2.ControleNavegacao = this.navGeral;
            this.txtLinhaDescritivo2.ExpressaoRegular = ".";
            this.txtLinhaDescritivo2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLinhaDescritivo2.Location = new System.Drawing.Point(108, 113);
            this.txtLinhaDescritivo2.MaxLength = 25;
            this.txtLinhaDescritivo2.Name = "txtLinhaDescritivo2";
            this.txtLinhaDescritivo2.Obrigatorio = false;
            this.txtLinhaDescritivo2.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLinhaDescritivo2.ProvedorValidacao = this.FEtiquetaProvedorValidacaoDescritivo1e2;
            this.txtLinhaDescritivo2.Size = new System.Drawing.Size(175, 20);
            this.txtLinhaDescritivo2.TabIndex = 15;
            this.txtLinhaDescritivo2.TagErro = 0;
            this.txtLinhaDescritivo2.ValidaEmTempoDeDigitacao = true;
            this.txtLinhaDescritivo2.TextChanged += new System.EventHandler(this.txtLinhaDescritivo2_TextChanged);
            this.txtLinhaDescritivo2.Leave += new System.EventHandler(this.txtLinhaDescritivo2_Leave);
            // 
            // FEtiquetaProvedorValidacaoDescritivo1e2
            // 
            this.FEtiquetaProvedorValidacaoDescritivo1e2.QuantidadeCaracteresPorLinha = 25;
            this.FEtiquetaProvedorValidacaoDescritivo1e2.QuantidadeMaximaDeLinhas = 1;
            // 
            // FEtiquetaProvedorValidacaoDescritivo3e4
            // 
            this.FEtiquetaProvedorValidacaoDescritivo3e4.QuantidadeCaracteresPorLinha = 35;
            this.FEtiquetaProvedorValidacaoDescritivo3e4.QuantidadeMaximaDeLinhas = 1;
            // 
            // txtLote
            // 
            this.txtLote.ControleNavegacao = this.navGeral;
            this.txtLote.ExpressaoRegular = "";
            this.txtLote.Location = new System.Drawing.Point(393, 138);
            this.txtLote.MaxLength = 12;
            this.txtLote.Name = "txtLote";
            this.txtLote.Obrigatorio = false;
            this.txtLote.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLote.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtLote.Size = new System.Drawing.Size(78, 20);
            this.txtLote.TabIndex = 23;
            this.txtLote.TagErro = 0;
            this.txtLote.ValidaEmTempoDeDigitacao = true;
            // 
            // txtTaraPreDeterminada
            // 
            this.txtTaraPreDeterminada.ControleNavegacao = this.navGeral;
            this.txtTaraPreDeterminada.ExpressaoRegular = "";
            this.txtTaraPreDeterminada.Location = new System.Drawing.Point(99, 5);
            this.txtTaraPreDeterminada.MaxLength = 5;
            this.txtTaraPreDeterminada.Name = "txtTaraPreDeterminada";
            this.txtTaraPreDeterminada.Obrigatorio = false;
            this.txtTaraPreDeterminada.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtTaraPreDeterminada.ProvedorValidacao = null;
            this.txtTaraPreDeterminada.Size = new System.Drawing.Size(46, 20);
            this.txtTaraPreDeterminada.TabIndex = 1;
            this.txtTaraPreDeterminada.TagErro = 0;
            this.txtTaraPreDeterminada.ValidaEmTempoDeDigitacao = true;
            this.txtTaraPreDeterminada.Leave += new System.EventHandler(this.txtTaraPreDeterminada_Leave);
            // 
            // txtInfoExtra
            // 
            this.txtInfoExtra.ControleNavegacao = this.navGeral;
            this.txtInfoExtra.ExpressaoRegular = "";
            this.txtInfoExtra.Location = new System.Drawing.Point(99, 5);
            this.txtInfoExtra.MaxLength = 6;
            this.txtInfoExtra.Name = "txtInfoExtra";
            this.txtInfoExtra.Obrigatorio = false;
            this.txtInfoExtra.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtInfoExtra.ProvedorValidacao = null;
            this.txtInfoExtra.Size = new System.Drawing.Size(46, 20);
            this.txtInfoExtra.TabIndex = 1;
            this.txtInfoExtra.TagErro = 0;
            this.txtInfoExtra.ValidaEmTempoDeDigitacao = true;
            this.txtInfoExtra.Leave += new System.EventHandler(this.txtInfoExtra_Leave);
            // 
            // txtInfoNutricional
            // 
            this.txtInfoNutricional.ControleNavegacao = this.navGeral;
            this.txtInfoNutricional.ExpressaoRegular = "";
            this.txtInfoNutricional.Location = new System.Drawing.Point(99, 5);
            this.txtInfoNutricional.MaxLength = 6;
            this.txtInfoNutricional.Name = "txtInfoNutricional";
            this.txtInfoNutricional.Obrigatorio = false;
            this.txtInfoNutricional.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtInfoNutricional.ProvedorValidacao = null;
            this.txtInfoNutricional.Size = new System.Drawing.Size(46, 20);
            this.txtInfoNutricional.TabIndex = 1;
            this.txtInfoNutricional.TagErro = 0;
            this.txtInfoNutricional.ValidaEmTempoDeDigitacao = true;
            this.txtInfoNutricional.Leave += new System.EventHandler(this.txtInfoNutricional_Leave);
            // 
            // txtFornecedor
            // 
            this.txtFornecedor.ControleNavegacao = this.navGeral;
            this.txtFornecedor.ExpressaoRegular = "";
            this.txtFornecedor.Location = new System.Drawing.Point(99, 5);
            this.txtFornecedor.MaxLength = 5;
            this.txtFornecedor.Name = "txtFornecedor";
            this.txtFornecedor.Obrigatorio = false;
            this.txtFornecedor.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtFornecedor.ProvedorValidacao = null;
            this.txtFornecedor.Size = new System.Drawing.Size(46, 20);
            this.txtFornecedor.TabIndex = 1;
            this.txtFornecedor.TagErro = 0;
            this.txtFornecedor.ValidaEmTempoDeDigitacao = true;
            this.txtFornecedor.Leave += new System.EventHandler(this.txtFornecedor_Leave);
            // 
            // txtFracionador
            // 
            this.txtFracionador.ControleNavegacao = this.navGeral;
            this.txtFracionador.ExpressaoRegular = "";
            this.txtFracionador.Location = new System.Drawing.Point(99, 5);
            this.txtFracionador.MaxLength = 5;
            this.txtFracionador.Name = "txtFracionador";
            this.txtFracionador.Obrigatorio = false;
            this.txtFracionador.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtFracionador.ProvedorValidacao = null;
            this.txtFracionador.Size = new System.Drawing.Size(46, 20);
            this.txtFracionador.TabIndex = 1;
            this.txtFracionador.TagErro = 0;
            this.txtFracionador.ValidaEmTempoDeDigitacao = true;
            this.txtFracionador.Leave += new System.EventHandler(this.txtFracionador_Leave);
            // 
            // txtConservacao
            // 
            this.txtConservacao.ControleNavegacao = this.navGeral;
            this.txtConservacao.ExpressaoRegular = "";
            this.txtConservacao.Location = new System.Drawing.Point(99, 5);
            this.txtConservacao.MaxLength = 5;
            this.txtConservacao.Name = "txtConservacao";
            this.txtConservacao.Obrigatorio = false;
            this.txtConservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtConservacao.ProvedorValidacao = null;
            this.txtConservacao.Size = new System.Drawing.Size(46, 20);
            this.txtConservacao.TabIndex = 1;
            this.txtConservacao.TagErro = 0;
            this.txtConservacao.ValidaEmTempoDeDigitacao = true;
            this.txtConservacao.Leave += new System.EventHandler(this.txtConservacao_Leave);
            // 
            // txtCampoExtra1
            // 
            this.txtCampoExtra1.ControleNavegacao = this.navGeral;
            this.txtCampoExtra1.ExpressaoRegular = "";
            this.txtCampoExtra1.Location = new System.Drawing.Point(99, 5);
            this.txtCampoExtra1.MaxLength = 5;
            this.txtCampoExtra1.Name = "txtCampoExtra1";
            this.txtCampoExtra1.Obrigatorio = false;
            this.txtCampoExtra1.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCampoExtra1.ProvedorValidacao = null;
            this.txtCampoExtra1.Size = new System.Drawing.Size(46, 20);
            this.txtCampoExtra1.TabIndex = 1;
            this.txtCampoExtra1.TagErro = 0;
            this.txtCampoExtra1.ValidaEmTempoDeDigitacao = true;
            this.txtCampoExtra1.Leave += new System.EventHandler(this.txtCampoExtra1_Leave);
            // 
            // txtCampoExtra2
            // 
            this.txtCampoExtra2.ControleNavegacao = this.navGeral;
            this.txtCampoExtra2.ExpressaoRegular = "";
            this.txtCampoExtra2.Location = new System.Drawing.Point(99, 5);
            this.txtCampoExtra2.MaxLength = 5;
            this.txtCampoExtra2.Name = "txtCampoExtra2";
            this.txtCampoExtra2.Obrigatorio = false;
            this.txtCampoExtra2.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCampoExtra2.ProvedorValidacao = null;
            this.txtCampoExtra2.Size = new System.Drawing.Size(46, 20);
            this.txtCampoExtra2.TabIndex = 1;
            this.txtCampoExtra2.TagErro = 0;
            this.txtCampoExtra2.ValidaEmTempoDeDigitacao = true;
            this.txtCampoExtra2.Leave += new System.EventHandler(this.txtCampoExtra2_Leave);
            // 
            // txtImagemItem
            // 
            this.txtImagemItem.ControleNavegacao = this.navGeral;
            this.txtImagemItem.ExpressaoRegular = "";
            this.txtImagemItem.Location = new System.Drawing.Point(99, 5);
            this.txtImagemItem.MaxLength = 5;
            this.txtImagemItem.Name = "txtImagemItem";
            this.txtImagemItem.Obrigatorio = false;
            this.txtImagemItem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtImagemItem.ProvedorValidacao = null;
            this.txtImagemItem.Size = new System.Drawing.Size(46, 20);
            this.txtImagemItem.TabIndex = 1;
            this.txtImagemItem.TagErro = 0;
            this.txtImagemItem.ValidaEmTempoDeDigitacao = true;
            this.txtImagemItem.Leave += new System.EventHandler(this.txtImagemItem_Leave);
            // 
            // cbTara
            // 
            this.cbTara.ControleNavegacao = this.navGeral;
            this.cbTara.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTara.FormattingEnabled = true;
            this.cbTara.Location = new System.Drawing.Point(155, 5);
            this.cbTara.Name = "cbTara";
            this.cbTara.Obrigatorio = false;
            this.cbTara.Size = new System.Drawing.Size(68, 21);
            this.cbTara.TabIndex = 2;
            this.cbTara.ValidaMesmoInvisivelOuDisable = false;
            this.cbTara.SelectedIndexChanged += new System.EventHandler(this.cbTara_SelectedIndexChanged);
            // 
            // cbInfExtra
            // 
            this.cbInfExtra.ControleNavegacao = this.navGeral;
            this.cbInfExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfExtra.FormattingEnabled = true;
            this.cbInfExtra.Location = new System.Drawing.Point(155, 5);
            this.cbInfExtra.Name = "cbInfExtra";
            this.cbInfExtra.Obrigatorio = false;
            this.cbInfExtra.Size = new System.Drawing.Size(68, 21);
            this.cbInfExtra.TabIndex = 2;
            this.cbInfExtra.ValidaMesmoInvisivelOuDisable = false;
            this.cbInfExtra.SelectedIndexChanged += new System.EventHandler(this.cbInfExtra_SelectedIndexChanged);
            // 
            // cbInfNutricional
            // 
            this.cbInfNutricional.ControleNavegacao = this.navGeral;
            this.cbInfNutricional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfNutricional.FormattingEnabled = true;
            this.cbInfNutricional.Location = new System.Drawing.Point(155, 5);
            this.cbInfNutricional.Name = "cbInfNutricional";
            this.cbInfNutricional.Obrigatorio = false;
            this.cbInfNutricional.Size = new System.Drawing.Size(68, 21);
            this.cbInfNutricional.TabIndex = 2;
            this.cbInfNutricional.ValidaMesmoInvisivelOuDisable = false;
            this.cbInfNutricional.SelectedIndexChanged += new System.EventHandler(this.cbInfNutricional_SelectedIndexChanged);
            // 
            // cbFornecedor
            // 
            this.cbFornecedor.ControleNavegacao = this.navGeral;
            this.cbFornecedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFornecedor.FormattingEnabled = true;
            this.cbFornecedor.Location = new System.Drawing.Point(155, 5);
            this.cbFornecedor.Name = "cbFornecedor";
            this.cbFornecedor.Obrigatorio = false;
            this.cbFornecedor.Size = new System.Drawing.Size(68, 21);
            this.cbFornecedor.TabIndex = 2;
            this.cbFornecedor.ValidaMesmoInvisivelOuDisable = false;
            this.cbFornecedor.SelectedIndexChanged += new System.EventHandler(this.cbFornecedor_SelectedIndexChanged);
            // 
            // cbFracionador
            // 
            this.cbFracionador.ControleNavegacao = this.navGeral;
            this.cbFracionador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFracionador.FormattingEnabled = true;
            this.cbFracionador.Location = new System.Drawing.Point(155, 5);
            this.cbFracionador.Name = "cbFracionador";
            this.cbFracionador.Obrigatorio = false;
            this.cbFracionador.Size = new System.Drawing.Size(68, 21);
            this.cbFracionador.TabIndex = 2;
            this.cbFracionador.ValidaMesmoInvisivelOuDisable = false;
            this.cbFracionador.SelectedIndexChanged += new System.EventHandler(this.cbFracionador_SelectedIndexChanged);
            // 
            // cbConservacao
            // 
            this.cbConservacao.ControleNavegacao = this.navGeral;
            this.cbConservacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConservacao.FormattingEnabled = true;
            this.cbConservacao.Location = new System.Drawing.Point(155, 5);
            this.cbConservacao.Name = "cbConservacao";
            this.cbConservacao.Obrigatorio = false;
            this.cbConservacao.Size = new System.Drawing.Size(68, 21);
            this.cbConservacao.TabIndex = 2;
            this.cbConservacao.ValidaMesmoInvisivelOuDisable = false;
            this.cbConservacao.SelectedIndexChanged += new System.EventHandler(this.cbConservacao_SelectedIndexChanged);
            // 
            // cbCampoExtra1
            // 
            this.cbCampoExtra1.ControleNavegacao = this.navGeral;
            this.cbCampoExtra1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCampoExtra1.FormattingEnabled = true;
            this.cbCampoExtra1.Location = new System.Drawing.Point(155, 5);
            this.cbCampoExtra1.Name = "cbCampoExtra1";
            this.cbCampoExtra1.Obrigatorio = false;
            this.cbCampoExtra1.Size = new System.Drawing.Size(68, 21);
            this.cbCampoExtra1.TabIndex = 2;
            this.cbCampoExtra1.ValidaMesmoInvisivelOuDisable = false;
            this.cbCampoExtra1.SelectedIndexChanged += new System.EventHandler(this.cbCampoExtra1_SelectedIndexChanged);
            // 
            // cbCampoExtra2
            // 
            this.cbCampoExtra2.ControleNavegacao = this.navGeral;
            this.cbCampoExtra2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCampoExtra2.FormattingEnabled = true;
            this.cbCampoExtra2.Location = new System.Drawing.Point(155, 5);
            this.cbCampoExtra2.Name = "cbCampoExtra2";
            this.cbCampoExtra2.Obrigatorio = false;
            this.cbCampoExtra2.Size = new System.Drawing.Size(68, 21);
            this.cbCampoExtra2.TabIndex = 2;
            this.cbCampoExtra2.ValidaMesmoInvisivelOuDisable = false;
            this.cbCampoExtra2.SelectedIndexChanged += new System.EventHandler(this.cbCampoExtra2_SelectedIndexChanged);
            // 
            // cbImagem
            // 
            this.cbImagem.ControleNavegacao = this.navGeral;
            this.cbImagem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImagem.FormattingEnabled = true;
            this.cbImagem.Location = new System.Drawing.Point(155, 5);
            this.cbImagem.Name = "cbImagem";
            this.cbImagem.Obrigatorio = false;
            this.cbImagem.Size = new System.Drawing.Size(68, 21);
            this.cbImagem.TabIndex = 2;
            this.cbImagem.ValidaMesmoInvisivelOuDisable = false;
            this.cbImagem.SelectedIndexChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // FItemNegocio
            // 
            this.FItemNegocio.AlterouDeptOutrasInform = false;
            this.FItemNegocio.AlterouOutrasInform = false;
            this.FItemNegocio.AlterouSomenteDepartamentos = false;
            this.FItemNegocio.AlterouSomenteDeptEPrecos = false;
            this.FItemNegocio.AtivaImprDataEmbalagem = false;
            this.FItemNegocio.AtivaImprDataValidade = false;
            this.FItemNegocio.AtivaValidadeBalanca = false;
            this.FItemNegocio.Ativo = true;
            this.FItemNegocio.CamposCadastro = "*";
            this.FItemNegocio.CamposListaRegistro = "*";
            this.FItemNegocio.Chave = "ITN_CODIGO";
            this.FItemNegocio.CodCampoExtra1 = 0;
            this.FItemNegocio.CodCampoExtra2 = 0;
            this.FItemNegocio.CodCampoExtra3 = null;
            this.FItemNegocio.CodCampoExtra4 = null;
            this.FItemNegocio.CodConservacao = 0;
            this.FItemNegocio.CodDepartamento = 0;
            this.FItemNegocio.CodDepartamentoAntigo = 0;
            this.FItemNegocio.CodEAN = "";
            this.FItemNegocio.CodEspecial = "";
            this.FItemNegocio.CodFornecedor = 0;
            this.FItemNegocio.CodFracionador = 0;
            this.FItemNegocio.CodGlaciamento = null;
            this.FItemNegocio.Codigo = "";
            this.FItemNegocio.CodigoSemDV = "";
            this.FItemNegocio.CodImagem = 0;
            this.FItemNegocio.CodInfoExtra = 0;
            this.FItemNegocio.CodInfoNutricional = 0;
            this.FItemNegocio.CodMidia = null;
            this.FItemNegocio.CodSom = 0;
            this.FItemNegocio.CodTara = 0;
            this.FItemNegocio.Conexao = null;
            this.FItemNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FItemNegocio.Data = new System.DateTime(2008, 6, 10, 9, 29, 50, 333);
            this.FItemNegocio.Descricao = "";
            this.FItemNegocio.DescricaoExtra = "";
            this.FItemNegocio.DescricaoPrecoFuturo = null;
            this.FItemNegocio.DiasValidade = 0;
            this.FItemNegocio.Filtro = null;
            this.FItemNegocio.FlistaBalancasDesativadas = null;
            this.FItemNegocio.FSolicitaTaraOpereracao = false;
            this.FItemNegocio.GroupBy = null;
            this.FItemNegocio.IndicadorUso = "";
            this.FItemNegocio.IndiceAtual = "";
            this.FItemNegocio.InfoPlu1 = null;
            this.FItemNegocio.InfoPlu2 = null;
            this.FItemNegocio.Join = null;
            this.FItemNegocio.LogErro = null;
            this.FItemNegocio.Lote = "";
            this.FItemNegocio.MensagemErroCadastro = null;
            this.FItemNegocio.NomeCampoSequencial = null;
            this.FItemNegocio.NovoRegistro = false;
            this.FItemNegocio.Ordem = "ITN_CODIGO";
            this.FItemNegocio.Preco = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FItemNegocio.Preco3 = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.FItemNegocio.Preco3Antigo = "";
            this.FItemNegocio.Preco3AntigoDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FItemNegocio.PrecoAntigo = "";
            this.FItemNegocio.PrecoAntigoDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FItemNegocio.PrecoFuturoAlterado = false;
            this.FItemNegocio.PrecoPromocional = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FItemNegocio.PrecoPromocionalAntigo = "";
            this.FItemNegocio.PrecoPromocionalAntigoDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FItemNegocio.RealizaAuditoria = false;
            this.FItemNegocio.SalvarEmLote = false;
            this.FItemNegocio.SolicitaFornecedorNaBalanca = false;
            this.FItemNegocio.StringConexao = null;
            this.FItemNegocio.Tabela = "tbItens";
            this.FItemNegocio.TabelaBalancaItemDesativadoItemRegistroEmLote = null;
            this.FItemNegocio.TabelaDeptosItemRegistroEmLote = null;
            this.FItemNegocio.TabelaFornecedoresItemRegistroEmLote = null;
            this.FItemNegocio.TabelaModoSupervisao = "";
            this.FItemNegocio.TabelaRegistrosEmLote = null;
            this.FItemNegocio.TabelaTarasItemRegistroEmLote = null;
            this.FItemNegocio.TipoVenda = Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.PesoVariavel;
            this.FItemNegocio.TrabalharDesconectado = true;
            this.FItemNegocio.Transaction = null;
            this.FItemNegocio.UltimaExcecao = null;
            this.FItemNegocio.UtilizaCampoExtra1 = false;
            this.FItemNegocio.UtilizaCampoExtra2 = false;
            this.FItemNegocio.UtilizaCampoExtra3 = false;
            this.FItemNegocio.UtilizaCampoExtra4 = false;
            this.FItemNegocio.UtilizaConservacao = false;
            this.FItemNegocio.UtilizaFornecedor = false;
            this.FItemNegocio.UtilizaFracionador = false;
            this.FItemNegocio.UtilizaGlaciamento = false;
            this.FItemNegocio.UtilizaImagem = false;
            this.FItemNegocio.UtilizaInfoExtra = false;
            this.FItemNegocio.UtilizaInfoNutricional = false;
            this.FItemNegocio.UtilizaMidia = false;
            this.FItemNegocio.UtilizaSom = false;
            this.FItemNegocio.UtilizaSP = false;
            this.FItemNegocio.UtilizaTara = false;
            this.FItemNegocio.ValidaEntidades = true;
            this.FItemNegocio.ValorCampoSequencial = 0;
            this.FItemNegocio.onAposAlterar += new System.EventHandler(this.FItemNegocio_onAposAlterar);
            this.FItemNegocio.OnCadastroVazio += new System.EventHandler(this.itemNegocio_OnCadastroVazio);
            this.FItemNegocio.OnDadoAtualizado += new System.EventHandler(this.itemNegocio_OnDadoAtualizado);
            this.FItemNegocio.OnErroCadastro += new System.EventHandler(this.itemNegocio_OnErroCadastro);
            this.FItemNegocio.OnErroConexao += new System.EventHandler(this.itemNegocio_OnErroConexao);
            // 
            // FEstadoBotoesNavegacao
            // 
            this.FEstadoBotoesNavegacao.botaoAnterior = true;
            this.FEstadoBotoesNavegacao.botaoExcluir = true;
            this.FEstadoBotoesNavegacao.botaoIgnorar = true;
            this.FEstadoBotoesNavegacao.botaoInclusao = true;
            this.FEstadoBotoesNavegacao.botaoPrimeiro = true;
            this.FEstadoBotoesNavegacao.botaoProximo = true;
            this.FEstadoBotoesNavegacao.botaoSair = true;
            this.FEstadoBotoesNavegacao.botaoSalvar = true;
            this.FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.ControleNavegacao = this.navGeral;
            this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new System.Drawing.Point(108, 33);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Obrigatorio = true;
            this.cbDepartamento.Size = new System.Drawing.Size(175, 21);
            this.cbDepartamento.TabIndex = 5;
            this.cbDepartamento.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ckEmbalagem
            // 
            this.ckEmbalagem.AutoSize = true;
            this.ckEmbalagem.Checked = true;
            this.ckEmbalagem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckEmbalagem.ControleNavegacao = this.navGeral;
            this.ckEmbalagem.Location = new System.Drawing.Point(492, 120);
            this.ckEmbalagem.Name = "ckEmbalagem";
            this.ckEmbalagem.Size = new System.Drawing.Size(95, 17);
            this.ckEmbalagem.TabIndex = 20;
            this.ckEmbalagem.Tag = "8010";
            this.ckEmbalagem.Text = "EmbalagemXX";
            this.ckEmbalagem.UseVisualStyleBackColor = true;
            // 
            // ckApresentacaoValidadeBalanca
            // 
            this.ckApresentacaoValidadeBalanca.AutoSize = true;
            this.ckApresentacaoValidadeBalanca.ControleNavegacao = this.navGeral;
            this.ckApresentacaoValidadeBalanca.Location = new System.Drawing.Point(492, 145);
            this.ckApresentacaoValidadeBalanca.Name = "ckApresentacaoValidadeBalanca";
            this.ckApresentacaoValidadeBalanca.Size = new System.Drawing.Size(220, 17);
            this.ckApresentacaoValidadeBalanca.TabIndex = 24;
            this.ckApresentacaoValidadeBalanca.Tag = "8014";
            this.ckApresentacaoValidadeBalanca.Text = "Apresentação da validade na balançaXX";
            this.ckApresentacaoValidadeBalanca.UseVisualStyleBackColor = true;
            this.ckApresentacaoValidadeBalanca.CheckedChanged += new System.EventHandler(this.ckApresentacaoValidadeBalanca_CheckedChanged);
            // 
            // ckValidade
            // 
            this.ckValidade.AutoSize = true;
            this.ckValidade.Checked = true;
            this.ckValidade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckValidade.ControleNavegacao = this.navGeral;
            this.ckValidade.Location = new System.Drawing.Point(649, 120);
            this.ckValidade.Name = "ckValidade";
            this.ckValidade.Size = new System.Drawing.Size(81, 17);
            this.ckValidade.TabIndex = 21;
            this.ckValidade.Tag = "8011";
            this.ckValidade.Text = "ValidadeXX";
            this.ckValidade.UseVisualStyleBackColor = true;
            // 
            // txtLinhaDescritivo1
            // 
            this.txtLinhaDescritivo1.ControleNavegacao = this.navGeral;
            this.txtLinhaDescritivo1.ExpressaoRegular = ".";
            this.txtLinhaDescritivo1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLinhaDescritivo1.Location = new System.Drawing.Point(108, 88);
            this.txtLinhaDescritivo1.MaxLength = 25;
            this.txtLinhaDescritivo1.Name = "txtLinhaDescritivo1";
            this.txtLinhaDescritivo1.Obrigatorio = false;
            this.txtLinhaDescritivo1.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLinhaDescritivo1.ProvedorValidacao = this.FEtiquetaProvedorValidacaoDescritivo1e2;
            this.txtLinhaDescritivo1.Size = new System.Drawing.Size(175, 20);
            this.txtLinhaDescritivo1.TabIndex = 14;
            this.txtLinhaDescritivo1.TagErro = 0;
            this.txtLinhaDescritivo1.ValidaEmTempoDeDigitacao = true;
            this.txtLinhaDescritivo1.TextChanged += new System.EventHandler(this.txtLinhaDescritivo1_TextChanged);
            this.txtLinhaDescritivo1.Leave += new System.EventHandler(this.txtLinhaDescritivo1_Leave);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // btnGlaciamento
            // 
            this.btnGlaciamento.Image = ((System.Drawing.Image)(resources.GetObject("btnGlaciamento.Image")));
            this.btnGlaciamento.Location = new System.Drawing.Point(241, 3);
            this.btnGlaciamento.Name = "btnGlaciamento";
            this.btnGlaciamento.Size = new System.Drawing.Size(115, 24);
            this.btnGlaciamento.TabIndex = 3;
            this.btnGlaciamento.Tag = "115049";
            this.btnGlaciamento.Text = "Glaciamento...XX";
            this.btnGlaciamento.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGlaciamento.UseVisualStyleBackColor = true;
            this.btnGlaciamento.Click += new System.EventHandler(this.btnGlaciamento_Click);
            // 
            // cbGlaciamento
            // 
            this.cbGlaciamento.ControleNavegacao = this.navGeral;
            this.cbGlaciamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGlaciamento.FormattingEnabled = true;
            this.cbGlaciamento.Location = new System.Drawing.Point(155, 5);
            this.cbGlaciamento.Name = "cbGlaciamento";
            this.cbGlaciamento.Obrigatorio = false;
            this.cbGlaciamento.Size = new System.Drawing.Size(68, 21);
            this.cbGlaciamento.TabIndex = 2;
            this.cbGlaciamento.ValidaMesmoInvisivelOuDisable = false;
            this.cbGlaciamento.SelectedIndexChanged += new System.EventHandler(this.cbGlaciamento_SelectedIndexChanged);
            // 
            // txtGlaciamento
            // 
            this.txtGlaciamento.ControleNavegacao = this.navGeral;
            this.txtGlaciamento.ExpressaoRegular = "";
            this.txtGlaciamento.Location = new System.Drawing.Point(99, 5);
            this.txtGlaciamento.MaxLength = 6;
            this.txtGlaciamento.Name = "txtGlaciamento";
            this.txtGlaciamento.Obrigatorio = false;
            this.txtGlaciamento.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtGlaciamento.ProvedorValidacao = null;
            this.txtGlaciamento.Size = new System.Drawing.Size(46, 20);
            this.txtGlaciamento.TabIndex = 1;
            this.txtGlaciamento.TagErro = 0;
            this.txtGlaciamento.ValidaEmTempoDeDigitacao = true;
            this.txtGlaciamento.Leave += new System.EventHandler(this.txtGlaciamento_Leave);
            // 
            // lbGlaciamento
            // 
            this.lbGlaciamento.AutoSize = true;
            this.lbGlaciamento.Location = new System.Drawing.Point(3, 9);
            this.lbGlaciamento.Name = "lbGlaciamento";
            this.lbGlaciamento.Size = new System.Drawing.Size(83, 13);
            this.lbGlaciamento.TabIndex = 0;
            this.lbGlaciamento.Tag = "8083";
            this.lbGlaciamento.Text = "Glaciamento:XX";
            // 
            // flpCadastros
            // 
            this.flpCadastros.AutoSize = true;
            this.flpCadastros.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpCadastros.Controls.Add(this.pnlInfExtra);
            this.flpCadastros.Controls.Add(this.pnlInfNutri);
            this.flpCadastros.Controls.Add(this.pnlFracionador);
            this.flpCadastros.Controls.Add(this.pnlConservacao);
            this.flpCadastros.Controls.Add(this.pnlCE1);
            this.flpCadastros.Controls.Add(this.pnlCE2);
            this.flpCadastros.Controls.Add(this.pnlCE3);
            this.flpCadastros.Controls.Add(this.pnlCE4);
            this.flpCadastros.Controls.Add(this.pnlImagem);
            this.flpCadastros.Controls.Add(this.pnlSom);
            this.flpCadastros.Controls.Add(this.pnlGlaciamento);
            this.flpCadastros.Controls.Add(this.pnlMidia);
            this.flpCadastros.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCadastros.Location = new System.Drawing.Point(9, 215);
            this.flpCadastros.MaximumSize = new System.Drawing.Size(736, 220);
            // as wide as its two columns: Mono sizes a wrapping TopDown flow panel for one column
            this.flpCadastros.MinimumSize = new System.Drawing.Size(736, 0);
            this.flpCadastros.Name = "flpCadastros";
            this.flpCadastros.Size = new System.Drawing.Size(736, 210);
            this.flpCadastros.TabIndex = 37;
            // 
            // pnlInfExtra
            // 
            this.pnlInfExtra.Controls.Add(this.cbInfExtra);
            this.pnlInfExtra.Controls.Add(this.lbInfoExtra);
            this.pnlInfExtra.Controls.Add(this.txtInfoExtra);
            this.pnlInfExtra.Controls.Add(this.btnInfoExtra);
            this.pnlInfExtra.Location = new System.Drawing.Point(0, 0);
            this.pnlInfExtra.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlInfExtra.Name = "pnlInfExtra";
            this.pnlInfExtra.Size = new System.Drawing.Size(360, 30);
            this.pnlInfExtra.TabIndex = 1;
            // 
            // pnlInfNutri
            // 
            this.pnlInfNutri.Controls.Add(this.cbInfNutricional);
            this.pnlInfNutri.Controls.Add(this.lbInfoNutricional);
            this.pnlInfNutri.Controls.Add(this.txtInfoNutricional);
            this.pnlInfNutri.Controls.Add(this.btnInfoNutricional);
            this.pnlInfNutri.Location = new System.Drawing.Point(0, 30);
            this.pnlInfNutri.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlInfNutri.Name = "pnlInfNutri";
            this.pnlInfNutri.Size = new System.Drawing.Size(360, 30);
            this.pnlInfNutri.TabIndex = 2;
            // 
            // pnlFracionador
            // 
            this.pnlFracionador.Controls.Add(this.txtFracionador);
            this.pnlFracionador.Controls.Add(this.cbFracionador);
            this.pnlFracionador.Controls.Add(this.btnFracionador);
            this.pnlFracionador.Controls.Add(this.lbFracionador);
            this.pnlFracionador.Location = new System.Drawing.Point(0, 60);
            this.pnlFracionador.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlFracionador.Name = "pnlFracionador";
            this.pnlFracionador.Size = new System.Drawing.Size(360, 30);
            this.pnlFracionador.TabIndex = 4;
            // 
            // pnlConservacao
            // 
            this.pnlConservacao.Controls.Add(this.cbConservacao);
            this.pnlConservacao.Controls.Add(this.lbConservacao);
            this.pnlConservacao.Controls.Add(this.txtConservacao);
            this.pnlConservacao.Controls.Add(this.btnConservacao);
            this.pnlConservacao.Location = new System.Drawing.Point(0, 90);
            this.pnlConservacao.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlConservacao.Name = "pnlConservacao";
            this.pnlConservacao.Size = new System.Drawing.Size(360, 30);
            this.pnlConservacao.TabIndex = 5;
            // 
            // pnlCE1
            // 
            this.pnlCE1.Controls.Add(this.cbCampoExtra1);
            this.pnlCE1.Controls.Add(this.lbCampoExtra1);
            this.pnlCE1.Controls.Add(this.txtCampoExtra1);
            this.pnlCE1.Controls.Add(this.btnCampoExtra1);
            this.pnlCE1.Location = new System.Drawing.Point(0, 120);
            this.pnlCE1.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlCE1.Name = "pnlCE1";
            this.pnlCE1.Size = new System.Drawing.Size(360, 30);
            this.pnlCE1.TabIndex = 6;
            // 
            // pnlCE2
            // 
            this.pnlCE2.Controls.Add(this.cbCampoExtra2);
            this.pnlCE2.Controls.Add(this.lbCampoExtra2);
            this.pnlCE2.Controls.Add(this.txtCampoExtra2);
            this.pnlCE2.Controls.Add(this.btnCampoExtra2);
            this.pnlCE2.Location = new System.Drawing.Point(0, 150);
            this.pnlCE2.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlCE2.Name = "pnlCE2";
            this.pnlCE2.Size = new System.Drawing.Size(360, 30);
            this.pnlCE2.TabIndex = 7;
            // 
            // pnlCE3
            // 
            this.pnlCE3.Controls.Add(this.cbCampoExtra3);
            this.pnlCE3.Controls.Add(this.lbCampoExtra3);
            this.pnlCE3.Controls.Add(this.txtCampoExtra3);
            this.pnlCE3.Controls.Add(this.btnCampoExtra3);
            this.pnlCE3.Location = new System.Drawing.Point(0, 180);
            this.pnlCE3.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlCE3.Name = "pnlCE3";
            this.pnlCE3.Size = new System.Drawing.Size(360, 30);
            this.pnlCE3.TabIndex = 8;
            // 
            // cbCampoExtra3
            // 
            this.cbCampoExtra3.ControleNavegacao = this.navGeral;
            this.cbCampoExtra3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCampoExtra3.FormattingEnabled = true;
            this.cbCampoExtra3.Location = new System.Drawing.Point(155, 5);
            this.cbCampoExtra3.Name = "cbCampoExtra3";
            this.cbCampoExtra3.Obrigatorio = false;
            this.cbCampoExtra3.Size = new System.Drawing.Size(68, 21);
            this.cbCampoExtra3.TabIndex = 2;
            this.cbCampoExtra3.ValidaMesmoInvisivelOuDisable = false;
            this.cbCampoExtra3.SelectedIndexChanged += new System.EventHandler(this.cbCampoExtra3_SelectedIndexChanged);
            // 
            // lbCampoExtra3
            // 
            this.lbCampoExtra3.AutoSize = true;
            this.lbCampoExtra3.Location = new System.Drawing.Point(3, 9);
            this.lbCampoExtra3.Name = "lbCampoExtra3";
            this.lbCampoExtra3.Size = new System.Drawing.Size(92, 13);
            this.lbCampoExtra3.TabIndex = 0;
            this.lbCampoExtra3.Tag = "8089";
            this.lbCampoExtra3.Text = "Campo extra 3:XX";
            // 
            // txtCampoExtra3
            // 
            this.txtCampoExtra3.ControleNavegacao = this.navGeral;
            this.txtCampoExtra3.ExpressaoRegular = "";
            this.txtCampoExtra3.Location = new System.Drawing.Point(99, 5);
            this.txtCampoExtra3.MaxLength = 6;
            this.txtCampoExtra3.Name = "txtCampoExtra3";
            this.txtCampoExtra3.Obrigatorio = false;
            this.txtCampoExtra3.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCampoExtra3.ProvedorValidacao = null;
            this.txtCampoExtra3.Size = new System.Drawing.Size(46, 20);
            this.txtCampoExtra3.TabIndex = 1;
            this.txtCampoExtra3.TagErro = 0;
            this.txtCampoExtra3.ValidaEmTempoDeDigitacao = true;
            this.txtCampoExtra3.Leave += new System.EventHandler(this.txtCampoExtra3_Leave);
            // 
            // btnCampoExtra3
            // 
            this.btnCampoExtra3.Image = ((System.Drawing.Image)(resources.GetObject("btnCampoExtra3.Image")));
            this.btnCampoExtra3.Location = new System.Drawing.Point(241, 3);
            this.btnCampoExtra3.Name = "btnCampoExtra3";
            this.btnCampoExtra3.Size = new System.Drawing.Size(115, 24);
            this.btnCampoExtra3.TabIndex = 3;
            this.btnCampoExtra3.Tag = "857";
            this.btnCampoExtra3.Text = "Campo Extra 3X";
            this.btnCampoExtra3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCampoExtra3.UseVisualStyleBackColor = true;
            this.btnCampoExtra3.Click += new System.EventHandler(this.btnCampoExtra3_Click);
            // 
            // pnlCE4
            // 
            this.pnlCE4.Controls.Add(this.cbCampoExtra4);
            this.pnlCE4.Controls.Add(this.lbCampoExtra4);
            this.pnlCE4.Controls.Add(this.txtCampoExtra4);
            this.pnlCE4.Controls.Add(this.btnCampoExtra4);
            this.pnlCE4.Location = new System.Drawing.Point(368, 0);
            this.pnlCE4.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlCE4.Name = "pnlCE4";
            this.pnlCE4.Size = new System.Drawing.Size(360, 30);
            this.pnlCE4.TabIndex = 9;
            // 
            // cbCampoExtra4
            // 
            this.cbCampoExtra4.ControleNavegacao = this.navGeral;
            this.cbCampoExtra4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCampoExtra4.FormattingEnabled = true;
            this.cbCampoExtra4.Location = new System.Drawing.Point(155, 5);
            this.cbCampoExtra4.Name = "cbCampoExtra4";
            this.cbCampoExtra4.Obrigatorio = false;
            this.cbCampoExtra4.Size = new System.Drawing.Size(68, 21);
            this.cbCampoExtra4.TabIndex = 2;
            this.cbCampoExtra4.ValidaMesmoInvisivelOuDisable = false;
            this.cbCampoExtra4.SelectedIndexChanged += new System.EventHandler(this.cbCampoExtra4_SelectedIndexChanged);
            // 
            // lbCampoExtra4
            // 
            this.lbCampoExtra4.AutoSize = true;
            this.lbCampoExtra4.Location = new System.Drawing.Point(3, 9);
            this.lbCampoExtra4.Name = "lbCampoExtra4";
            this.lbCampoExtra4.Size = new System.Drawing.Size(92, 13);
            this.lbCampoExtra4.TabIndex = 0;
            this.lbCampoExtra4.Tag = "8090";
            this.lbCampoExtra4.Text = "Campo extra 4:XX";
            // 
            // txtCampoExtra4
            // 
            this.txtCampoExtra4.ControleNavegacao = this.navGeral;
            this.txtCampoExtra4.ExpressaoRegular = "";
            this.txtCampoExtra4.Location = new System.Drawing.Point(99, 5);
            this.txtCampoExtra4.MaxLength = 6;
            this.txtCampoExtra4.Name = "txtCampoExtra4";
            this.txtCampoExtra4.Obrigatorio = false;
            this.txtCampoExtra4.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCampoExtra4.ProvedorValidacao = null;
            this.txtCampoExtra4.Size = new System.Drawing.Size(46, 20);
            this.txtCampoExtra4.TabIndex = 1;
            this.txtCampoExtra4.Tag = "8090";
            this.txtCampoExtra4.TagErro = 0;
            this.txtCampoExtra4.ValidaEmTempoDeDigitacao = true;
            this.txtCampoExtra4.Leave += new System.EventHandler(this.txtCampoExtra4_Leave);
            // 
            // btnCampoExtra4
            // 
            this.btnCampoExtra4.Image = ((System.Drawing.Image)(resources.GetObject("btnCampoExtra4.Image")));
            this.btnCampoExtra4.Location = new System.Drawing.Point(241, 3);
            this.btnCampoExtra4.Name = "btnCampoExtra4";
            this.btnCampoExtra4.Size = new System.Drawing.Size(115, 24);
            this.btnCampoExtra4.TabIndex = 3;
            this.btnCampoExtra4.Tag = "858";
            this.btnCampoExtra4.Text = "Campo Extra 4X";
            this.btnCampoExtra4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCampoExtra4.UseVisualStyleBackColor = true;
            this.btnCampoExtra4.Click += new System.EventHandler(this.btnCampoExtra4_Click);
            // 
            // pnlImagem
            // 
            this.pnlImagem.Controls.Add(this.cbImagem);
            this.pnlImagem.Controls.Add(this.lbImagemItem);
            this.pnlImagem.Controls.Add(this.txtImagemItem);
            this.pnlImagem.Controls.Add(this.btnImagemItem);
            this.pnlImagem.Location = new System.Drawing.Point(368, 30);
            this.pnlImagem.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlImagem.Name = "pnlImagem";
            this.pnlImagem.Size = new System.Drawing.Size(360, 30);
            this.pnlImagem.TabIndex = 10;
            // 
            // pnlGlaciamento
            // 
            this.pnlGlaciamento.Controls.Add(this.cbGlaciamento);
            this.pnlGlaciamento.Controls.Add(this.btnGlaciamento);
            this.pnlGlaciamento.Controls.Add(this.lbGlaciamento);
            this.pnlGlaciamento.Controls.Add(this.txtGlaciamento);
            this.pnlGlaciamento.Location = new System.Drawing.Point(368, 60);
            this.pnlGlaciamento.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlGlaciamento.Name = "pnlGlaciamento";
            this.pnlGlaciamento.Size = new System.Drawing.Size(360, 30);
            this.pnlGlaciamento.TabIndex = 12;
            // 
            // btnSomItem
            // 
            this.btnSomItem.Image = ((System.Drawing.Image)(resources.GetObject("btnSomItem.Image")));
            this.btnSomItem.Location = new System.Drawing.Point(241, 3);
            this.btnSomItem.Name = "btnSomItem";
            this.btnSomItem.Size = new System.Drawing.Size(115, 24);
            this.btnSomItem.TabIndex = 3;
            this.btnSomItem.Tag = "8039";
            this.btnSomItem.Text = "Som...XX";
            this.btnSomItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSomItem.UseVisualStyleBackColor = true;
            this.btnSomItem.Click += new System.EventHandler(this.btnSomItem_Click);
            // 
            // lbSomItem
            // 
            this.lbSomItem.AutoSize = true;
            this.lbSomItem.Location = new System.Drawing.Point(3, 9);
            this.lbSomItem.Name = "lbSomItem";
            this.lbSomItem.Size = new System.Drawing.Size(82, 13);
            this.lbSomItem.TabIndex = 0;
            this.lbSomItem.Tag = "8038";
            this.lbSomItem.Text = "Som de item:XX";
            // 
            // txtSomItem
            // 
            this.txtSomItem.ControleNavegacao = this.navGeral;
            this.txtSomItem.ExpressaoRegular = "";
            this.txtSomItem.Location = new System.Drawing.Point(99, 5);
            this.txtSomItem.MaxLength = 5;
            this.txtSomItem.Name = "txtSomItem";
            this.txtSomItem.Obrigatorio = false;
            this.txtSomItem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtSomItem.ProvedorValidacao = null;
            this.txtSomItem.Size = new System.Drawing.Size(46, 20);
            this.txtSomItem.TabIndex = 1;
            this.txtSomItem.TagErro = 0;
            this.txtSomItem.ValidaEmTempoDeDigitacao = true;
            this.txtSomItem.Leave += new System.EventHandler(this.txtSomItem_Leave);
            // 
            // cbSom
            // 
            this.cbSom.ControleNavegacao = this.navGeral;
            this.cbSom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSom.FormattingEnabled = true;
            this.cbSom.Location = new System.Drawing.Point(155, 5);
            this.cbSom.Name = "cbSom";
            this.cbSom.Obrigatorio = false;
            this.cbSom.Size = new System.Drawing.Size(68, 21);
            this.cbSom.TabIndex = 2;
            this.cbSom.ValidaMesmoInvisivelOuDisable = false;
            this.cbSom.SelectedIndexChanged += new System.EventHandler(this.cbSom_SelectedIndexChanged);
            // 
            // pnlSom
            // 
            this.pnlSom.Controls.Add(this.cbSom);
            this.pnlSom.Controls.Add(this.lbSomItem);
            this.pnlSom.Controls.Add(this.txtSomItem);
            this.pnlSom.Controls.Add(this.btnSomItem);
            this.pnlSom.Location = new System.Drawing.Point(368, 90);
            this.pnlSom.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlSom.Name = "pnlSom";
            this.pnlSom.Size = new System.Drawing.Size(360, 30);
            this.pnlSom.TabIndex = 11;
            // 
            // pnlMidia
            // 
            this.pnlMidia.Controls.Add(this.cbMidia);
            this.pnlMidia.Controls.Add(this.btnMidia);
            this.pnlMidia.Controls.Add(this.lbMidias);
            this.pnlMidia.Controls.Add(this.txtMidia);
            this.pnlMidia.Location = new System.Drawing.Point(368, 90);
            this.pnlMidia.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlMidia.Name = "pnlMidia";
            this.pnlMidia.Size = new System.Drawing.Size(360, 30);
            this.pnlMidia.TabIndex = 13;
            // 
            // cbMidia
            // 
            this.cbMidia.ControleNavegacao = this.navGeral;
            this.cbMidia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMidia.FormattingEnabled = true;
            this.cbMidia.Location = new System.Drawing.Point(155, 5);
            this.cbMidia.Name = "cbMidia";
            this.cbMidia.Obrigatorio = false;
            this.cbMidia.Size = new System.Drawing.Size(68, 21);
            this.cbMidia.TabIndex = 2;
            this.cbMidia.ValidaMesmoInvisivelOuDisable = false;
            this.cbMidia.SelectedIndexChanged += new System.EventHandler(this.cbMidia_SelectedIndexChanged);
            // 
            // btnMidia
            // 
            this.btnMidia.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.multimidia16x16;
            this.btnMidia.Location = new System.Drawing.Point(241, 3);
            this.btnMidia.Name = "btnMidia";
            this.btnMidia.Size = new System.Drawing.Size(115, 24);
            this.btnMidia.TabIndex = 3;
            this.btnMidia.Tag = "8085";
            this.btnMidia.Text = "Mídia...XX";
            this.btnMidia.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMidia.UseVisualStyleBackColor = true;
            this.btnMidia.Click += new System.EventHandler(this.btnMidia_Click);
            // 
            // lbMidias
            // 
            this.lbMidias.AutoSize = true;
            this.lbMidias.Location = new System.Drawing.Point(3, 9);
            this.lbMidias.Name = "lbMidias";
            this.lbMidias.Size = new System.Drawing.Size(51, 13);
            this.lbMidias.TabIndex = 0;
            this.lbMidias.Tag = "8084";
            this.lbMidias.Text = "Mídia:XX";
            // 
            // txtMidia
            // 
            this.txtMidia.ControleNavegacao = this.navGeral;
            this.txtMidia.ExpressaoRegular = "";
            this.txtMidia.Location = new System.Drawing.Point(99, 5);
            this.txtMidia.MaxLength = 6;
            this.txtMidia.Name = "txtMidia";
            this.txtMidia.Obrigatorio = false;
            this.txtMidia.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtMidia.ProvedorValidacao = null;
            this.txtMidia.Size = new System.Drawing.Size(46, 20);
            this.txtMidia.TabIndex = 1;
            this.txtMidia.TagErro = 0;
            this.txtMidia.ValidaEmTempoDeDigitacao = true;
            this.txtMidia.Leave += new System.EventHandler(this.txtMidia_Leave);
            // 
            // pnlTara
            // 
            this.pnlTara.Controls.Add(this.btnTarasAssociadas);
            this.pnlTara.Controls.Add(this.btnTara);
            this.pnlTara.Controls.Add(this.lbTaraPreDeterminada);
            this.pnlTara.Controls.Add(this.txtTaraPreDeterminada);
            this.pnlTara.Controls.Add(this.cbTara);
            this.pnlTara.Location = new System.Drawing.Point(9, 461);
            this.pnlTara.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlTara.Name = "pnlTara";
            this.pnlTara.Size = new System.Drawing.Size(736, 30);
            this.pnlTara.TabIndex = 0;
            // 
            // btnTarasAssociadas
            // 
            this.btnTarasAssociadas.Image = ((System.Drawing.Image)(resources.GetObject("btnTarasAssociadas.Image")));
            this.btnTarasAssociadas.Location = new System.Drawing.Point(367, 3);
            this.btnTarasAssociadas.Name = "btnTarasAssociadas";
            this.btnTarasAssociadas.Size = new System.Drawing.Size(224, 24);
            this.btnTarasAssociadas.TabIndex = 4;
            this.btnTarasAssociadas.Tag = "37029";
            this.btnTarasAssociadas.Text = "Taras associadasXX";
            this.btnTarasAssociadas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTarasAssociadas.UseVisualStyleBackColor = true;
            this.btnTarasAssociadas.Click += new System.EventHandler(this.btnTarasAssociadas_Click);
            // 
            // cbTipoVenda
            // 
            this.cbTipoVenda.ControleNavegacao = this.navGeral;
            this.cbTipoVenda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoVenda.FormattingEnabled = true;
            this.cbTipoVenda.Location = new System.Drawing.Point(108, 61);
            this.cbTipoVenda.Name = "cbTipoVenda";
            this.cbTipoVenda.Obrigatorio = true;
            this.cbTipoVenda.Size = new System.Drawing.Size(175, 21);
            this.cbTipoVenda.TabIndex = 9;
            this.cbTipoVenda.ValidaMesmoInvisivelOuDisable = false;
            this.cbTipoVenda.SelectedValueChanged += new System.EventHandler(this.cbTipoVenda_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 8;
            this.label1.Tag = "8015";
            this.label1.Text = "Tipo de Venda:XX";
            // 
            // pnlEAN
            // 
            this.pnlEAN.Controls.Add(this.label2);
            this.pnlEAN.Controls.Add(this.txtEAN);
            this.pnlEAN.Location = new System.Drawing.Point(296, 186);
            this.pnlEAN.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEAN.Name = "pnlEAN";
            this.pnlEAN.Size = new System.Drawing.Size(183, 29);
            this.pnlEAN.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 0;
            this.label2.Tag = "8067";
            this.label2.Text = "EAN-13";
            // 
            // pnlCodigoEspecial
            // 
            this.pnlCodigoEspecial.Controls.Add(this.txtCodigoEspecial);
            this.pnlCodigoEspecial.Controls.Add(this.lblCodigoEspecial);
            this.pnlCodigoEspecial.Location = new System.Drawing.Point(296, 161);
            this.pnlCodigoEspecial.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCodigoEspecial.Name = "pnlCodigoEspecial";
            this.pnlCodigoEspecial.Size = new System.Drawing.Size(183, 29);
            this.pnlCodigoEspecial.TabIndex = 0;
            // 
            // lblCodigoEspecial
            // 
            this.lblCodigoEspecial.AutoSize = true;
            this.lblCodigoEspecial.Location = new System.Drawing.Point(-3, 8);
            this.lblCodigoEspecial.Name = "lblCodigoEspecial";
            this.lblCodigoEspecial.Size = new System.Drawing.Size(99, 13);
            this.lblCodigoEspecial.TabIndex = 0;
            this.lblCodigoEspecial.Tag = "8018";
            this.lblCodigoEspecial.Text = "Código especial:XX";
            // 
            // btnDeptosAssociados
            // 
            this.btnDeptosAssociados.Image = ((System.Drawing.Image)(resources.GetObject("btnDeptosAssociados.Image")));
            this.btnDeptosAssociados.Location = new System.Drawing.Point(490, 31);
            this.btnDeptosAssociados.Name = "btnDeptosAssociados";
            this.btnDeptosAssociados.Size = new System.Drawing.Size(241, 24);
            this.btnDeptosAssociados.TabIndex = 7;
            this.btnDeptosAssociados.Tag = "18115";
            this.btnDeptosAssociados.Text = "Departamentos associados.X";
            this.btnDeptosAssociados.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeptosAssociados.UseVisualStyleBackColor = true;
            this.btnDeptosAssociados.Click += new System.EventHandler(this.btnDeptosAssociados_Click);
            // 
            // txtPreco
            // 
            this.txtPreco.EditValue = "0,33";
            this.txtPreco.Location = new System.Drawing.Point(393, 61);
            this.txtPreco.Name = "txtPreco";
            this.txtPreco.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPreco.Properties.Mask.EditMask = "f2";
            this.txtPreco.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPreco.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPreco.Properties.MaxLength = 7;
            this.txtPreco.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPreco.Size = new System.Drawing.Size(78, 20);
            this.txtPreco.TabIndex = 11;
            this.txtPreco.TextChanged += new System.EventHandler(this.txtPreco_TextChanged);
            this.txtPreco.Click += new System.EventHandler(this.txtPreco_Click);
            // 
            // txtPrecoPromocional
            // 
            this.txtPrecoPromocional.Location = new System.Drawing.Point(393, 88);
            this.txtPrecoPromocional.Name = "txtPrecoPromocional";
            this.txtPrecoPromocional.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPrecoPromocional.Properties.Mask.EditMask = "f2";
            this.txtPrecoPromocional.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrecoPromocional.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoPromocional.Properties.MaxLength = 7;
            this.txtPrecoPromocional.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPrecoPromocional.Size = new System.Drawing.Size(78, 20);
            this.txtPrecoPromocional.TabIndex = 19;
            this.txtPrecoPromocional.TextChanged += new System.EventHandler(this.txtPreco_TextChanged);
            this.txtPrecoPromocional.Click += new System.EventHandler(this.txtPreco_Click);
            // 
            // txtLinhaDescritivo3
            // 
            this.txtLinhaDescritivo3.ControleNavegacao = this.navGeral;
            this.txtLinhaDescritivo3.ExpressaoRegular = ".";
            this.txtLinhaDescritivo3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLinhaDescritivo3.Location = new System.Drawing.Point(108, 139);
            this.txtLinhaDescritivo3.MaxLength = 35;
            this.txtLinhaDescritivo3.Name = "txtLinhaDescritivo3";
            this.txtLinhaDescritivo3.Obrigatorio = false;
            this.txtLinhaDescritivo3.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLinhaDescritivo3.ProvedorValidacao = this.FEtiquetaProvedorValidacaoDescritivo3e4;
            this.txtLinhaDescritivo3.Size = new System.Drawing.Size(175, 20);
            this.txtLinhaDescritivo3.TabIndex = 16;
            this.txtLinhaDescritivo3.TagErro = 0;
            this.txtLinhaDescritivo3.ValidaEmTempoDeDigitacao = true;
            // 
            // txtLinhaDescritivo4
            // 
            this.txtLinhaDescritivo4.ControleNavegacao = this.navGeral;
            this.txtLinhaDescritivo4.ExpressaoRegular = ".";
            this.txtLinhaDescritivo4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLinhaDescritivo4.Location = new System.Drawing.Point(108, 164);
            this.txtLinhaDescritivo4.MaxLength = 35;
            this.txtLinhaDescritivo4.Name = "txtLinhaDescritivo4";
            this.txtLinhaDescritivo4.Obrigatorio = false;
            this.txtLinhaDescritivo4.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLinhaDescritivo4.ProvedorValidacao = this.FEtiquetaProvedorValidacaoDescritivo3e4;
            this.txtLinhaDescritivo4.Size = new System.Drawing.Size(175, 20);
            this.txtLinhaDescritivo4.TabIndex = 17;
            this.txtLinhaDescritivo4.TagErro = 0;
            this.txtLinhaDescritivo4.ValidaEmTempoDeDigitacao = true;
            // 
            // lbLinhaDescritivo3
            // 
            this.lbLinhaDescritivo3.AutoSize = true;
            this.lbLinhaDescritivo3.Location = new System.Drawing.Point(9, 143);
            this.lbLinhaDescritivo3.Name = "lbLinhaDescritivo3";
            this.lbLinhaDescritivo3.Size = new System.Drawing.Size(107, 13);
            this.lbLinhaDescritivo3.TabIndex = 40010;
            this.lbLinhaDescritivo3.Tag = "8081";
            this.lbLinhaDescritivo3.Text = "3ª linha descritivo:XX";
            // 
            // lbLinhaDescritivo4
            // 
            this.lbLinhaDescritivo4.AutoSize = true;
            this.lbLinhaDescritivo4.Location = new System.Drawing.Point(9, 168);
            this.lbLinhaDescritivo4.Name = "lbLinhaDescritivo4";
            this.lbLinhaDescritivo4.Size = new System.Drawing.Size(107, 13);
            this.lbLinhaDescritivo4.TabIndex = 40011;
            this.lbLinhaDescritivo4.Tag = "8082";
            this.lbLinhaDescritivo4.Text = "4ª linha descritivo:XX";
            // 
            // cbAtivo
            // 
            this.cbAtivo.AutoSize = true;
            this.cbAtivo.ControleNavegacao = this.navGeral;
            this.cbAtivo.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbAtivo.Location = new System.Drawing.Point(0, 0);
            this.cbAtivo.Name = "cbAtivo";
            this.cbAtivo.Size = new System.Drawing.Size(64, 24);
            this.cbAtivo.TabIndex = 2;
            this.cbAtivo.Tag = "115598";
            this.cbAtivo.Text = "AtivoXX";
            this.cbAtivo.UseVisualStyleBackColor = true;
            // 
            // pnlFornecedor
            // 
            this.pnlFornecedor.Controls.Add(this.btnFornecedor);
            this.pnlFornecedor.Controls.Add(this.cbFornecedor);
            this.pnlFornecedor.Controls.Add(this.btnFornecedorAssociado);
            this.pnlFornecedor.Controls.Add(this.txtFornecedor);
            this.pnlFornecedor.Controls.Add(this.lbFornecedor);
            this.pnlFornecedor.Location = new System.Drawing.Point(9, 428);
            this.pnlFornecedor.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pnlFornecedor.Name = "pnlFornecedor";
            this.pnlFornecedor.Size = new System.Drawing.Size(737, 30);
            this.pnlFornecedor.TabIndex = 40012;
            // 
            // btnFornecedorAssociado
            // 
            this.btnFornecedorAssociado.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.fornecedor16;
            this.btnFornecedorAssociado.Location = new System.Drawing.Point(367, 5);
            this.btnFornecedorAssociado.Name = "btnFornecedorAssociado";
            this.btnFornecedorAssociado.Size = new System.Drawing.Size(224, 24);
            this.btnFornecedorAssociado.TabIndex = 4;
            this.btnFornecedorAssociado.Tag = "116714";
            this.btnFornecedorAssociado.Text = "Fornecedores Associados...XX";
            this.btnFornecedorAssociado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFornecedorAssociado.UseVisualStyleBackColor = true;
            this.btnFornecedorAssociado.Click += new System.EventHandler(this.btnFornecedorAssociado_Click);
            // 
            // ckApresentacaoValidadeFornecedor
            // 
            this.ckApresentacaoValidadeFornecedor.AutoSize = true;
            this.ckApresentacaoValidadeFornecedor.ControleNavegacao = this.navGeral;
            this.ckApresentacaoValidadeFornecedor.Location = new System.Drawing.Point(492, 169);
            this.ckApresentacaoValidadeFornecedor.Name = "ckApresentacaoValidadeFornecedor";
            this.ckApresentacaoValidadeFornecedor.Size = new System.Drawing.Size(197, 17);
            this.ckApresentacaoValidadeFornecedor.TabIndex = 40013;
            this.ckApresentacaoValidadeFornecedor.Tag = "116713";
            this.ckApresentacaoValidadeFornecedor.Text = "Solicita o Fornecedor na BalancaXX";
            this.ckApresentacaoValidadeFornecedor.UseVisualStyleBackColor = true;
            // 
            // ckSolicitaTaraNaOperacao
            // 
            this.ckSolicitaTaraNaOperacao.AutoSize = true;
            this.ckSolicitaTaraNaOperacao.ControleNavegacao = this.navGeral;
            this.ckSolicitaTaraNaOperacao.Location = new System.Drawing.Point(492, 193);
            this.ckSolicitaTaraNaOperacao.Name = "ckSolicitaTaraNaOperacao";
            this.ckSolicitaTaraNaOperacao.Size = new System.Drawing.Size(161, 17);
            this.ckSolicitaTaraNaOperacao.TabIndex = 40014;
            this.ckSolicitaTaraNaOperacao.Tag = "116749";
            this.ckSolicitaTaraNaOperacao.Text = "Solicitar tara na operaçãoXX";
            this.ckSolicitaTaraNaOperacao.UseVisualStyleBackColor = true;
            // 
            // btnPrecoFuturo
            // 
            this.btnPrecoFuturo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.dollar;
            this.btnPrecoFuturo.Location = new System.Drawing.Point(490, 61);
            this.btnPrecoFuturo.Name = "btnPrecoFuturo";
            this.btnPrecoFuturo.Size = new System.Drawing.Size(241, 24);
            this.btnPrecoFuturo.TabIndex = 40015;
            this.btnPrecoFuturo.Tag = "8094";
            this.btnPrecoFuturo.Text = "Preço Futuro...XX";
            this.btnPrecoFuturo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrecoFuturo.UseVisualStyleBackColor = true;
            this.btnPrecoFuturo.Click += new System.EventHandler(this.btnPrecoFuturo_Click);
            // 
            // pnlPreco3
            // 
            this.pnlPreco3.Controls.Add(this.txtPreco3);
            this.pnlPreco3.Controls.Add(this.lblPreco3);
            this.pnlPreco3.Location = new System.Drawing.Point(296, 112);
            this.pnlPreco3.Name = "pnlPreco3";
            this.pnlPreco3.Size = new System.Drawing.Size(176, 25);
            this.pnlPreco3.TabIndex = 40016;
            // 
            // txtPreco3
            // 
            this.txtPreco3.Location = new System.Drawing.Point(97, 2);
            this.txtPreco3.Name = "txtPreco3";
            this.txtPreco3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPreco3.Properties.Mask.EditMask = "f2";
            this.txtPreco3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPreco3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPreco3.Properties.MaxLength = 7;
            this.txtPreco3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPreco3.Size = new System.Drawing.Size(78, 20);
            this.txtPreco3.TabIndex = 21;
            this.txtPreco3.TextChanged += new System.EventHandler(this.txtPreco_TextChanged);
            // 
            // lblPreco3
            // 
            this.lblPreco3.AutoSize = true;
            this.lblPreco3.Location = new System.Drawing.Point(-3, 6);
            this.lblPreco3.Name = "lblPreco3";
            this.lblPreco3.Size = new System.Drawing.Size(61, 13);
            this.lblPreco3.TabIndex = 20;
            this.lblPreco3.Tag = "123007";
            this.lblPreco3.Text = "Preço 3:XX";
            // 
            // panelAtivoIndustrializado
            // 
            this.panelAtivoIndustrializado.Controls.Add(this.cbIndustrializado);
            this.panelAtivoIndustrializado.Controls.Add(this.cbAtivo);
            this.panelAtivoIndustrializado.Location = new System.Drawing.Point(193, 4);
            this.panelAtivoIndustrializado.Name = "panelAtivoIndustrializado";
            this.panelAtivoIndustrializado.Size = new System.Drawing.Size(223, 24);
            this.panelAtivoIndustrializado.TabIndex = 40017;
            // 
            // cbIndustrializado
            // 
            this.cbIndustrializado.AutoSize = true;
            this.cbIndustrializado.ControleNavegacao = this.navGeral;
            this.cbIndustrializado.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbIndustrializado.Location = new System.Drawing.Point(64, 0);
            this.cbIndustrializado.Name = "cbIndustrializado";
            this.cbIndustrializado.Size = new System.Drawing.Size(129, 24);
            this.cbIndustrializado.TabIndex = 3;
            this.cbIndustrializado.Tag = "2002784";
            this.cbIndustrializado.Text = "Item industrializadoXX";
            this.cbIndustrializado.UseVisualStyleBackColor = true;
            // 
            // frCadItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 616);
            this.ContaRegistros = true;
            this.Controls.Add(this.btnAlinhaCentro);
            this.Controls.Add(this.btnAlinhaEsquerda);
            this.MinimumSize = new System.Drawing.Size(16, 360);
            this.Name = "frCadItem";
            this.Tag = "8000";
            this.Text = "Cadastro de Itens XX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frCadItem_FormClosed);
            this.Load += new System.EventHandler(this.frCadItem_Load);
            this.Controls.SetChildIndex(this.pConsulta, 0);
            this.Controls.SetChildIndex(this.pPrincipal, 0);
            this.Controls.SetChildIndex(this.btnAlinhaEsquerda, 0);
            this.Controls.SetChildIndex(this.btnAlinhaCentro, 0);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbAssociacaoManualDados.ResumeLayout(false);
            this.gbAssociacaoManualDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.flpCadastros.ResumeLayout(false);
            this.pnlInfExtra.ResumeLayout(false);
            this.pnlInfExtra.PerformLayout();
            this.pnlInfNutri.ResumeLayout(false);
            this.pnlInfNutri.PerformLayout();
            this.pnlFracionador.ResumeLayout(false);
            this.pnlFracionador.PerformLayout();
            this.pnlConservacao.ResumeLayout(false);
            this.pnlConservacao.PerformLayout();
            this.pnlCE1.ResumeLayout(false);
            this.pnlCE1.PerformLayout();
            this.pnlCE2.ResumeLayout(false);
            this.pnlCE2.PerformLayout();
            this.pnlCE3.ResumeLayout(false);
            this.pnlCE3.PerformLayout();
            this.pnlCE4.ResumeLayout(false);
            this.pnlCE4.PerformLayout();
            this.pnlImagem.ResumeLayout(false);
            this.pnlImagem.PerformLayout();
            this.pnlGlaciamento.ResumeLayout(false);
            this.pnlGlaciamento.PerformLayout();
            this.pnlMidia.ResumeLayout(false);
            this.pnlMidia.PerformLayout();
            this.pnlTara.ResumeLayout(false);
            this.pnlTara.PerformLayout();
            this.pnlEAN.ResumeLayout(false);
            this.pnlEAN.PerformLayout();
            this.pnlCodigoEspecial.ResumeLayout(false);
            this.pnlCodigoEspecial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecoPromocional.Properties)).EndInit();
            this.pnlFornecedor.ResumeLayout(false);
            this.pnlFornecedor.PerformLayout();
            this.pnlPreco3.ResumeLayout(false);
            this.pnlPreco3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreco3.Properties)).EndInit();
            this.panelAtivoIndustrializado.ResumeLayout(false);
            this.panelAtivoIndustrializado.PerformLayout();
            this.ResumeLayout(false);
        }
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao FEtiquetaProvedorValidacaoDescritivo1e2;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao FEtiquetaProvedorValidacaoDescritivo3e4;
        private System.Windows.Forms.Button btnTarasAssociadas;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox cbIndustrializado;
        private System.Windows.Forms.Label lblPreco3;
        private System.Windows.Forms.Panel panelAtivoIndustrializado;
        private System.Windows.Forms.Panel pnlPreco3;
        private DevExpress.XtraEditors.TextEdit txtPreco3;
    }
}
