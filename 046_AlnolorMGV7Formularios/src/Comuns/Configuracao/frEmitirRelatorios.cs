/*
 * Lets the user pick one of several catalogue reports, set the options that report needs, and open
 * it for viewing or printing. The radio handlers show the department and ordering groups for the
 * item, item-extra-information and supplier-by-item reports, and the scale group for the keyboard
 * report, clearing earlier choices each time. Printing runs in a fixed order:
 * ValidaCamposObrigatorios, MontaFiltro, RecuperaConsultaRelatorio, the query itself, then the
 * report matching the checked radio. The selected departments live in
 * FListaDepartamentosSelecionados, which the selection dialog, the list box, validation and the
 * filter all share. Each business object behind a report is created on first use for the logged-in
 * store.
 */
#region Referências

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Formularios.Comuns.Relatorios;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Properties;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frEmitirRelatorios : frManutencaoEspecifico
    {
        #region MENSAGENS

        /// <summary>
        /// Message code that btnImprimir_Click shows when the chosen report's query returns no
        /// rows; no report window is opened in that case.
        /// </summary>
        public const int MSG_FALTA_DADOS = 87;

        #endregion

        #region VARIÁVEIS E PROPRIEDADES

        /// <summary>
        /// Departments picked for the item-based reports, keyed by department code with the display
        /// text as value. It is created empty in the constructor, cleared whenever one of those
        /// reports is selected and replaced by the selection dialog's result, and its keys become
        /// the filter's ListaDepartamento.
        /// </summary>
        Dictionary<int, string> FListaDepartamentosSelecionados;

        /// <summary>
        /// Backing field for the lazily built application configuration, which is handed to every
        /// report before it is shown.
        /// </summary>
        ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                // The first read builds the object for the logged-in store and loads the current
                // configuration; later reads reuse it, and AtualizaTituloComLoja loads it again
                // before each report window it titles.
                if (FConfiguracaoAplicacao == null)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();    
                }
                
                return FConfiguracaoAplicacao;
            }
            set
            {
                // Assigning null makes the next read build and load a fresh object.
                FConfiguracaoAplicacao = value;
            }
        }


        /// <summary>
        /// The item business object serves both the item report and the report of extra information
        /// linked to items; for the latter the filter also has RelatorioInfoExtItem set by
        /// MontaFiltro.
        /// </summary>
        ItemNegocio FItemNegocio;
        public ItemNegocio Item
        {
            get
            {
                if (FItemNegocio == null)
                {
                    FItemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FItemNegocio;
            }
            set
            {
                FItemNegocio = value;
            }
        }

        FornecedorItemNegocio FFornecedorItemNegocio;
        public FornecedorItemNegocio FornecedorItemNegocio
        {
            get
            {
                // Same lazy creation written with ??: an instance already present is kept,
                // otherwise one is built for the logged-in store. It is both the query for the
                // supplier-by-item report and the object that reshapes that report's result table.
                FFornecedorItemNegocio = FFornecedorItemNegocio ?? new FornecedorItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                return FFornecedorItemNegocio;
            }
            set
            {
                FFornecedorItemNegocio = value;
            }
        }

        /// <summary>
        /// Query object for the scales-by-department report; PopulaComboBalanca builds its own
        /// separate instance instead of reading this property.
        /// </summary>
        BalancaNegocio FBalancaNegocio;
        public BalancaNegocio Balanca
        {
            get
            {
                if (FBalancaNegocio == null)
                {
                    FBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FBalancaNegocio;
            }
            set
            {
                FBalancaNegocio = value;
            }
        }

        /// <summary>
        /// Like the properties above, each getter below builds its business object for the
        /// logged-in store on first read, and each setter can swap in another instance.
        /// </summary>
        TextoGenericoNegocio FTextoGenericoNegocio;
        public TextoGenericoNegocio TextoGenerico
        {
            get
            {
                if (FTextoGenericoNegocio == null)
                {
                    FTextoGenericoNegocio = new TextoGenericoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FTextoGenericoNegocio;
            }
            set
            {
                FTextoGenericoNegocio = value;
            }
        }

        ConservacaoNegocio FConservacaoNegocio;
        public ConservacaoNegocio Conservacao
        {
            get
            {
                if (FConservacaoNegocio == null)
                {
                    FConservacaoNegocio = new ConservacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FConservacaoNegocio;
            }
            set
            {
                FConservacaoNegocio = value;
            }
        }

        FracionadorNegocio FFracionadorNegocio;

        public FracionadorNegocio Fracionador
        {
            get
            {
                if (FFracionadorNegocio == null)
                {
                    FFracionadorNegocio = new FracionadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FFracionadorNegocio;
            }
            set
            {
                FFracionadorNegocio = value;
            }
        }

        InformacaoNutricionalNegocio FInformacaoNutricionalNegocio;
        public InformacaoNutricionalNegocio InformacaoNutricional
        {
            get
            {
                if (FInformacaoNutricionalNegocio == null)
                {
                    FInformacaoNutricionalNegocio = new InformacaoNutricionalNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FInformacaoNutricionalNegocio;
            }
            set
            {
                FInformacaoNutricionalNegocio = value;
            }
        }

        InformacaoExtraNegocio FInformacaoExtraNegocio;
        public InformacaoExtraNegocio InformacaoExtra
        {
            get
            {
                if (FInformacaoExtraNegocio == null)
                {
                    FInformacaoExtraNegocio = new InformacaoExtraNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FInformacaoExtraNegocio;
            }
            set
            {
                FInformacaoExtraNegocio = value;
            }
        }

        CampoExtra1Negocio FCampoExtra1Negocio;
        public CampoExtra1Negocio CampoExtra1
        {
            get
            {
                if (FCampoExtra1Negocio == null)
                {
                    FCampoExtra1Negocio = new CampoExtra1Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FCampoExtra1Negocio;
            }
            set
            {
                FCampoExtra1Negocio = value;
            }
        }

        CampoExtra2Negocio FCampoExtra2Negocio;
        public CampoExtra2Negocio CampoExtra2
        {
            get
            {
                if (FCampoExtra2Negocio == null)
                {
                    FCampoExtra2Negocio = new CampoExtra2Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FCampoExtra2Negocio;
            }
            set
            {
                FCampoExtra2Negocio = value;
            }
        }

        CampoExtra3Negocio FCampoExtra3Negocio;
        public CampoExtra3Negocio CampoExtra3
        {
            get
            {
                if (FCampoExtra3Negocio == null)
                {
                    FCampoExtra3Negocio = new CampoExtra3Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FCampoExtra3Negocio;
            }
            set
            {
                FCampoExtra3Negocio = value;
            }
        }

        CampoExtra4Negocio FCampoExtra4Negocio;
        public CampoExtra4Negocio CampoExtra4
        {
            get
            {
                if (FCampoExtra4Negocio == null)
                {
                    FCampoExtra4Negocio = new CampoExtra4Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FCampoExtra4Negocio;
            }
            set
            {
                FCampoExtra4Negocio = value;
            }
        }

        TaraNegocio FTaraNegocio;
        public TaraNegocio Tara
        {
            get
            {
                if (FTaraNegocio == null)
                {
                    FTaraNegocio = new TaraNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FTaraNegocio;
            }
            set
            {
                FTaraNegocio = value;
            }
        }

        MensagemPublicitariaNegocio FMensagemPublicitariaNegocio;
        public MensagemPublicitariaNegocio MensagemPublicitaria
        {
            get
            {
                if (FMensagemPublicitariaNegocio == null)
                {
                    FMensagemPublicitariaNegocio = new MensagemPublicitariaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FMensagemPublicitariaNegocio;
            }
            set
            {
                FMensagemPublicitariaNegocio = value;
            }
        }

        TecladoNegocio FTecladoNegocio;
        public TecladoNegocio Teclado
        {
            get
            {
                if (FTecladoNegocio == null)
                {
                    FTecladoNegocio = new TecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FTecladoNegocio;
            }
            set
            {
                FTecladoNegocio = value;
            }
        }

        /// <summary>
        /// Serves the supplier report; the supplier-by-item report uses FornecedorItemNegocio
        /// instead.
        /// </summary>
        FornecedorNegocio FFornecedorNegocio;
        public FornecedorNegocio Fornecedor
        {
            get
            {
                if (FFornecedorNegocio == null)
                {
                    FFornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FFornecedorNegocio;
            }
            set
            {
                FFornecedorNegocio = value;
            }
        }
        #endregion

        public frEmitirRelatorios()
        {
            try
            {
                // Controls must exist before anything below touches them, so this runs first.
                InitializeComponent();

                AtualizaTituloLojaCentral();

                // Must exist before any handler runs, because the handlers call Clear and read
                // Keys without a null check.
                FListaDepartamentosSelecionados = new Dictionary<int, string>();
                // The scale list is filled only here, so scales added later appear only in a new
                // instance of this form.
                PopulaComboBalanca();
            }
            catch (Exception er)
            {
                // Failures are logged with the class name, method name and current user, then
                // passed to TrataException; the button handlers use the same pattern.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, er, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(er);
            }
        }

        private void PopulaComboBalanca()
        {
            // Only scales returned by SelecionaPossuiTeclado are offered; the combo is read only
            // for the keyboard report.
            var aBalanca = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            var aBalancas = aBalanca.SelecionaPossuiTeclado();

            List<KeyValuePair<int, string>> listaBalancas = new List<KeyValuePair<int, string>>();

            foreach (BalancaTO balanca in aBalancas)
            {
                // Each entry pairs the code as an int, the ValueMember that MontaFiltro reads into
                // CodBalanca, with the code text shown to the user; for example a code "12"
                // becomes Key 12 and Value "12". A non-numeric code makes Convert.ToInt32 throw
                // into the constructor's catch.
                listaBalancas.Add(new KeyValuePair<int, string>(Convert.ToInt32(balanca.Codigo), balanca.Codigo));
            }

            // With no such scales the combo gets no data source, so SelectedIndex stays -1 and the
            // keyboard report cannot pass ValidaCamposObrigatorios.
            if (aBalancas.Count > 0)
            {
                cbBalanca.DataSource = listaBalancas;
                cbBalanca.DisplayMember = "Value";
                cbBalanca.ValueMember = "Key";
                // Binding selects the first item; resetting to -1 makes the user pick a scale
                // explicitly.
                cbBalanca.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Wired only to rbRelTeclado. gbBalanca must be hidden when this radio is not checked,
        /// because the designer places it over the same area as gbDepartamento.
        /// </summary>
        private void rbRelTeclado_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton aRadio = (RadioButton)sender;

            gbBalanca.Visible = aRadio.Checked;

            // Each time the keyboard report is chosen, the earlier scale choice and its error mark
            // are discarded.
            if(aRadio.Checked)
            {
                cbBalanca.SelectedIndex = -1;
                FProvedorErros.SetError(cbBalanca, string.Empty);
            }

        }

        private void cbBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex to -1 also raises this event, and the guard makes that reset
            // do nothing; a real selection removes the mark left by a failed validation.
            if (cbBalanca.SelectedIndex > -1)
            {
                FProvedorErros.SetError(cbBalanca, string.Empty);
            }
        }

        /// <summary>
        /// Shared by rbRelItem and rbRelInfoExtraAssItens. All report radios sit in pTraducao, so
        /// only one can be checked, and the department and ordering groups are shown while either
        /// of these is checked.
        /// </summary>
        private void rbRelItem_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton aRadio = (RadioButton)sender;

            gbDepartamento.Visible = aRadio.Checked;
            gbOrdenacao.Visible = aRadio.Checked;


            // Choosing one of these reports starts from an empty department list; for example,
            // switching from the item report to the item-extra-information report drops the
            // departments picked before.
            if (aRadio.Checked)
            {
                FListaDepartamentosSelecionados.Clear();
                // DataSource is cleared first because a ListBox does not allow its Items to be
                // modified while it is data-bound.
                lbxDepartamento.DataSource = null;
                lbxDepartamento.Items.Clear();
                FProvedorErros.SetError(lbxDepartamento, string.Empty);
            }
        }

        private void btnDepartamento_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog is built for TipoDadoEnum.Balanca and receives the current codes as
				// its initial selection; the using block disposes it whatever the result.
				using (var aSelecionaDepartamento = new frSelecionarDepartamentos(TipoDadoEnum.Balanca))
				{
					aSelecionaDepartamento.ListaSelecao = new List<int>(FListaDepartamentosSelecionados.Keys);

					// Only OK replaces the selection; cancelling leaves both the departments and
					// the list box as they were.
					if (aSelecionaDepartamento.ShowDialog() == DialogResult.OK)
					{
						FListaDepartamentosSelecionados = aSelecionaDepartamento.DepartamentosSelecionados;
						PopulaComboDepartamentosSelecionados();
					}
				}
			}
			catch(Exception er)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, er, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(er);
			}
		}

        private void PopulaComboDepartamentosSelecionados()
        {
            // The list box is display-only (SelectionMode.None), but binding selects an item,
            // which None does not allow, so the mode is One during binding and returns to None
            // afterwards.
            lbxDepartamento.SelectionMode = SelectionMode.One;
            // An empty selection binds an empty BindingSource, which leaves Items.Count at 0, so
            // ValidaCamposObrigatorios rejects the item-based reports.
            if (FListaDepartamentosSelecionados.Count > 0)
            {
                // Wrapping the dictionary in a BindingSource lets its KeyValuePair entries bind
                // with Value as the text and Key as the value.
                lbxDepartamento.DataSource = new BindingSource(FListaDepartamentosSelecionados, null);
                lbxDepartamento.DisplayMember = "Value";
                lbxDepartamento.ValueMember = "Key";
                FProvedorErros.SetError(lbxDepartamento, string.Empty);
            }
            else
            {
                lbxDepartamento.DataSource = new BindingSource();
            }
            lbxDepartamento.SelectionMode = SelectionMode.None;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation must pass before the filter is built; the filter and the query object
                // both depend on which radio is checked.
                if (ValidaCamposObrigatorios())
                {
                    FiltroRelatorioTO aFiltroTO = MontaFiltro();

                    IConsultaRelatorioNegocio aConsultaRelatorio = RecuperaConsultaRelatorio();

                    DataTable aTabela = aConsultaRelatorio.RealizaConsulta(aFiltroTO);
                    frRelatorioAbstract aRelatorio = null;

                    // An empty result shows MSG_FALTA_DADOS and stops here.
                    if (aTabela.Rows.Count == 0)
                    {
                        MostraMensagem(MSG_FALTA_DADOS);
                        return;
                    }

                    // The radio order mirrors RecuperaConsultaRelatorio, and each form receives
                    // TipoRelatorioEnum.Comercial, the filter and the table. The supplier-by-item
                    // report has no branch in this chain, so aRelatorio stays null for it and the
                    // branch below handles it.
                    if (rbRelItem.Checked)
                    {
                        aRelatorio = new frRelatorioItem(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelInfoExtra.Checked)
                    {
                        aRelatorio = new frRelatorioInformacaoExtra(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelInfoExtraAssItens.Checked)
                    {
                        aRelatorio = new frRelatorioInformacaoExtraItem(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelInfoNutricional.Checked)
                    {
                        aRelatorio = new frRelatorioInformacaoNutricional(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelFornecedor.Checked)
                    {
                        aRelatorio = new frRelatorioFornecedor(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelFracionador.Checked)
                    {
                        aRelatorio = new frRelatorioFracionador(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelConservacao.Checked)
                    {
                        aRelatorio = new frRelatorioConservacao(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelCampoExtra1.Checked)
                    {
                        aRelatorio = new frRelatorioCampoExtra1(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelCampoExtra2.Checked)
                    {
                        aRelatorio = new frRelatorioCampoExtra2(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelCampoExtra3.Checked)
                    {
                        aRelatorio = new frRelatorioCampoExtra3(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelCampoExtra4.Checked)
                    {
                        aRelatorio = new frRelatorioCampoExtra4(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelTara.Checked)
                    {
                        aRelatorio = new frRelatorioTara(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelTeclado.Checked)
                    {
                        aRelatorio = new frRelatorioTeclado(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelTextoGenerico.Checked)
                    {
                        aRelatorio = new frRelatorioTextoGenerico(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelMensagem.Checked)
                    {
                        aRelatorio = new frRelatorioMensagem(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }
                    else if (rbRelBalancaPorDepartamento.Checked)
                    {
                        aRelatorio = new frRelatorioDepartamento(TipoRelatorioEnum.Comercial, aFiltroTO, aTabela);
                    }

                    // The supplier-by-item report gets its data from FornecedorItemNegocio, which
                    // reshapes the query table, and is shown through a DevExpress ReportPrintTool
                    // preview; its title is not set by AtualizaTituloComLoja.
                    if (rbFornecedoresAssociadosItens.Checked)
                    {
                        var aRelatorioFornecedoresDoItem = new frRelatorioFornecedoresDoItem();
                        aRelatorioFornecedoresDoItem.ConfiguracaoAplicacao = ConfiguracaoAplicacao;
                        aRelatorioFornecedoresDoItem.DataSource = FornecedorItemNegocio.ObtemListaDeDadosDoRelatorioDeItensDoFornecedor(aTabela);

                        var aImprimeRelatorio = new DevExpress.XtraReports.UI.ReportPrintTool(aRelatorioFornecedoresDoItem);
                        aImprimeRelatorio.ShowPreview();
                    }
                    else
                    {
                        // The report form is disposed when its modal dialog closes.
                        using (aRelatorio)
                        {
                            aRelatorio.ConfiguracaoAplicacao = ConfiguracaoAplicacao;
                            AtualizaTituloComLoja(aRelatorio);
                            aRelatorio.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, er, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(er);
            }
        }

        private IConsultaRelatorioNegocio RecuperaConsultaRelatorio()
        {
            // Maps the checked radio to the business object whose RealizaConsulta builds the
            // report data; if no radio matches, the result stays null.
            IConsultaRelatorioNegocio aConsultaRelatorio = null;
            if (rbRelItem.Checked)
            {
                aConsultaRelatorio = Item;
            }
            else if (rbRelInfoExtra.Checked)
            {
                aConsultaRelatorio = InformacaoExtra;
            }
            else if (rbRelInfoExtraAssItens.Checked)
            {
                aConsultaRelatorio = Item;
            }
            else if (rbRelInfoNutricional.Checked)
            {
                aConsultaRelatorio = InformacaoNutricional;
            }
            else if (rbRelFornecedor.Checked)
            {
                aConsultaRelatorio = Fornecedor;
            }
            else if (rbRelFracionador.Checked)
            {
                aConsultaRelatorio = Fracionador;
            }
            else if (rbRelConservacao.Checked)
            {
                aConsultaRelatorio = Conservacao;
            }
            else if (rbRelCampoExtra1.Checked)
            {
                aConsultaRelatorio = CampoExtra1;
            }
            else if (rbRelCampoExtra2.Checked)
            {
                aConsultaRelatorio = CampoExtra2;
            }
            else if (rbRelCampoExtra3.Checked)
            {
                aConsultaRelatorio = CampoExtra3;
            }
            else if (rbRelCampoExtra4.Checked)
            {
                aConsultaRelatorio = CampoExtra4;
            }
            else if (rbRelTara.Checked)
            {
                aConsultaRelatorio = Tara;
            }
            else if (rbRelTeclado.Checked)
            {
                aConsultaRelatorio = Teclado;
            }
            else if (rbRelTextoGenerico.Checked)
            {
                aConsultaRelatorio = TextoGenerico;
            }
            else if (rbRelMensagem.Checked)
            {
                aConsultaRelatorio = MensagemPublicitaria;
            }
            else if (rbRelBalancaPorDepartamento.Checked)
            {
                aConsultaRelatorio = Balanca;
            }
            else if (rbFornecedoresAssociadosItens.Checked)
            {
                aConsultaRelatorio = FornecedorItemNegocio;
            }
            return aConsultaRelatorio;
        }

        private FiltroRelatorioTO MontaFiltro()
        {
            // Item-based reports get departments and ordering, the keyboard report gets the scale
            // code, and every other report gets a FiltroRelatorioTO with no field set here.
            FiltroRelatorioTO aFiltroTO = new FiltroRelatorioTO();

            if (rbRelInfoExtraAssItens.Checked)
            {
                aFiltroTO.RelatorioInfoExtItem = true;
            }

            // These three reports share the department list and the ordering group that the radio
            // handlers show for them.
            if (rbRelItem.Checked || rbRelInfoExtraAssItens.Checked || rbFornecedoresAssociadosItens.Checked)
            {
                aFiltroTO.ListaDepartamento = new List<int>(FListaDepartamentosSelecionados.Keys);
                // Sorting is by department first: with Código checked the string is
                // "CodDepartamento,Codigo", and with Descritivo checked the second key is
                // Descricao. rbOrdenacaoCodigo starts checked in the designer.
                if (rbOrdenacaoCodigo.Checked)
                {
                    aFiltroTO.Ordenacao = "CodDepartamento,Codigo";
                }
                else
                {
                    aFiltroTO.Ordenacao = "CodDepartamento,Descricao";
                }

            }
            else if (rbRelTeclado.Checked)
            {
                // SelectedValue is the int Key set in PopulaComboBalanca; validation has already
                // required a selected scale.
                aFiltroTO.CodBalanca = Convert.ToInt32(cbBalanca.SelectedValue);
            }
            return aFiltroTO;
        }

        private void AtualizaTituloComLoja(Form relatorio)
        {
            // Reloads the configuration, then builds the title from this form's title, the
            // translation of tag 118065 and the store's name and code; with title A, translation B
            // and store C the result is "A - B C".
            ConfiguracaoAplicacao.CarregaConfiguracaoAtual();

            relatorio.Text = string.Format("{0} - {1} {2}", this.Text, TraducaoAlnolor.ObtemInstancia().TraduzTag(118065), InformacoesMGV.LojaLogada.ObtemNomeECodigo());
        }

        private bool ValidaCamposObrigatorios()
        {
            // Checks the one required input of the checked report and stops at the first failure.
            // A failure marks the control with the translation of tag 20000 and shows message 998;
            // success clears both marks.
            var aTraducao = TraducaoAlnolor.ObtemInstancia();
            // Departments are required for the item, item-extra-information and supplier-by-item
            // reports; Items.Count is 0 both after a reset and after an empty selection is bound.
            if (lbxDepartamento.Items.Count == 0 && ((rbRelItem.Checked || rbRelInfoExtraAssItens.Checked) || rbFornecedoresAssociadosItens.Checked))
            {
                FProvedorErros.SetError(lbxDepartamento, aTraducao.TraduzTag("20000"));
                CustomMessageBox.Erro(this, Convert.ToInt32("998"));
                return false;
            }

            // Cleared before the scale check, so no old mark stays on the list when the scale is
            // the missing input.
            FProvedorErros.SetError(lbxDepartamento, string.Empty);

            // SelectedIndex -1 means no scale was chosen, which includes the case of an empty
            // combo.
            if (rbRelTeclado.Checked && cbBalanca.SelectedIndex == -1)
            {
                FProvedorErros.SetError(cbBalanca, aTraducao.TraduzTag("20000"));
                CustomMessageBox.Erro(this, Convert.ToInt32("998"));
                return false;
            }
            FProvedorErros.SetError(cbBalanca, string.Empty);



            return true;
        }

        private void rbFornecedoresAssociadosItens_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as rbRelItem_CheckedChanged, but wired only to
            // rbFornecedoresAssociadosItens: the groups show while this report is checked, and
            // selecting it starts with an empty department list.
            RadioButton aRadio = (RadioButton)sender;

            gbDepartamento.Visible = aRadio.Checked;
            gbOrdenacao.Visible = aRadio.Checked;


            if (aRadio.Checked)
            {
                FListaDepartamentosSelecionados.Clear();
                lbxDepartamento.DataSource = null;
                lbxDepartamento.Items.Clear();
                FProvedorErros.SetError(lbxDepartamento, string.Empty);
            }
        }
    }
}
