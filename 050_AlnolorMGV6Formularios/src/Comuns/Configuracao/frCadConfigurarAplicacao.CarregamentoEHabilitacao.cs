/*
 * Loads the application configuration form and decides which controls, panels and tabs it shows or
 * enables. The load handler first checks the connection, then fills the combo boxes from enums and
 * translations, loads the current configuration into the business object, and fills in and saves
 * any empty folder settings. After that it sets the title, applies the feature and permission
 * rules in HabilitaControlesTela, and opens the validity tab when it is requested. The
 * _CarregandoDados flag is raised for the length of a successful load, and
 * FConfiguracaoAplicacaoNegocio is the object shared by the loading steps. The remaining handlers
 * link related check boxes, pick an IP or a folder for a text box, and fill and colour cells of
 * the EAN grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Data;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TO;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.VO;
using Alnolor.MGV6.Comuns.WM.Caixa;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV6.Formularios.Controles.VOs;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        #region Metodos internos

        /// <summary>
        /// Sets DialogResult to Abort before the base handling runs, so whoever opened this form
        /// sees Abort instead of the Cancel used when the load-time check fails.
        /// </summary>
        protected internal override void ErroConexao()
        {
            DialogResult = DialogResult.Abort;
            base.ErroConexao();
        }        

        /// <summary>
        /// The order of steps matters: the connection check comes first, then the combos are
        /// filled, then the configuration is loaded. Control visibility is applied only after the
        /// saved values are in place. Any exception is logged and passed to TrataException rather
        /// than rethrown.
        /// </summary>
        private void frCadConfigurarAplicacao_Load(object sender, EventArgs e)
        {
            try
            {
                // When the connection check fails, the form gets a Cancel result and returns
                // before anything is filled or loaded.
                if (!FConfiguracaoAplicacaoNegocio.ValidaConexao(true))
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                _CarregandoDados = true;
                // Cadastro points at the same business object that is loaded further down, so
                // Cadastro.Codigo in the title branch reads that object's data.
                Cadastro = FConfiguracaoAplicacaoNegocio;

                // The tag numbers are passed through Convert.ToInt32 from strings here and as
                // plain literals on the following lines. Both forms give the same integer to
                // TraduzTag.
                FTraducaoFiltroLogo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("1180"));
                FTraducaoFiltroFundo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("1181"));
                FTraducaoAPP = TraducaoAlnolor.ObtemInstancia().TraduzTag(1540);
                FTraducaoPorPeso = TraducaoAlnolor.ObtemInstancia().TraduzTag(1541);
                FTraducaoPorUnidade = TraducaoAlnolor.ObtemInstancia().TraduzTag(1542);

                // Each PreencheComEnum call fills a combo with the members of the given enum type.
                cbPadraoArquivoItens.PreencheComEnum(typeof(TipoArquivoItemEnum));
                cbPadraoArquivoFornecedores.PreencheComEnum(typeof(TipoArquivoFornecedorEnum));

                cbTipoEAN13.PreencheComEnum(typeof(TipoCodigoBarrasEnum));
                cbComposicaoCode128.PreencheComEnum(typeof(TipoCode128Enum));
                cbComposicaoGS1.PreencheComEnum(typeof(TipoGS1Enum));
                cbRegraArredondamentoPT.PreencheComEnum(typeof(ArredondamentoPrecoTotalEnum));
                cbOpcaoUsoPreco.PreencheComEnum(typeof(PrecoPromocionalEnum));
                cbFundoReverso.PreencheComEnum(typeof(SimNaoEnum));

                // Atribuição de listagem de digitos
                PreencheComboDigitoDestaque();
                cbInfoNutri.PreencheComEnum(typeof(EnumPadraoInfoNutricional));

                // The combo's list is copied into a new list, the entry whose Valor is 2 is
                // removed, and the copy is bound back. That option then cannot be chosen on this
                // screen, even though the enum still has it.
                var lista = new List<ItemComboBoxVO>(cbInfoNutri.DataSource as IList<ItemComboBoxVO>);
                lista.Remove(lista.Find(obj => (int)obj.Valor == 2));
                cbInfoNutri.DataSource = lista;
                padraoInfNutricionalPainelControle = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional();

                // When the control panel's nutrition standard is Imagem, the label and combo for
                // the nutrition standard are hidden. The combo is still filled.
                if (padraoInfNutricionalPainelControle == EnumPadraoInfoNutricional.Imagem)
                {
                    lblPadraoInfoNutri.Visible = false;
                    cbInfoNutri.Visible = false;
                }             

                // The NovPlus check box is shown only when the security policy's integration type
                // is NOVMidia, and hidden for every other type.
                if (PoliticaSegurancaNegocio.ObtemTipoIntegracao() == TipoCriptografiaEnum.NOVMidia)
                    ckHabilitaNovPlus.Visible = true;
                else
                    ckHabilitaNovPlus.Visible = false;

                // The digit count combo offers 4, 5 and 6, and index 0 selects 4 until something
                // else changes it.
                cbNumeroDigitosEAN13.Items.Add(4);
                cbNumeroDigitosEAN13.Items.Add(5);
                cbNumeroDigitosEAN13.Items.Add(6);
                cbNumeroDigitosEAN13.SelectedIndex = 0;

                // The mapping and scheduling helpers run before CarregaConfiguracaoAtual. The
                // validity control is initialised right after the load, so it receives the
                // configuration object once it is filled.
                MapeamentoOpcaoCadastro();
                MapeamentoRadioButtonsManutencaoArquivo();
                MapeamentoRadioButtonsCargaAutoManual();
                CarregaListaControlesAgendamento();
                FConfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                ucCfgControleValidade1.Inicializa(null, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO);

                // Caso a configuração não tenha a pasta de sincronização para MIT-MANAGER, será atribuída a pasta de sincronização comum.
                if (string.IsNullOrEmpty(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager))
                {
                    // An empty sync folder is replaced with the common data area and saved at
                    // once. Opening the screen can therefore write to the configuration without
                    // the user pressing save.
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager =
                        InfoProduto.AreaSalvacaoDadosComum();

                    FConfiguracaoAplicacaoNegocio.Salva();
                }

                // The log folder follows the same rule. If both folders were empty, Salva runs
                // twice during one load.
                if (string.IsNullOrEmpty(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor))
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor = InfoProduto.AreaSalvacaoDadosComum();
                    FConfiguracaoAplicacaoNegocio.Salva();
                }

                // In central mode the title always shows the central store. Otherwise the client
                // title is set only when Cadastro.Codigo is not an empty string.
                if (InformacoesMGV.ModoCentral)
                {
                    AtualizaTituloLojaCentral();
                }
                else
                {
                    if (Cadastro.Codigo != string.Empty)
                        AtualizaTituloComCliente();
                }

                // Runs after the configuration is loaded, so the visibility and enable rules are
                // applied on top of the values already placed in the controls.
                HabilitaControlesTela();


                // Validade is the only requested tab that is acted on. Any other value leaves the
                // tab control on its current tab.
                if (FAbaAtiva != AbasEnum.Nenhuma)
                {
                    if (FAbaAtiva == AbasEnum.Validade)
                    {
                        tcCtrlConfigAplicacao.SelectedTab = pControleValidade;
                    }
                }

                // Taken after all loading and enabling steps, so it holds the state of
                // ckDesativaItem as the screen opened with it.
                _estadoDesativaItensAoEntrarNaTela = ckDesativaItem.Checked;
                _CarregandoDados = false;
            }
            catch (Exception ex)
            {
                // Logs the exception with the form type, the method name and the current user
                // code, then hands it to TrataException for display.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Fills cbDigitoDestaque with keys 0 through 32, which is 33 entries, because !(i &gt; 32)
        /// is the same as i &lt;= 32. Key 0 shows the text of translation tag 66, and every other
        /// key shows its own number. For example, key 7 shows "7".
        /// </summary>
        private void PreencheComboDigitoDestaque()
        {
            var lstDigitos = new Dictionary<int, string>();

            for (int i = 0; !(i > 32); i++)
            {
                if (i == 0)
                    lstDigitos.Add(i, TraducaoAlnolor.TraduzTagCache(66));
                else
                    lstDigitos.Add(i, i.ToString());
            }

            // A Dictionary is not an IList, so it is wrapped in a BindingSource before being
            // bound. Each item is a KeyValuePair, which is why the members are set to "Key" and
            // "Value".
            cbDigitoDestaque.DataSource = new BindingSource(lstDigitos, null);
            cbDigitoDestaque.ValueMember = "Key";
            cbDigitoDestaque.DisplayMember = "Value";
            // ValueMember is set before SelectedValue so that the value 0 is matched against the
            // Key, which selects the entry with the translated text.
            cbDigitoDestaque.SelectedValue = 0;
        }

        /// <summary>
        /// Shows, hides or disables controls according to active system features, registrations and
        /// user permissions. Tabs for inactive features are moved into the hidden tbEscondeAbas
        /// control instead of being discarded, so page fields such as pControleValidade still refer
        /// to live pages.
        /// </summary>
        private void HabilitaControlesTela()
        {
            // CarregaListas comes first because every FuncionalidadeAtiva call below answers from
            // the lists it loads.
            FuncionalidadesSistemaNegocio.CarregaListas();

            #region Combos para configurações de cadastros de

            // Each centralisation check box is visible only when its matching registration is
            // active.
            ckCentralizaInformacaoExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadInforElementoString);
            ckCentralizaFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadFornecedor);
            ckCentralizaFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadEmbalagem);
            ckCentralizaConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadConservacao);
            ckCentralizaCampoExtra1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE1);
            ckCentralizaCampoExtra2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE2);
            ckCentralizaCampoExtra3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE3);
            ckCentralizaCampoExtra4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE4);
            ckCentralizaTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadTextoGenerico);
            #endregion

            #region Manutenção de Arquivo

            // The file maintenance panels follow the same rule, one registration per panel.
            pMAInfExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadInforElementoString);
            pMAInfNutri.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadInfNutricional);
            pMACE1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE1);
            pMACE2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE2);
            pMACE3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE3);
            pMACE4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE4);
            pMAConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadConservacao);
            pMAFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadFornecedor);
            pMAFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadEmbalagem);
            pMAGlaciamento.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadInforGlaciamentoCongelamentoString);
            pMAMensagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadMensagem);
            pMAOperadores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadOperador);
            pMATara.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadTara);
            pMATeclado.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadTeclaDeAtalho);
            pMATextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadTextoGenerico);
            pMAMidia.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadMidia);
            #endregion

            #region Carga Automatica

            // Itens que só fazem sentido quando o Mit Comp. Som.. Está instalado..
            pICSom.Tag = pICSom.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadSom);

            // In this chained assignment Visible is set first, and Tag then receives the same
            // boolean, because an assignment expression returns its value. Tag keeps the feature
            // flag even if the panel's Visible reads false later because a parent is hidden. The
            // same pattern applies to every pIC panel in this region.
            pICImagem.Tag = pICImagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadImagem);

            pICFornecedor.Tag = pICFornecedor.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadFornecedor);

            pICCE1.Tag = pICCE1.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE1);

            pICCE2.Tag = pICCE2.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE2);

            pICCE3.Tag = pICCE3.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE3);

            pICCE4.Tag = pICCE4.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE4);

            pICInfExtra.Tag = pICInfExtra.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadInforElementoString);

            pICGlaciamento.Tag = pICGlaciamento.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadInforGlaciamentoCongelamentoString);

            pICFracionador.Tag = pICFracionador.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadEmbalagem);

            pICConservacao.Tag = pICConservacao.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadConservacao);

            pICTara.Tag = pICTara.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadTara);

            pICInfoNutricional.Tag = pICInfoNutricional.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadInfNutricional);

            pICOperador.Tag = pICOperador.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadOperador);

            pICCMidias.Tag = pICCMidias.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadMidia);
            
            #endregion

            #region Manutenção Automatica

            // Same visibility rule for the automatic maintenance panels. CadImagem controls two
            // panels here, pCAMLimparImagem and pCAMImagem.
            pCAMFornecedor.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadFornecedor);

            pCAMTara.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadTara);

            pCAMFracionador.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadEmbalagem);

            pCAMTextoGenerico.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadTextoGenerico);

            pCAMMensagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadMensagem);

            pCAMTeclado.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadTeclaDeAtalho);

            pCAMInfoExtra.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadInforElementoString);

            pCAMInfoNutricional.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadInfNutricional);

            pCAMConservacao.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadConservacao);

            pCAMCampoExtra1.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE1);

            pCAMCampoExtra2.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE2);

            pCAMLimparImagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadImagem);

            pCAMImagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadImagem);

            pCAMCampoExtra3.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE3);

            pCAMCampoExtra4.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadCE4);

            pCAMMidias.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CadMidia);

            #endregion

            #region Outras configurações
            // tbEscondeAbas is never shown. Pages added to it are held there after being taken out
            // of the visible tab control.
            tbEscondeAbas.Visible = false;
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaAutomatica))
            {
                tbEscondeAbas.TabPages.Add(pCargaAutomatica);
                tcCtrlConfigAplicacao.TabPages.Remove(pCargaAutomatica);
            }

            // The remote load tab is hidden only when CargaPar, CargaRemota and
            // CargaAutConservacao are all inactive. Any one of them being active keeps the tab.
            if ((!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaPar)) &&
                (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaRemota)) &&
                (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaAutConservacao)))
            {
                tbEscondeAbas.TabPages.Add(pCargaRemota);
                tcCtrlConfigAplicacao.TabPages.Remove(pCargaRemota);
            }

            // The operator control tab is hidden when the operator registration is inactive.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CadOperador))
            {
                tbEscondeAbas.TabPages.Add(pControleOperadores);
                tcCtrlConfigAplicacao.TabPages.Remove(pControleOperadores);
            }

            // The operator group is enabled only when access control is not disabled for the
            // current store or head office. Login via reader always follows the group's enabled
            // state.
            using (var acessoSistemaNegocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                grpOperadores.Enabled = !acessoSistemaNegocio.ControleAcessoDesativado();
                ckLoginViaLeitor.Enabled = grpOperadores.Enabled;
            }

            #region Controle de operadores por sncronizaçao global
            // This check runs only in store mode and only while the group is still enabled. Global
            // synchronisation can therefore turn the group off here but never back on.
            if (InformacoesMGV.ModoLoja && grpOperadores.Enabled)
            {
                using (ConfiguracaoSistemaNegocio csn = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    csn.CarregaConfiguracaoAtual();
                    grpOperadores.Enabled = !csn.SincronizacaoGlobalHabilitada;
                    ckLoginViaLeitor.Enabled = grpOperadores.Enabled;
                }
            }
            #endregion

            // The price total rounding rule can be changed only with permission for the per-store
            // price total closing screen.
            cbRegraArredondamentoPT.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.TelaFechamentoPrecoTotalPorLoja);

            // The validity tab is hidden if the ValidadeProduto feature is off or if the user
            // lacks permission for the control panel screen. Either condition alone is enough.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ValidadeProduto) || !FuncoesAcesso.TemPermisao(TipoAcessoEnum.TelaPainelControle))
            {
                tbEscondeAbas.TabPages.Add(pControleValidade);
                tcCtrlConfigAplicacao.TabPages.Remove(pControleValidade);
            }
            #endregion

            // The manual association check box is shown only with the PesagemPreCodificada
            // feature.
            ckSalvarAssociacaoManual.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PesagemPreCodificada);

            // The log folder group is shown only with the LogCargaAutomatica feature.
            grpPastaLogAlnolor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.LogCargaAutomatica);

            #region [Verificacoes de configuração Controle Centralizado e Carga Remota]

            // For example, centralised control on with remote load active disables the IP box, its
            // label and the button, shows the centralised message and hides the disabled warning.
            // With centralised control off and remote load inactive, the same three controls are
            // disabled, but only the warning is shown.
            var configCentralizada = ConfiguracaoSistemaNegocio.VerificaControleCentralizado();
            var flagCargaRemotaHabilitada = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaRemota);

            if (configCentralizada || !flagCargaRemotaHabilitada)
            {
                txtEndIpCargaRemota.Enabled = false;
                lblIpCargaRemota.Enabled = false;
                btnIps.Enabled = false;
            }


            lblMsgCfgCentralizada.Visible = configCentralizada;
            lblAvisoCargaRemotaDesabilitada.Visible = !flagCargaRemotaHabilitada;


            #endregion
        }

        /// <summary>
        /// Although the handler is named after the off option, it reads only the audit mode radio.
        /// The contingency password is enabled only in audit mode, and in every other mode it is
        /// unchecked before being disabled.
        /// </summary>
        private void rb_NCO_Desligado_CheckedChanged(object sender, EventArgs e)
        {
            if (!rb_NCO_ModoAuditoria.Checked)
                ckSenhaContingencia.Checked = false;

            ckSenhaContingencia.Enabled = rb_NCO_ModoAuditoria.Checked;
            lbSenhaContingencia.Enabled = rb_NCO_ModoAuditoria.Checked;
        }

        /// <summary>
        /// Shows the IP lookup dialog modally and copies SelectedIp into the remote load box only
        /// when it is not empty. Closing the dialog without choosing an IP leaves the current text
        /// unchanged.
        /// </summary>
        private void btnIps_Click(object sender, EventArgs e)
        {
            using (var frIpt = new frConsultaIps())
            {
                frIpt.ShowDialog();

                if (frIpt.SelectedIp.Length > 0)
                    txtEndIpCargaRemota.Text = frIpt.SelectedIp;
            }
        }

        /// <summary>
        /// Checking the inhibit option disables and unchecks the three remote load transfer
        /// options. Unchecking it enables them again but leaves them unchecked.
        /// </summary>
        private void ckInibirCR_CheckedChanged(object sender, EventArgs e)
        {
            ckTransCRCompleto.Enabled = !ckInibirCR.Checked;
            ckTransCRAlterados.Enabled = !ckInibirCR.Checked;
            ckReceberAcumuladosCR.Enabled = !ckInibirCR.Checked;
            if (ckInibirCR.Checked)
            {
                ckTransCRCompleto.Checked = false;
                ckTransCRAlterados.Checked = false;
                ckReceberAcumuladosCR.Checked = false;
            }
        }

        /// <summary>
        /// The folder dialog starts at the current path when the text box has one. The text changes
        /// only when the dialog returns OK, and errors are logged and passed to TrataException.
        /// </summary>
        private void btnBuscaPastaMitManager_Click(object sender, EventArgs e)
        {
            try
            {
                var configFolderBrowser = new FolderBrowserDialog();

                if (!string.IsNullOrEmpty(txtPastaMITManager.Text))
                {
                    configFolderBrowser.SelectedPath = txtPastaMITManager.Text;
                }

                if (configFolderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtPastaMITManager.Text = configFolderBrowser.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                  MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Writes valor into qtde consecutive cells of row linha, starting at column colinicial.
        /// For example, colinicial 2 with qtde 5 fills columns 2 to 6. A qtde of zero or less
        /// writes nothing.
        /// </summary>
        private void PreencheComValor(Int32 colinicial, Int32 qtde, Int32 linha, String valor)
        {
            for (int i = colinicial; i < colinicial + qtde; i++)
            {
                gridEAN.Rows[linha].Cells[i].Value = valor;

                // Each known code gets its own background colour, and "0" paints white. A code not
                // listed here keeps whatever back colour the cell already had.
                if (valor == "C")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.Khaki;
                }
                else if (valor == "T")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.Tan;
                }
                else if (valor == "P")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.LightGreen;
                }
                else if (valor == "Q")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.Plum;
                }
                else if (valor == "0")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.White;
                }
                else if (valor == "V")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.Aqua;
                }
                else if (valor == "IU")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.DarkOrange;
                }
                else if (valor == "8")
                {
                    gridEAN.Rows[linha].Cells[i].Style.BackColor = Color.LightSkyBlue;
                }
              
            }
        }
        #endregion

    }
}
