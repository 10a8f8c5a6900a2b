/*
 * Exports the MGV configuration to a ZIP plus a companion XML file, and routes the configuration
 * wizard from page to page. Salva gathers database tables into one DataSet, choosing them by
 * tipoWizard and the export check boxes, with ExportaEtiquetas adding the label tables. It writes
 * that DataSet and the background and logo images into a temporary folder, zips the folder and has
 * PreConfig write the XML. The Next handler cancels the control's own advance, finds the current
 * step and hands off to a ProcessaPage helper or a MudaPage call. The loading handlers set
 * arqCfgCarregado, which the Next handler checks on the file-loading page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Comuns.Validacoes;
using Alnolor.MGV6.Negocio.Utils;
using Alnolor.MGV6.Negocio.Sincronizacao;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    /// <summary>
    /// Rotina que exporta configurações do MGV
    /// </summary>
    public partial class frWizardConfiguracao : frBase
    {

        #region Métodos privados

        /// <summary>
        /// Salva/Exporta configuraçoes para arquivo
        /// </summary>
        private bool Salva(string nomeArquivo, string observacoes)
        {
            // The connection is checked before any folder or file is touched, so a failed check
            // leaves the disk as it was and returns false.
            if (!ValidaConexao())
            {
                ErroConexao();
                return false;
            }

            try
            {
                // The temporary folder is rebuilt on every call and zipped as a whole, so whatever
                // it holds at zip time becomes the package.
                string diretorioTemp = Funcoes.GetPreConfigTempPath();
                string diretorio;

                //se nao houver / no nome do arquivo, o diretorio será o de preconfig,
                //caso contrario, sera o diretorio passado como parametro.
                if (nomeArquivo.IndexOf("\\") == -1)
                {
                    diretorio = Funcoes.GetPreConfigPath();
                }
                else
                {
                    diretorio = Metodos.IncluiBarra(Path.GetDirectoryName(nomeArquivo));
                    nomeArquivo = Path.GetFileName(nomeArquivo);
                }

                //retira extensao se tiver
                if (nomeArquivo.IndexOf(".") != -1)
                {
                    // The name is cut at the first dot, not the last, so "loja.v2.zip" becomes
                    // "loja" and the outputs are "loja.ZIP" and "loja.XML".
                    nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.IndexOf("."));
                }

                // Every export call below adds its table to this one DataSet, and the later steps
                // look tables up in it by the names given here.
                DataSet dsFinal = new DataSet("DadosExportados");

                //remove diretorio temp
                if (Directory.Exists(diretorioTemp)) Directory.Delete(diretorioTemp, true);
                //cria diretorio
                if (!Directory.Exists(diretorioTemp)) Directory.CreateDirectory(diretorioTemp);


                //pre-config com configurações mgv
                if (tipoWizard != TipoAppEnum.FrenteDeCaixaMGV)
                {
                    #region Aba 1 e 2
                    // Every export is filtered by the code from CodigoLojaOuMatriz, so the package
                    // holds that store's or the head office's rows.
                    MetodosBD.ExportaNegocio<CfgPainelControleNegocio>("tbCfgPainelControle", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<ConfiguracaoAplicacaoNegocio>("tbConfiguracao", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgCentralizacao", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgManutencaoArquivo", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgEscolhaManualCargaAutomatica", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgOpcoesCadastro", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgOpcoesIgnorarArqTexto", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<HorariosCargaRemotaNegocio>("tbHorariosCargaRemota", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    #endregion

                    #region Aba 4
                    MetodosBD.ExportaNegocio<DepartamentoNegocio>("tbDepartamento", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<ParametroBalancaNegocio>("tbParametrosBalanca", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    // Scale data is exported only when the user checked this option. Otherwise the
                    // package has no tbDeptosBalanca and no tables from
                    // BalancaNegocio.ExportaDadosWizard.
                    if (ckExportaBalanca.Checked)
                    {
                        using (BalancaNegocio bal = new BalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            bal.ExportaDadosWizard(dsFinal, InformacoesMGV.CodigoLojaOuMatriz());
                        }

                        MetodosBD.ExportaNegocio<DeptosBalancaNegocio>("tbDeptosBalanca", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    }

                    #endregion

                    #region Aba 4.1
                    // When scheduling is exported, each communication business class appends its
                    // scheduling configuration to the same DataSet, each inside its own using
                    // block so it is disposed right after use.
                    if (ckExportaAgendamento.Checked)
                    {
                        MetodosBD.ExportaNegocio<AgendamentoNegocio>("tbagendamento", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                        using (ConfiguracaoComunicacaoNegocio negCfgCom = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            negCfgCom.ExportaCfgAgendamento(dsFinal);
                        }

                        using (OpcoesComunicacaoNegocio negOpcCom = new OpcoesComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            negOpcCom.ExportaCfgAgendamento(dsFinal);
                        }

                        using (ConfComunicacaoDeptoNegocio negConfDepto = new ConfComunicacaoDeptoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            negConfDepto.ExportaCfgAgendamento(dsFinal);
                        }

                        using (ConfComunicacaoBalancaNegocio negConfBal = new ConfComunicacaoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            negConfBal.ExportaCfgAgendamento(dsFinal);
                        }
                    }
                    #endregion

                    #region Aba 5
                    if (ckExportaMsgPromo.Checked)
                    {
                        MetodosBD.ExportaNegocio<MensagemPublicitariaNegocio>("tbMensagem", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        MetodosBD.ExportaNegocio<MensagemLinhaNegocio>("tbLinhasMensagem", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    }
                    #endregion

                    #region Aba 6
                    if (ckExportaTeclado.Checked)
                    {
                        MetodosBD.ExportaNegocio<TecladoNegocio>("tbTeclado", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        MetodosBD.ExportaNegocio<InfLayerTecladoNegocio>("tbInfLayerTeclado", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        MetodosBD.ExportaNegocio<TeclaTecladoNegocio>("tbTeclasTeclado", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    }
                    #endregion
                }

                // Security policy, profiles, users and monitor and backup settings are exported
                // for every wizard type except TescoPOS. Frente de caixa gets these tables but
                // none of the tab tables above.
                if (tipoWizard != TipoAppEnum.MGVWizardTescoPOS)
                {
                    MetodosBD.ExportaNegocio<PoliticaSegurancaNegocio>("tbPoliticaSeguranca", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PoliticaSegurancaUserNegocio>("tbPoliticaSegurancaUser", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<PerfilUsuarioNegocio>("tbPerfilUsuario", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<AcessosPerfilNegocio>("tbAcessosPerfil", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<UsuarioNegocio>("tbUsuario", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PerfisDoUsuarioNegocio>("tbPerfisDoUsuario", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<FuncionalidadesSistemaNegocio>("tbFuncionalidadesMGV", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<ConfiguracaoMonitorNegocio>("tbCfgMonitor", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<CfgBackupNegocio>("tbCfgBackup", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<NomeRestritoNegocio>("tbNomeRestrito", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    // AtualizaDTFuncionalidades must run after tbFuncionalidadesMGV has been
                    // exported, because it works on the table read back from the DataSet.
                    DataTable dt = dsFinal.Tables["tbFuncionalidadesMGV"];
                    AtualizaDTFuncionalidades(dt);
                }

                // Only the frente de caixa wizard exports per-store profile access.
                if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                    MetodosBD.ExportaNegocio<AcessosPerfilLojaNegocio>("tbAcessosLojaPerfil", dsFinal, String.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                if (tipoWizard != TipoAppEnum.FrenteDeCaixaMGV)
                {
                    // Labels and images depend on tbConfiguracao, which exists only when the tab
                    // block above ran, so this block uses the same wizard-type condition.
                    ExportaEtiquetas(dsFinal);

                    // Rows[0] assumes tbConfiguracao has at least one row. An empty table throws,
                    // which the catch turns into a false result.
                    DataTable dtConfig = dsFinal.Tables["tbConfiguracao"];
                    //copia imagem de fundo e logo

                    string arquivo = dtConfig.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString().Trim();
                    // An empty path after Trim means no image is configured, so nothing is copied.
                    // Otherwise the file keeps its own name inside the temporary folder.
                    if (arquivo.Length > 0)
                    {
                        File.Copy(arquivo, diretorioTemp + @"\" + Path.GetFileName(arquivo));
                    }

                    arquivo = dtConfig.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString().Trim();
                    if (arquivo.Length > 0)
                    {
                        File.Copy(arquivo, diretorioTemp + @"\" + Path.GetFileName(arquivo));
                    }
                }

                // WriteSchema stores column types with the data, so the DataSet can be read back
                // with the same structure.
                dsFinal.WriteXml(diretorioTemp + @"DADOSCFG.XML", XmlWriteMode.WriteSchema);

                //remove conteudo da pasta zip
                if (File.Exists(diretorio + nomeArquivo + ".ZIP")) File.Delete(diretorio + nomeArquivo + ".ZIP");

                // ZipUtil packs the whole temporary folder, meaning the XML data and any copied
                // images, into the target ZIP with the password given here.
                ZipUtil.ZipFiles(diretorioTemp, diretorio + nomeArquivo + ".ZIP", "<ZIP_PASSWORD>", true);

                // The companion .XML file, written through PreConfig with the user's notes and the
                // wizard type, sits next to the ZIP under the same base name.
                PreConfig.SalvaArquivoCfg(observacoes, diretorio + nomeArquivo + ".XML", this.tipoWizard);

                // Cleanup runs only on success. On an exception the folder stays until the next
                // call to Salva deletes it at the start.
                if (Directory.Exists(diretorioTemp)) Directory.Delete(diretorioTemp, true);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged as a warning and handed to
                // TrataException, and the method returns false instead of throwing.
                LoggerApp.GeraLog(CategoriaLogAplicacao.WARN, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Adds tbEtiqueta, tbConfCampo and a table of label numbers to the DataSet, limited to the
        /// labels linked to the current store. Nothing is added when the store has no linked
        /// labels.
        /// </summary>
        private static void ExportaEtiquetas(DataSet dsFinal)
        {
            string listaCodigo = string.Empty;

            EtiquetaLojaNegocio negEtqLoja = new EtiquetaLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

            // This list drives both the IN filter and the label-number table built further down.
            IList<EtiquetaLojaTO> listaEtiquetaLoja = negEtqLoja.SelecionaEtiquetaLojaPorLoja();

            // Each code is written with a leading comma and the first comma is removed afterwards.
            // Codes 3 and 7 give ",3,7", then "3,7", and the filter becomes "ETQ_CODIGO IN (3,7)".
            foreach (EtiquetaLojaTO etiquetaLojaTo in listaEtiquetaLoja)
                listaCodigo += "," + etiquetaLojaTo.CodigoEtiqueta.ToString();

            if ((listaCodigo.Length > 0) && (listaCodigo[0] == ','))
                listaCodigo = listaCodigo.Remove(0, 1); //remove , do inicio

            if (listaCodigo.Trim().Length > 0)
            {
                string condicaoEtq = string.Empty;
                condicaoEtq = "ETQ_CODIGO IN (" + listaCodigo + ")";

                MetodosBD.ExportaNegocio<EtiquetaNegocio>("tbEtiqueta", dsFinal, condicaoEtq, InformacoesMGV.CodigoLojaOuMatriz());

                // The list is rebuilt from the tbEtiqueta rows actually exported, so tbConfCampo
                // is filtered to labels present in the package and not just to the codes asked
                // for.
                listaCodigo = string.Empty;

                DataTable dtEtiqueta = dsFinal.Tables["tbEtiqueta"];

                foreach (DataRow dr in dtEtiqueta.Rows)
                {
                    listaCodigo += "," + dr["ETQ_CODIGO"].ToString();
                }
                // The first character is always the leading comma from the loop above, so removing
                // index 0 leaves a clean list.
                listaCodigo = listaCodigo.Remove(0, 1);
                condicaoEtq = "ETQ_CODIGO IN (" + listaCodigo + ")";

                MetodosBD.ExportaNegocio<ConfCampoEtiquetaNegocio>("tbConfCampo", dsFinal, condicaoEtq, InformacoesMGV.CodigoLojaOuMatriz());

                /*
                 * Padrão NTK.
                 * Exporta na tabela tbEtiquetasEspecificasLoja o código da etiqueta e o número da etiqueta, assim não
                 * correremos risco de importar no POS uma etiqueta com número superior ao suportado, uma vez que 
                 * pode ter existido um depara das etiquetas ocorrido durante o upgrade da aplicação.
                 */
                DataTable dtEtiquetaAux = new DataTable(C_NOME_TABELA_ETIQUETAS_LOJA);
                // The auxiliary table has a single ETQ_NUMERO column. It records each store
                // label's number, looked up by code.
                DataColumn coluna = new DataColumn("ETQ_NUMERO", typeof(int));
                dtEtiquetaAux.Columns.Add(coluna);

                using (EtiquetaNegocio negEtiqueta = new EtiquetaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    foreach (EtiquetaLojaTO etqTO in listaEtiquetaLoja)
                    {
                        DataRow drEtiquetaAux = dtEtiquetaAux.NewRow();
                        // Each store label is looked up by its code, and only the Numero of the
                        // returned object is kept, one row per entry of listaEtiquetaLoja and in
                        // the same order.
                        drEtiquetaAux["ETQ_NUMERO"] = negEtiqueta.SelecionaPorCodigo(etqTO.CodigoEtiqueta, false).Numero;
                        dtEtiquetaAux.Rows.Add(drEtiquetaAux);
                    }

                    // Tables.Add creates an empty table with the constant name inside the DataSet,
                    // and Merge fills it with the column and rows built above.
                    dsFinal.Tables.Add(C_NOME_TABELA_ETIQUETAS_LOJA).Merge(dtEtiquetaAux);
                }
            }
        }

        #endregion

        #region Métodos de eventos

        /// <summary>
        /// Opens the file-loading page as a forward move.
        /// </summary>
        private void btnConfigExistente_Click(object sender, EventArgs e)
        {
            MudaPage(pagCarregarArq, true);
        }

        /// <summary>
        /// Choosing a registered pre-config enables its panel, disables the file panel and clears
        /// the name of any loaded file shown on screen.
        /// </summary>
        private void rbPreConfCadastrada_CheckedChanged(object sender, EventArgs e)
        {
            Metodos.HabilitaDesabilitaContainer(pnlCarregarDoArq, false);
            Metodos.HabilitaDesabilitaContainer(pnlPreConfigCad, true);
            lblArquivoCarregado.Text = String.Empty;
        }

        /// <summary>
        /// Choosing load-from-file resets the combo to no selection. That raises
        /// cbPreconfig_SelectedIndexChanged, which clears the notes label.
        /// </summary>
        private void rbCarregarDoArq_CheckedChanged(object sender, EventArgs e)
        {
            Metodos.HabilitaDesabilitaContainer(pnlCarregarDoArq, true);
            Metodos.HabilitaDesabilitaContainer(pnlPreConfigCad, false);
            cbPreconfig.SelectedIndex = -1;
        }

        /// <summary>
        /// Reads the chosen file through PreConfig. A null result means the file could not be used.
        /// The label shows the file name either way, but arqCfgCarregado is set only when the load
        /// succeeds.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataSet dsPreConfig = PreConfig.CarregaArquivoConfiguracao(openFileDialog1.FileName, this.tipoWizard);
                lblArquivoCarregado.Text = openFileDialog1.FileName;

                if (dsPreConfig != null)
                {
                    PreencheObs(dsPreConfig, Path.GetFileName(openFileDialog1.FileName));
                    arqCfgCarregado = openFileDialog1.FileName;
                }
                else
                {
                    // The translated invalid-file message is a format string that receives the
                    // full path of the chosen file.
                    String msg = String.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(C_MensagemArqInvalido), openFileDialog1.FileName);

                    Mensagem.Exclamacao(this, msg);
                }
            }
        }

        /// <summary>
        /// Shows the notes from the first row of the ARQUIVOCFG table. A table with no rows leaves
        /// the label empty.
        /// </summary>
        private void PreencheObs(DataSet dataset, string arquivo)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            try
            {
                lblObsCfg.Text = String.Empty;

                // The indexer returns null when the table is missing. The NullReferenceException
                // that follows lands in the catch, so a file without that table shows the
                // invalid-file message.
                DataTable dtObs = dataset.Tables["ARQUIVOCFG"];

                if (dtObs.Rows.Count > 0)
                {
                    string obs = dtObs.Rows[0]["ARQCFG_OBSERVACOES"].ToString();

                    lblObsCfg.Text = obs;
                }
            }
            catch
            {
                String msg = String.Format(traducao.TraduzTag(C_MensagemArqInvalido), arquivo);

                Mensagem.Exclamacao(this, msg);
            }
        }

        private void cbPreconfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblObsCfg.Text = String.Empty;

            // Changes made while the form is still initializing do not load notes or set the
            // chosen file.
            if (!inicializando)
            {
                if (cbPreconfig.SelectedIndex != -1)
                {
                    // Each combo item is a GenericTO whose Codigo is both the key into
                    // ListaDatasets and the file name inside the pre-config folder.
                    GenericTO item = cbPreconfig.Items[cbPreconfig.SelectedIndex] as GenericTO;

                    DataSet ds = ListaDatasets[item.Codigo];

                    PreencheObs(ds, item.Codigo);

                    // The selected file is stored as the pre-config path followed by the item
                    // code. The Next handler then accepts the file-loading page.
                    arqCfgCarregado = Funcoes.GetPreConfigPath() + item.Codigo;
                }
            }
        }

        private void wizardControl1_CancelButtonClick(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(this, C_MensagemTerminar) == DialogResult.Yes)
            {
                // The flag is set before Close is called, and only after the user answers Yes to
                // the confirmation.
                PodeFecharTela = true;

                Close();
            }
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            // The current step's Tag is read as the step to return to. Back calls MudaPage with
            // false, while every forward move in this file passes true.
            WizardStep pagAtual = wizardControl1.WizardSteps[wizardControl1.CurrentStepIndex];

            WizardStep pagDestino = (WizardStep)pagAtual.Tag;

            MudaPage(pagDestino, false);
        }

        private void wizardControl1_NextButtonClick(object sender, GenericCancelEventArgs<WizardControl> e)
        {
            // Cancelling stops the wizard control from advancing on its own. Every page change on
            // Next comes from the MudaPage calls below, and a page that fails validation stays
            // where it is.
            e.Cancel = true;

            // Steps are identified by comparing the current index with StepIndex for each page
            // name, so a renamed page that is no longer found matches no branch.
            int idx = wizardControl1.CurrentStepIndex;

            //bem-vindo
            if (idx == this.StepIndex(pagBemVindo.Name))
            {
                MudaPage(pagCfgNova_ou_Existente, true);
            }
            // carregar arquivo
            else if (idx == this.StepIndex(pagCarregarArq.Name))
            {
                // A null or blank arqCfgCarregado means neither a file nor a registered pre-config
                // has been chosen yet.
                if (arqCfgCarregado == null || arqCfgCarregado.Trim().Length == 0)
                {
                    Mensagem.Alerta(this, Msg_erro_seleciona_cfg);
                }
                else
                    MudaPage(pagCfgCarregamento, true);
            }
            // config hardware
            else if (idx == this.StepIndex(pagConfigHardware.Name))
            {
                ProcessaPageConfigHardware();
            }
            // pol seg
            else if (idx == this.StepIndex(pagPolSeg.Name))
            {
                ProcessaPagePolSeg();
            }
            // pol seg usuario
            else if (idx == this.StepIndex(pagPolSegUser.Name))
            {
                // Here and on the other configurable pages, Next shows an alert and stays put
                // until the page's button control reports Configurado.
                if (!ucBtnPolSegUser.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                }
                else
                {
                    MudaPage(pagPerfilUser, true);
                }
            }
            // perfil user
            else if (idx == this.StepIndex(pagPerfilUser.Name))
            {
                if (!ucBtnPerfil.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                }
                else
                {
                    MudaPage(pagUsuarios, true);
                }
            }
            // usuarios
            else if (idx == this.StepIndex(pagUsuarios.Name))
            {
                ProcessaPageUsuarios();
            }
            // senha usuario ADMINISTRADOR
            else if (idx == this.StepIndex(pagSenhaAdministrador.Name))
            {
                // The page moves on only when saving the administrator password succeeds.
                // Otherwise the user stays on the password page.
                if (SalvaAlteracaoSenhaADMING())
                {
                    // This routing matches the end of ProcessaPageUsuarios and ProcessaPagePolSeg.
                    // Advanced mode goes to features. Otherwise frente de caixa goes to save and
                    // apply, and every other type goes to labels.
                    if (ckAssistenteAvancado.Checked == true)
                        MudaPage(pagFuncionalidades, true);
                    else
                    {
                        if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                            MudaPage(pagSavarEAplicar, true);
                        else
                            MudaPage(pagEtiquetas, true);
                    }
                }
            }
            // funcionalidades
            else if (idx == this.StepIndex(pagFuncionalidades.Name))
            {
                ProcessaPageFuncionalidades();
            }
            // cadastros
            else if (idx == this.StepIndex(pagCadastros.Name))
            {
                // Frente de caixa skips the operator configuration and labels and goes to the
                // monitor page.
                if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                    MudaPage(pagMonitor, true);
                else
                    MudaPage(pagConfiguracao, true);
            }
            // pag configuração operador
            else if (idx == StepIndex(pagConfiguracao.Name))
            {
                if (!ucBtnConfiguracoes.Configurado)
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                else
                    MudaPage(pagEtiquetas, true);
            }
            // pag etiquetas
            else if (idx == StepIndex(pagEtiquetas.Name))
            {
                ProcessaPageEtiqueta();
            }
            // pag depto
            else if (idx == StepIndex(pagDepartamento.Name))
            {
                ProcessaPageDepto();
            }
            // pag balanca
            else if (idx == StepIndex(pagBalanca.Name))
            {
                ProcessaPageBalanca();
            }
            // pag Agendamento
            else if (idx == StepIndex(pagAgendamento.Name))
            {
                ProcessaPageAgendamento();
            }
            // pag Monitor
            else if (idx == StepIndex(pagMonitor.Name))
            {
                if (!ucBotaoMonitor.Configurado)
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                else
                    MudaPage(pagBackup, true);
            }
            // pag Backup
            else if (idx == StepIndex(pagBackup.Name))
            {
                if (!ucBotaoMonitor.Configurado)
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                else
                    MudaPage(pagOpcoesRegionais, true);
            }
            // pag Opcoes Regionais
            else if (idx == StepIndex(pagOpcoesRegionais.Name))
            {
                if (!ucBtnOpcoesRegionais.Configurado)
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                else
                    MudaPage(pagSavarEAplicar, true);
            }
            // pag Salvar e Aplicar
            else if (idx == StepIndex(pagSavarEAplicar.Name))
            {
            }
            // pag salvar dados
            else if (idx == StepIndex(pagDadosSalvarCfg.Name))
            {
                ProcessaPageSalvarDados();
            }
        }

        private void ProcessaPageFuncionalidades()
        {
            // The check-list's data source is read as the feature list. If the manual registration
            // feature is active, the registration page comes next. Otherwise it is skipped with
            // the same routing as after registration.
            List<FuncionalidadesMGVTO> listaFuncionalidades = cklFuncionalidades.DataSource as List<FuncionalidadesMGVTO>;

            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CadastroManual, listaFuncionalidades))
                MudaPage(pagCadastros, true);
            else
            {
                if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                    MudaPage(pagMonitor, true);
                else
                    MudaPage(pagConfiguracao, true);
            }
        }

        /// <summary>
        /// After the users are configured, a weak administrator password sends the user to the
        /// password page first, with the cursor in the new-password box. Otherwise the routing is
        /// the same as after that page.
        /// </summary>
        private void ProcessaPageUsuarios()
        {
            if (!ucBtnUsuarios.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                if (SenhaAdministradorFraca())
                {
                    MudaPage(pagSenhaAdministrador, true);
                    txtNovaSenha.Focus();
                }
                else
                {
                    if (ckAssistenteAvancado.Checked == true)
                        MudaPage(pagFuncionalidades, true);
                    else
                    {
                        if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                            MudaPage(pagSavarEAplicar, true);
                        else
                            MudaPage(pagEtiquetas, true);
                    }
                }
            }
        }

        /// <summary>
        /// The current security policy is loaded from the database here. Only when access control
        /// is on does the per-user policy page come next.
        /// </summary>
        private void ProcessaPagePolSeg()
        {
            if (!ucPolSeg.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                PoliticaSegurancaNegocio negPolSeg = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                negPolSeg.CarregaPoliticaSegurancaAtual();

                if (negPolSeg.FPoliticaSegurancaTO.UtilizaControleAcesso)
                    MudaPage(pagPolSegUser, true);
                else
                {
                    if (ckAssistenteAvancado.Checked == true)
                        MudaPage(pagFuncionalidades, true);
                    else
                    {
                        if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                            MudaPage(pagSavarEAplicar, true);
                        else
                            MudaPage(pagEtiquetas, true);
                    }
                }
            }
        }

        private void ProcessaPageDepto()
        {
            if (!ucBotaoDepto.Configurado)
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            else
            {
                MudaPage(pagBalanca, true);
            }
        }

        /// <summary>
        /// The scale page leads to scheduling only in advanced mode. Otherwise it goes straight to
        /// save and apply.
        /// </summary>
        private void ProcessaPageBalanca()
        {
            if (!ucBotaoBalanca.Configurado)
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            else
            {
                if (ckAssistenteAvancado.Checked)
                    MudaPage(pagAgendamento, true);
                else
                    MudaPage(pagSavarEAplicar, true);
            }
        }

        /// <summary>
        /// After scheduling, TescoPOS always ends at save and apply. Other types go on to the
        /// monitor page only in advanced mode.
        /// </summary>
        private void ProcessaPageAgendamento()
        {
            if (!ucBotaoBalanca.Configurado)
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            else
            {
                if (tipoWizard == TipoAppEnum.MGVWizardTescoPOS)
                    MudaPage(pagSavarEAplicar, true);
                else
                {
                    if (ckAssistenteAvancado.Checked)
                        MudaPage(pagMonitor, true);
                    else
                        MudaPage(pagSavarEAplicar, true);
                }
            }
        }

        /// <summary>
        /// Labels always lead to departments, then departments to scales, in a fixed order for
        /// every wizard type.
        /// </summary>
        private void ProcessaPageEtiqueta()
        {
            if (!ucBotaoEtiqueta.Configurado)
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            else
            {
                MudaPage(pagDepartamento, true);
            }
        }

        /// <summary>
        /// Routing after hardware setup: frente de caixa always goes to the security policy. For
        /// TescoPOS, advanced mode goes to the operator configuration and simple mode to labels.
        /// For other types, advanced mode goes to the security policy and simple mode to labels.
        /// </summary>
        private void ProcessaPageConfigHardware()
        {
            if (!ucBtnConfigHardware.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                if (tipoWizard == TipoAppEnum.FrenteDeCaixaMGV)
                {
                    MudaPage(pagPolSeg, true);
                }
                else
                {
                    if (tipoWizard == TipoAppEnum.MGVWizardTescoPOS)
                    {
                        if (ckAssistenteAvancado.Checked == true)
                            MudaPage(pagConfiguracao, true);
                        else
                            MudaPage(pagEtiquetas, true);
                    }
                    else
                    {
                        if (ckAssistenteAvancado.Checked == true)
                            MudaPage(pagPolSeg, true);
                        else
                            MudaPage(pagEtiquetas, true);
                    }
                }
            }
        }

        #endregion
    }
}
