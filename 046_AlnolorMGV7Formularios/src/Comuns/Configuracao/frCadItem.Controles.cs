using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.WebService.Negocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadItem : frManutencao
    {
        #region Variáveis
        private bool configuracaoPermitePrecoNoEAN13 = false;
        private ConfiguracaoAplicacaoNegocio FConfiguracao;
        private bool _Alteracao = false;
        private EnumPadraoInfoNutricional padraoInfNutricional;
        private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
        private List<Int32> FListaDeptosAssociados = new List<Int32>();
        private List<Int32> FListaTarassAssociadas = new List<Int32>();
        private List<Int32> FListaFornecedoressAssociados = new List<Int32>();
        private IContainer FComponents = null;
        private ItemNegocio FItemNegocio;
        private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        #endregion

        #region Controles
        private IContainer components;
        private Label lbCodigoItem;
        private Label lbData;
        private Label lbPreco;
        private Label lbPrecoPromocional;
        private Label lbLinhaDescritivo1;
        private Label lbDiasValidade;
        private Label lbLote;
        private Label lbIndicadorUso;
        private Button btnCampoExtra2;
        private Button btnCampoExtra1;
        private Button btnConservacao;
        private Button btnFracionador;
        private Button btnSomItem;
        private Button btnImagemItem;
        private Button btnTara;
        private Button btnFornecedor;
        private Label lbInfoExtra;
        private Label lbDepartamento;
        private Button btnAlinhaCentro;
        private Button btnAlinhaEsquerda;
        private Label lbLinhaDescritivo2;
        private Label lbInfoNutricional;
        private Button btnInfoNutricional;
        private Label lbTaraPreDeterminada;
        private Label lbFornecedor;
        private Label lbFracionador;
        private Label lbConservacao;
        private Label lbCampoExtra1;
        private Label lbCampoExtra2;
        private Label lbImagemItem;
        private Label lbSomItem;
        private GroupBox gbAssociacaoManualDados;
        private Label lbAvisoAssociacao;
        private Button btnDepartamento;
        private ValidacaoTextBox txtCodigoItem;
        private ValidacaoTextBox txtIndicadorUso;
        private ValidacaoTextBox txtData;
        private ValidacaoTextBox txtDiasValidade;
        private ValidacaoTextBox txtLinhaDescritivo2;
        private ValidacaoTextBox txtLote;
        private ValidacaoTextBox txtCodigoEspecial;
        private ValidacaoTextBox txtEAN;
        private ValidacaoTextBox txtTaraPreDeterminada;
        private ValidacaoTextBox txtInfoExtra;
        private ValidacaoTextBox txtInfoNutricional;
        private ValidacaoTextBox txtFornecedor;
        private ValidacaoTextBox txtFracionador;
        private ValidacaoTextBox txtConservacao;
        private ValidacaoTextBox txtCampoExtra1;
        private ValidacaoTextBox txtCampoExtra2;
        private ValidacaoTextBox txtImagemItem;
        private ValidacaoTextBox txtSomItem;
        private ValidacaoComboBox cbDepartamento;
        private ValidacaoCheckBox ckEmbalagem;
        private ValidacaoCheckBox ckApresentacaoValidadeBalanca;
        private ValidacaoCheckBox ckValidade;
        private ValidacaoTextBox txtLinhaDescritivo1;
        private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private ErrorProvider FProvedorErros;
        private Button btnGlaciamento;
        private ValidacaoTextBox txtGlaciamento;
        private Label lbGlaciamento;
        private FlowLayoutPanel flpCadastros;
        private Panel pnlTara;
        private Panel pnlInfExtra;
        private Panel pnlInfNutri;
        private Panel pnlFracionador;
        private Panel pnlConservacao;
        private Panel pnlCE1;
        private Panel pnlCE2;
        private Panel pnlImagem;
        private Panel pnlSom;
        private Panel pnlGlaciamento;
        private ValidacaoComboBox cbTipoVenda;
        private Label label1;
        private Panel pnlEAN;
        private Panel pnlCodigoEspecial;
        private Label label2;
        private Label lblCodigoEspecial;
        private Button btnDeptosAssociados;
        private TextEdit txtPreco;
        private TextEdit txtPrecoPromocional;
        private ValidacaoTextBox txtLinhaDescritivo3;
        private ValidacaoTextBox txtLinhaDescritivo4;
        private Label lbLinhaDescritivo3;
        private Label lbLinhaDescritivo4;
        private Panel pnlMidia;
        private Button btnMidia;
        private Label lbMidias;
        private ValidacaoTextBox txtMidia;
        private Panel pnlCE3;
        private Label lbCampoExtra3;
        private ValidacaoTextBox txtCampoExtra3;
        private Button btnCampoExtra3;
        private Panel pnlCE4;
        private Label lbCampoExtra4;
        private ValidacaoTextBox txtCampoExtra4;
        private Button btnCampoExtra4;
        public ValidacaoComboBox cbTara;
        public Button btnInfoExtra;
        public ValidacaoComboBox cbInfExtra;
        public ValidacaoComboBox cbFornecedor;
        public ValidacaoComboBox cbFracionador;
        public ValidacaoComboBox cbConservacao;
        public ValidacaoComboBox cbCampoExtra1;
        public ValidacaoComboBox cbCampoExtra2;
        public ValidacaoComboBox cbCampoExtra3;
        public ValidacaoComboBox cbCampoExtra4;
        public ValidacaoComboBox cbImagem;
        public ValidacaoComboBox cbSom;
        public ValidacaoComboBox cbGlaciamento;
        public ValidacaoComboBox cbMidia;
        public ValidacaoComboBox cbInfNutricional;
        private Button btnAssociar;
        private ValidacaoCheckBox cbAtivo;
        private Panel pnlFornecedor;
        private ValidacaoCheckBox ckApresentacaoValidadeFornecedor;
        private Button btnFornecedorAssociado;
        private ValidacaoCheckBox ckSolicitaTaraNaOperacao;
        private Button btnPrecoFuturo;
        #endregion

        public frCadItem()
        {
            InitializeComponent();
        }

        #region Métodos para carregar tela
        private void DesabilitaCampos()
        {
            Boolean Temp;

            Temp = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM];
            // True when the user may change prices but lacks full item rights. In that case every
            // field except price and promotional price is locked.
            bool VerificaPermitirEdicao = VerificaSeHabilitaEdicaoSomentePreco();

            // The price fields depend only on the store setting and are deliberately left editable
            // in price-only mode.
            txtPreco.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_PRECO];
            txtPrecoPromocional.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_PROMOCIONAL];
            txtLinhaDescritivo1.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_DESCRICAO] && !VerificaPermitirEdicao;
            txtLinhaDescritivo2.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_DESCRICAO] && !VerificaPermitirEdicao;
            txtLinhaDescritivo3.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_DESCRICAO] && !VerificaPermitirEdicao;
            txtLinhaDescritivo4.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_DESCRICAO] && !VerificaPermitirEdicao;
            btnAlinhaCentro.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_DESCRICAO] && !VerificaPermitirEdicao;
            btnAlinhaEsquerda.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_DESCRICAO] && !VerificaPermitirEdicao;
            txtDiasValidade.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_VALIDADE] && !VerificaPermitirEdicao;
            cbTipoVenda.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_TIPO_VENDA] && !VerificaPermitirEdicao;
            ckValidade.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_IMP_DATA] && !VerificaPermitirEdicao;
            ckEmbalagem.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_IMP_DATA] && !VerificaPermitirEdicao;
            txtLote.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_LOTE] && !VerificaPermitirEdicao;

            // The special code panel is shown only when the store is configured for the special
            // EAN-13 barcode type.
            this.pnlCodigoEspecial.Visible = (FConfiguracao.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 == TipoCodigoBarrasEnum.TipoCodigoBarrasEspeciEAN13);
            // The department combo and both department buttons share one enabled state here.
            // DesabilitaCadastros may later overwrite the buttons' state from user rights, so the
            // final state depends on call order.
            cbDepartamento.Enabled = btnDepartamento.Enabled = btnDeptosAssociados.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_DEPARTAMENTO] && !VerificaPermitirEdicao;

            // The data linked to other registers is editable only when manual association is on
            // (Temp) and the field itself is enabled in the store settings. Both values are read
            // from ListaCadManual, so an enum key that dictionary lacks would throw here.
            txtTaraPreDeterminada.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_TARA] & Temp && !VerificaPermitirEdicao;
            txtInfoExtra.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_INFO_EXTRA] & Temp && !VerificaPermitirEdicao;
            txtInfoNutricional.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_INFO_NUTRICIONAL] & Temp && !VerificaPermitirEdicao;
            txtFornecedor.Enabled = btnFornecedorAssociado.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_FORNECEDOR] & Temp && !VerificaPermitirEdicao;
            txtFracionador.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_FRACIONADOR] & Temp && !VerificaPermitirEdicao;
            txtConservacao.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_CONSERVACAO] & Temp && !VerificaPermitirEdicao;
            txtCampoExtra1.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_CAMPO_EXTRA_1] & Temp && !VerificaPermitirEdicao;
            txtCampoExtra2.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_CAMPO_EXTRA_2] & Temp && !VerificaPermitirEdicao;
            txtCampoExtra3.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_CAMPO_EXTRA_3] & Temp && !VerificaPermitirEdicao;
            txtCampoExtra4.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_CAMPO_EXTRA_4] & Temp && !VerificaPermitirEdicao;
            txtImagemItem.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_IMAGEM] & Temp && !VerificaPermitirEdicao;
            txtSomItem.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_SOM] & Temp && !VerificaPermitirEdicao;
            txtGlaciamento.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_GLACIAMENTO] & Temp && !VerificaPermitirEdicao;
            txtMidia.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_MIDIAS] & Temp && !VerificaPermitirEdicao;
                        
            // The special code and EAN fields follow manual association and rights only. No
            // per-field ListaCadManual entry applies to them.
            txtCodigoEspecial.Enabled = Temp && !VerificaPermitirEdicao;
            txtEAN.Enabled = Temp && !VerificaPermitirEdicao;

            // Each combo copies the Enabled state of its text box, so the text box lines above
            // must run first. The extra !VerificaPermitirEdicao is redundant with the text box
            // value but keeps each line readable on its own.
            cbTara.Enabled = txtTaraPreDeterminada.Enabled && !VerificaPermitirEdicao;
            cbInfExtra.Enabled = txtInfoExtra.Enabled && !VerificaPermitirEdicao;
            cbInfNutricional.Enabled = txtInfoNutricional.Enabled && !VerificaPermitirEdicao;
            cbFornecedor.Enabled = txtFornecedor.Enabled && !VerificaPermitirEdicao;
            cbFracionador.Enabled = txtFracionador.Enabled && !VerificaPermitirEdicao;
            cbConservacao.Enabled = txtConservacao.Enabled && !VerificaPermitirEdicao;
            cbCampoExtra1.Enabled = txtCampoExtra1.Enabled && !VerificaPermitirEdicao;
            cbCampoExtra2.Enabled = txtCampoExtra2.Enabled && !VerificaPermitirEdicao;
            cbCampoExtra3.Enabled = txtCampoExtra3.Enabled && !VerificaPermitirEdicao;
            cbCampoExtra4.Enabled = txtCampoExtra4.Enabled && !VerificaPermitirEdicao;
            cbImagem.Enabled = txtImagemItem.Enabled && !VerificaPermitirEdicao;
            cbSom.Enabled = txtSomItem.Enabled && !VerificaPermitirEdicao;
            cbGlaciamento.Enabled = txtGlaciamento.Enabled && !VerificaPermitirEdicao;
            // Unlike the other combos, the media combo follows txtMidia alone, with no extra
            // price-only check.
            cbMidia.Enabled = txtMidia.Enabled;
            ckSolicitaTaraNaOperacao.Enabled = !VerificaPermitirEdicao;
            ckApresentacaoValidadeBalanca.Enabled = !VerificaPermitirEdicao;
            ckApresentacaoValidadeFornecedor.Enabled = !VerificaPermitirEdicao;
            // Raises the sale type handler by hand so that fields which depend on the sale type
            // are re-evaluated. This is needed after the enabled states above are set.
            cbTipoVenda_SelectedValueChanged(cbTipoVenda, new EventArgs());
        }

        /// <summary>
        /// Verifica se habilita a edição somente do preço
        /// </summary>
        /// <returns></returns>
        private bool VerificaSeHabilitaEdicaoSomentePreco()
        {
            // Full item rights always override the price-only restriction. Only a user holding
            // AlterarPreco without ItensCompleto gets the restricted mode.
            return !FuncoesAcesso.TemPermisao(TipoAcessoEnum.ItensCompleto) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.AlterarPreco);
        }

        private void DesabilitaEntidades()
        {
            // Loads the active feature lists before the queries below. FuncionalidadeAtiva is
            // expected to read from these lists.
            FuncionalidadesSistemaNegocio.CarregaListas();

            int altura = flpCadastros.Height;
            pnlTara.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);
            pnlInfExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);
            pnlInfNutri.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);
            pnlFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);
            pnlFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);
            pnlConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);
            pnlCE1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);
            pnlCE2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);
            pnlCE3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);
            pnlCE4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);
            pnlImagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);
            pnlSom.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Som);
            pnlGlaciamento.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Glaciamento);
            pnlMidia.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);
            // This visibility flag is read again at the end of the method to adjust the form
            // height, so it must be set before that step.
            gbAssociacaoManualDados.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Associação_Manual);
            btnPrecoFuturo.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Preco_Futuro);

            // The height delta compares flpCadastros.Height read before the panel visibility changes
            // with its current height.
            // It is only non-zero if the flow panel has already resized to its visible children by
            // this point. Otherwise the form keeps its designer height.
            // Shrinks the form by however much the flow panel lost when inactive register panels
            // were hidden. For example, a panel going from 400 to 310 takes 90 off the form
            // height.
            this.Height = this.Height - (altura - flpCadastros.Height);
            // The manual association group is not inside the flow panel, so its height is removed
            // separately when the feature is off.
            if (!gbAssociacaoManualDados.Visible)
                this.Height = this.Height - gbAssociacaoManualDados.Height;
        }

        private void DesabilitaCadastros()
        {
            // These buttons open the related register screens and depend only on the user's access
            // rights, not on store settings.
            btnTara.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Tara);
            btnInfoExtra.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.InfoExtra);
            btnInfoNutricional.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.InfoNutricional);
            // btnFornecedorAssociado is also set in DesabilitaCampos. Whichever method runs last
            // determines its final state.
            btnFornecedorAssociado.Enabled = btnFornecedor.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fornecedor);
            btnConservacao.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Conservacao);
            btnFracionador.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fracionador);
            btnCampoExtra1.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra1);
            btnCampoExtra2.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra2);
            btnCampoExtra3.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra3);
            btnCampoExtra4.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra4);
            btnMidia.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Midia);
            btnImagemItem.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Imagem);
            btnSomItem.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Som);
            btnFracionador.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fracionador);
            btnGlaciamento.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Glaciamento);
            // This overrides the department button states computed in DesabilitaCampos whenever it
            // runs after that method.
            btnDepartamento.Enabled = btnDeptosAssociados.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Departamento);
            btnPrecoFuturo.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.PrecoFuturo);
        }
        private void _onRegistroExcluido(object sender, EventArgs e)
        {
            // Marks that a related register changed while this form was open, so the owning code
            // can tell the data needs refreshing.
            _Alteracao = true;
        }
        /// <summary>
        /// Fills every related combo and the department list. The combos start with no selection,
        /// so existing selections are not kept.
        /// </summary>
        private void PreencherListas()
        {
            AtualizaLista<FornecedorNegocio>(cbFornecedor);
            AtualizaLista<FracionadorNegocio>(cbFracionador);
            AtualizaLista<ConservacaoNegocio>(cbConservacao);
            AtualizaLista<CampoExtra1Negocio>(cbCampoExtra1);
            AtualizaLista<CampoExtra2Negocio>(cbCampoExtra2);
            AtualizaLista<CampoExtra3Negocio>(cbCampoExtra3);
            AtualizaLista<CampoExtra4Negocio>(cbCampoExtra4);
            AtualizaLista<InformacaoNutricionalNegocio>(cbInfNutricional);
            AtualizaLista<InformacaoExtraNegocio>(cbInfExtra);
            AtualizaLista<TaraNegocio>(cbTara);
            AtualizaLista<SomNegocio>(cbSom);
            AtualizaLista<PercentualGlaciamentoNegocio>(cbGlaciamento);
            AtualizaLista<MidiaNegocio>(cbMidia);
            AtualizaListaImagem();
            PopulaComboDepartamento();
        }
        /// <summary>
        /// Creates the form by reflection from T's assembly and full name. This requires T to have
        /// a public parameterless constructor, and CreateInstance returns null when the type is not
        /// found there.
        /// </summary>
        private void ExibirFormulario<T>(string CodigoAberturaTela)
            where T : Form
        {
            Type TifEscolhido = typeof(T);

            String NomeFormulario = TifEscolhido.FullName;
            Form frmEscolhido = (Form)TifEscolhido.Assembly.CreateInstance(NomeFormulario);

            // Only generic maintenance forms receive the opening search code.
            // frManutencaoEspecifico forms are excluded even though they derive from frManutencao.
            if ((frmEscolhido is frManutencao) && !(frmEscolhido is frManutencaoEspecifico))
                (frmEscolhido as frManutencao).CodigoPesquisaAberturaTela = CodigoAberturaTela;

            // The new form may already be disposed, for example if its constructor closed it, so
            // it is shown only when it is still alive. The form is disposed after ShowDialog.
            if (!frmEscolhido.IsDisposed)
                frmEscolhido.ShowDialog();
            frmEscolhido.Dispose();
        }

        /// <summary>
        /// Popula o combo de departamento.
        /// </summary>
        private void PopulaComboDepartamento()
        {
            try
            {
                // Departments are loaded only for the logged-in store.
                var DepartamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                var ListaDepartamentoTO = DepartamentoNegocio.SelecionaTOs();

                // Copies the result into a new List so the combo binds to a list this method owns.
                var ListaDepartamentoComboTO = new List<DepartamentoTO>();

                foreach (DepartamentoTO departamentoTO in ListaDepartamentoTO)
                    ListaDepartamentoComboTO.Add(departamentoTO);

                // Clearing DataSource first lets DisplayMember and ValueMember be changed without
                // binding to the previous list.
                this.cbDepartamento.DataSource = null;
                this.cbDepartamento.DisplayMember = "DescricaoCombo";
                this.cbDepartamento.ValueMember = "Codigo";
                this.cbDepartamento.DataSource = ListaDepartamentoComboTO;
                // Starts with no department selected, even when the list is not empty. The caller
                // is responsible for choosing a department for the item being edited.
                this.cbDepartamento.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // The error is logged with the current user and then handed to the form's standard
                // handler. A failure leaves the combo in whatever state it had reached.
                LoggerApp.GeraLog(CategoriaLogAplicacao.CAPTURA_INFORMACAO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }
        #endregion
    }
}
