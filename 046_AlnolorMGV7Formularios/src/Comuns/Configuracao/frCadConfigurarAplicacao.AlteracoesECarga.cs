/*
 * Compares the settings stored in a ConfiguracaoAplicacaoTO with the current state of the form's
 * controls, tab by tab, and prepares the configuration form when it loads. Each comparison method
 * returns true as soon as it finds the first difference. The load handler runs in a fixed order:
 * it validates the connection, fills the combo boxes, builds the control mappings, loads the
 * current configuration, fills in any empty default folders, and then enables the controls. The
 * comparisons rely on state set during loading, such as whether the nutritional-information group
 * is visible and the checkbox dictionaries built by the mapping methods.
 */
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.UserControlsConfiguracao;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRIRALIX.Componentes;
using PRIRALIX.Componentes.Firewall;
using PRIRALIX.Izix.WindowsForms;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using System.Runtime.CompilerServices;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Checks the registration-options tab: checkboxes, nutritional standard, per-data-type
        /// file and manual registration flags, and the ignore-on-import list.
        /// </summary>
        private bool VerificaAlteracaoQuintaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if (configuracaoAtual.PermiteItensDuplicados != ckPermiteItemDuplicado.Checked)
            {
                return true;
            }

            if (configuracaoAtual.SalvarAssociacaoRealizacaManualmente != ckSalvarAssociacaoManual.Checked)
            {
                return true;
            }

            if (configuracaoAtual.DesativaITtem != ckDesativaItem.Checked)
            {
                return true;
            }

            // The visibility test comes first, and && short-circuits, so when the group is hidden
            // for Colombia the combo value is not cast or compared at all.
            if (gbConfiguracoesInformacaoNutricional.Visible && configuracaoAtual.PadraoDeInformacaoNutricionalDaLoja != (EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue)
            {
                return true;
            }

            foreach (var tipoDado in FListaCheckBoxOpcaoCadastroViaArquivo.Keys)
            {
                // A data type that has a checkbox but no entry in the stored dictionary counts as
                // a change, and returning here also keeps the indexer below from being reached for
                // a missing key.
                if (!configuracaoAtual.ListaCadArquivoTexto.ContainsKey(tipoDado))
                {
                    return true;
                }

                if (configuracaoAtual.ListaCadArquivoTexto[tipoDado] != FListaCheckBoxOpcaoCadastroViaArquivo[tipoDado].Checked)
                {
                    return true;
                }
            }

            foreach (var tipoDado in FListaCheckBoxOpcaoCadastroManual.Keys)
            {
                if (configuracaoAtual.ListaCadManual[tipoDado] != FListaCheckBoxOpcaoCadastroManual[tipoDado].Checked)
                {
                    return true;
                }
            }

            // The saved ignore options are read fresh from the business layer on each call, not
            // from configuracaoAtual.
            var configuracaoActual = FConfiguracaoAplicacaoNegocio.RecuperaDicionarioOpcoesIgnorarArqTexto();
            for (int i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                OpcoesIgnorarArqTextoTO item = (OpcoesIgnorarArqTextoTO)lstChkIgnorarImportItensMGV.Items[i];
                // The checked state is written back into the list item, so this check also leaves
                // each item's Ignorar matching the screen.
                item.Ignorar = lstChkIgnorarImportItensMGV.GetItemChecked(i);
                if (configuracaoActual[item.TipoDado] != item.Ignorar)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the background-image tab: whether a background is used, its path text, and how it
        /// is presented.
        /// </summary>
        private bool VerificaAlteracaoSextaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if (configuracaoAtual.UtilizaPlanoFundo != ckUtilizaPlanoFundo.Checked && configuracaoAtual.PlanoFundo != FArquivoPlanoFundo)
            {
                return true;
            }

            if (configuracaoAtual.UtilizaPlanoFundo != ckUtilizaPlanoFundo.Checked)
            {
                return true;
            }

            // Equals here is an ordinal, case-sensitive string comparison, so a path differing
            // only in letter case still counts as a change.
            if (!configuracaoAtual.CaminhoPlanoFundo.Equals(this.txtCaminhoPlanoFundo.Text))
            {
                return true;
            }

            // The enlarged radio button maps to Alongada and the centered one maps to
            // Centralizada. If neither is checked, the presentation mode never reports a change.
            if (this.rbPlanoFundoAmpliado.Checked && configuracaoAtual.ApresentacaoPlanoFundo != ApresentacaoPlanoFundoEnum.Alongada)
            {
                return true;
            }

            if (this.rbPlanoFundoCentralizado.Checked && configuracaoAtual.ApresentacaoPlanoFundo != ApresentacaoPlanoFundoEnum.Centralizada)
            {
                return true;
            }

            return false;
        }

        private bool VerificaAlteracaoAbaNivelOperadores(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // The selected operator management level is compared with the stored one, so any level
            // other than the saved one counts as a change.
            return RetornaNivelOperadorSelecionado() != configuracaoAtual.NivelGerenciamentoOperadores;
        }

        protected override internal void ErroConexao()
        {
            // Abort is set before the base handling, so the code that opened the form can tell a
            // connection error apart from the Cancel result used when validation fails during
            // load.
            DialogResult = DialogResult.Abort;
            base.ErroConexao();
        }

        private void frCadConfigurarAplicacao_Load(object sender, EventArgs e)
        {
            try
            {
                // The background-image tab is removed on every load whenever it is present, so its
                // controls never appear to the user.
                if (this.tcCtrlConfigAplicacao.TabPages.Contains(this.pPlanoFundo))
                {
                    this.tcCtrlConfigAplicacao.TabPages.Remove(pPlanoFundo);
                }

                if (!FConfiguracaoAplicacaoNegocio.ValidaConexao(true))
                {
                    // For a form shown with ShowDialog, setting DialogResult closes it. Returning
                    // here skips all loading.
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                _CarregandoDados = true;

                // The base form receives the same business object that is used throughout this
                // file.
                Cadastro = FConfiguracaoAplicacaoNegocio;

                // These translated texts are kept in fields for later use as the logo and
                // background file filters.
                FTraducaoFiltroLogo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("1180"));
                FTraducaoFiltroFundo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("1181"));

                cbPadraoArquivoItens.PreencheComEnum(typeof(TipoArquivoItemEnum));
                cbPadraoArquivoFornecedores.PreencheComEnum(typeof(TipoArquivoFornecedorEnum));
                cbRegraArredondamentoPT.PreencheComEnum(typeof(ArredondamentoPrecoTotalEnum));
                cbOpcaoSelecaoEtiqueta.PreencheComEnum(typeof(OpcaoSelecaoEtiquetaEnum));

                // The list of nutritional standards is filled first, then the group is hidden for
                // Colombia; both steps look up the standard of the logged-in store.
                this.PopulaComboBoxPadraoINAbaOpcoesCadastro();
                this.OcultaComboBoxINParaColombia();

                // The NovPlus checkbox is only visible when the integration type is Prix6.
                if (PoliticaSegurancaNegocio.ObtemTipoIntegracao() == TipoCriptografiaEnum.Prix6)
                    this.ckHabilitaNovPlus.Visible = true;
                else
                    this.ckHabilitaNovPlus.Visible = false;

                // The QR code combo is filled before the user control's own load routine runs.
                this.ucCfgTpCodigoBarras.cbTipoQRCode.PreencheComEnum(typeof(cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode));
                this.ucCfgTpCodigoBarras.ucCfgTpCodigoBarras_Load();
                this.ucCfgTpCodigoBarras.cbOpcaoUsoPreco.PreencheComEnum(typeof(PrecoPromocionalEnum));

                // The combo's items are copied into a new list that the combo then owns. If the
                // DataSource is not an IList<ItemComboBoxVO>, the cast yields null, the List
                // constructor throws, and the catch block below handles it.
                var sourceItemSelecaoPreco = new List<ItemComboBoxVO>(this.ucCfgTpCodigoBarras.cbOpcaoUsoPreco.DataSource as IList<ItemComboBoxVO>);

                this.ucCfgTpCodigoBarras.cbOpcaoUsoPreco.DataSource = sourceItemSelecaoPreco;
                // Subscribing only after the DataSource is reassigned keeps the selection change
                // caused by that assignment from reaching the handler.
                this.ucCfgTpCodigoBarras.cbOpcaoUsoPreco.SelectedIndexChanged += cbOpcaoUsoPreco_SelectedIndexChanged;

                // The control mappings are built before the configuration is loaded, so the loaded
                // values have controls to go to.
                MapeamentoOpcaoCadastro();
                MapeamentoRadioButtonsManutencaoArquivo();
                MapeamentoRadioButtonsCargaAutoManual();
                CarregaListaControlesAgendamento();

                FConfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                // Whether the check for items with a higher promotional price is enabled depends
                // on this feature flag.
                bool ckDesativaItensAtivo = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ZalrenoCorrigeEtiquetaNaoImpressaItemViaPromoMaior);
                VerificaSeHaItensComPrecoPromoMaior(ckDesativaItensAtivo);

                // Both user controls receive the configuration object that was just loaded, so
                // they must be initialized after CarregaConfiguracaoAtual.
                this.ucCfgTpCodigoBarras.ucCode128.Inicializa(null, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO);
                this.ucCfgControleValidade1.Inicializa(null, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO);

                //Garante que os campos obrigatórios nas configurações, mas sem valor inicial, após careegamento já possuam um default. 
                //Necessário para as validações de acesso a pasta e necessário no caso de instalação automação, que não passa pelo instalador.  
                if (string.IsNullOrEmpty(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager))
                {
                    // The default is saved right away, so the stored configuration already has the
                    // folder before any folder-access validation runs.
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = ProgramDataHelper.GetMGV7ProgramDataPath();
                    FConfiguracaoAplicacaoNegocio.Salva();
                }

                if (string.IsNullOrEmpty(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor))
                {
                    // For example, the log path becomes the MGV7 program data folder combined with
                    // the file name LGMGV7.LOG.
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor = Path.Combine(ProgramDataHelper.GetMGV7ProgramDataPath(), "LGMGV7.LOG");
                    FConfiguracaoAplicacaoNegocio.Salva();
                }

                if (InformacoesMGV.ModoCentral)
                {
                    // Central mode always uses the central store title. Otherwise, the client
                    // title is used only when a Codigo is set.
                    AtualizaTituloLojaCentral();
                }
                else if (FConfiguracaoAplicacaoNegocio.Codigo != string.Empty)
                {
                    AtualizaTituloComCliente();
                }

                HabilitaControlesTela();

                // The validity tab is pre-selected only when FAbaAtiva is Validade; for any other
                // value the tab selection is left unchanged.
                if (this.FAbaAtiva != AbasEnum.Padrao && this.FAbaAtiva == AbasEnum.Validade)
                {
                    this.tcCtrlConfigAplicacao.SelectedTab = pControleValidade;
                }

                // This captures the deactivate-item checkbox state after loading, as a baseline
                // for later comparison.
                this._estadoDesativaItensAoEntrarNaTela = ckDesativaItem.Checked;
            }
            catch (Exception ex)
            {
                // Errors are logged with the class, method and current user before being passed to
                // TrataException.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                                       GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Builds the nutritional standard options from several independent regional checks, so
        /// options from more than one region can appear together.
        /// </summary>
        private void PopulaComboBoxPadraoINAbaOpcoesCadastro()
        {
            this.cbInfoNutri.PreencheComEnum(typeof(EnumPadraoInfoNutricional));

            List<ItemComboBoxVO> ListaItensInfoNutricional = new List<ItemComboBoxVO>();

            if (ConfiguracaoSistemaNegocio.VerificaSePadraoINAnvisa())
            {
                // For example, with Anvisa active and the per-store variants feature on, the list
                // holds Anvisa, Mercosul, AnvisaRdc359 and AnvisaRdc429ARDC556.
                ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.Anvisa.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.Anvisa));
                ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.Mercosul.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.Mercosul));

                //Opções individuais para Anvisa
                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ConfiguraVariantesAnvisaPorLoja))
                {
                    ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.AnvisaRdc359.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.AnvisaRdc359));
                    ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.AnvisaRdc429ARDC556.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.AnvisaRdc429ARDC556));
                }
            }

            if (ConfiguracaoSistemaNegocio.VerificaSePadraoINUruguai())
            {
                ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.MercosulUruguai.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.MercosulUruguai));
                ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.MercosulPersonalizado1.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.MercosulPersonalizado1));
            }

            // Colombia is offered only when the logged-in store's own standard is Colombia.
            if (ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada) == EnumPadraoInfoNutricional.Colombia)
            {
                ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.Colombia.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.Colombia));
            }

            if(ConfiguracaoSistemaNegocio.VerificaSePadraoINChile())
            {
                ListaItensInfoNutricional.Add(new ItemComboBoxVO(TraducaoAlnolor.TraduzTagCache(EnumPadraoInfoNutricional.Chile.RecuperaTraducaoTagAttribute().ToString()), EnumPadraoInfoNutricional.Chile));
            }

            // This list replaces the enum-based items set at the start of the method. If no
            // regional check passes, the combo is left empty.
            this.cbInfoNutri.DataSource = ListaItensInfoNutricional;
        }

        private void OcultaComboBoxINParaColombia()
        {
            // The store's standard is kept in a field. Hiding the group for Colombia also makes
            // the registration-options comparison skip the nutritional combo.
            this.padraoInfNutricionalPainelControle = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);

            if (this.padraoInfNutricionalPainelControle == EnumPadraoInfoNutricional.Colombia)
            {
                this.gbConfiguracoesInformacaoNutricional.Visible = false;
            }
        }
    }
}
