/*
 * Imports a wizard configuration package into the MGV database inside one transaction. The click
 * handler opens a connection, binds a CfgPainelControleNegocio to it and gets a TransactionFacade
 * from that object. The business objects used afterwards either come from the facade's Fabrica or
 * are linked to the root object and added to the facade, so their saves share the transaction. The
 * package's .zip is unzipped into a temporary folder and its DADOSCFG.XML is read into a DataSet.
 * Each table found is then applied in a fixed order, where later steps depend on codes rewritten
 * by earlier ones; any exception that escapes a step rolls back the whole import.
 */
namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns;
    using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Base;
    using Alnolor.MGV7.Negocio.Persistencia;

    /// <summary>
    /// Tela para configuração inicial viaWizard no MGV.
    /// </summary>
    public partial class frWizardConfiguracao : frBase
    {
        #region Eventos

        /// <summary>
        /// Trata o evento de clique do botão que carrega a configuração no Datadase
        /// </summary>
        /// <param name="sender">(Por convenção do .Net)</param>
        /// <param name="e">(Por convenção do .Net)</param>
        private void btnCarregarCfg_Click(
          object sender,
          EventArgs e)
        {
            // Validation happens before any connection is opened, so a failure here only reports
            // the error and leaves the form untouched.
            if (!ValidaConexao())
            {
                ErroConexao();
                return;
            }

            SqlConnection cnDados;
            // A Loja wizard writes to the central store's database; any other wizard type writes
            // to the database of the logged store. Both use the connection string with the
            // password unmasked.
            if (tipoWizard == TipoAppEnum.Loja)
            {
                cnDados = new SqlConnection(
                  InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada);
            }
            else
            {
                cnDados = new SqlConnection(
                  InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada);
            }

            // The connection is opened before the try block, so the finally block, which calls
            // FinalizaConexao on the object bound to it, only covers code that runs after this
            // point.
            cnDados.Open();

            // This panel configuration object is the root of the transaction: the facade is
            // obtained from it, and the server-address adjustment objects further down are linked
            // to it.
            CfgPainelControleNegocio cfgPainelControleNegocio =
              new CfgPainelControleNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            cfgPainelControleNegocio.Conexao = cnDados;
            cfgPainelControleNegocio.TrabalharDesconectado = false;

            TransactionFacade transactionFacade = 
                TransactionFacade.ObtemInstancia(cfgPainelControleNegocio);

            // The log box is cleared so that, after the import, its text holds only the per-row
            // errors from this run; that text decides the shape of the final log entry and whether
            // lnkLog is shown.
            this.txtLog.Clear();
            Cursor.Current = Cursors.WaitCursor;
            // The button stays disabled until the finally block, which blocks a second import from
            // starting while this one runs.
            this.btnCarregarCfg.Enabled = false;

            try
            {
                // Begun inside the try so that every failure after this point reaches the catch
                // block and its rollback.
                transactionFacade.BeginTransaction();

                DataColumn colunaCodigoEtiqueta;

                // The package must be a .zip with the same base name in the same folder as the
                // loaded file. For example, a loaded file C:\cfg\loja.mgv leads to
                // C:\cfg\loja.zip.
                string nomeArquivoSemExt = Path.GetFileNameWithoutExtension(
                  this.arqCfgCarregado);

                string caminhoCompletoArquivo = Metodos.IncluiBarra(
                  Path.GetDirectoryName(this.arqCfgCarregado)) + nomeArquivoSemExt
                  + ".zip";

                // The temporary folder is deleted with its contents and then recreated empty, so
                // files left by an earlier import cannot be read as part of this one. After the
                // delete, the existence check below is always false, so the folder is always
                // created.
                string pathTemporarioDeDescompressao = Funcoes.GetPreConfigTempPath();
                if (Directory.Exists(pathTemporarioDeDescompressao))
                {
                    Directory.Delete(pathTemporarioDeDescompressao, true);
                }

                if (!Directory.Exists(pathTemporarioDeDescompressao))
                {
                    Directory.CreateDirectory(pathTemporarioDeDescompressao);
                }

                // A return inside the try still runs the finally block, which closes the
                // connection and re-enables the button.
                if (!File.Exists(caminhoCompletoArquivo))
                {
                    Mensagem.Erro(this, this.Msg_arq_zip_nao_existe);
                    return;
                }

                // Descompacta o arquivo
                ZipUtil.UnZipFiles(
                  caminhoCompletoArquivo,
                  pathTemporarioDeDescompressao,
                  "<ZIP_PASSWORD>",
                  false,
                  true,
                  false,
                  null);

                // Obtém dados do arquivo .XML
                string arqXML =
                  pathTemporarioDeDescompressao + "DADOSCFG.XML";

                // ReadXml builds one DataTable per table in the file. A table absent from the
                // package makes Tables[name] return null, which is why every section below checks
                // for it first.
                DataSet dsDados = new DataSet();
                dsDados.ReadXml(arqXML);

                // The import folder is created before AplicaCfgApp, which receives it together
                // with the temporary folder.
                string caminhoDestino = Funcoes.GetPreConfigArqImportPath();

                if (!Directory.Exists(caminhoDestino))
                {
                    Directory.CreateDirectory(caminhoDestino);
                }

                #region IMPORTAÇÃO DOS DADOS DA TABELA TBCONFIGURACAO
                DataTable configuracaoTable = dsDados.Tables["tbConfiguracao"];
                if (configuracaoTable != null)
                {
                    AplicaCfgApp(
                      transactionFacade,
                      pathTemporarioDeDescompressao,
                      dsDados,
                      caminhoDestino,
                      configuracaoTable);
                }
                #endregion

                // The single-record tables (panel, security policy, monitor, backup) all follow
                // the same pattern. The imported table is loaded into the business object, and the
                // object is flagged as new only when the stored table is currently empty, then
                // saved. For example, with zero stored rows NovoRegistro is true and an insert is
                // made; with one stored row the existing record is updated.
                if (dsDados.Tables["tbCfgPainelControle"] != null)
                {
                    cfgPainelControleNegocio.AtualizaDados(
                      dsDados.Tables["tbCfgPainelControle"]);
                    cfgPainelControleNegocio.NovoRegistro = 
                        cfgPainelControleNegocio.ContaRegistros() == 0;
                    cfgPainelControleNegocio.Salva();
                }

                // Departments are applied before the scale parameters and the scales. Neither
                // department rows nor scale-parameter rows have a per-row catch, so a single bad
                // row aborts the whole import and triggers the rollback.
                using (DataTable departamento = dsDados.Tables["tbDepartamento"])
                    if (departamento != null)
                    {
                        this.AplicaDepartamentos(
                          transactionFacade,
                          dsDados.Tables["tbDepartamento"]);
                    }

                using (DataTable paramBal = dsDados.Tables["tbParametrosBalanca"])
                    if (paramBal != null)
                    {
                        this.AplicaParametrosBalanca(
                          transactionFacade,
                          dsDados.Tables["tbParametrosBalanca"]);
                    }

                if (dsDados.Tables["tbPoliticaSeguranca"] != null)
                {
                    PoliticaSegurancaNegocio psNegocio =
                        transactionFacade.Fabrica<PoliticaSegurancaNegocio>(
                            InformacoesMGV.CodigoLojaOuMatriz());
                    psNegocio.AtualizaDados(
                      dsDados.Tables["tbPoliticaSeguranca"]);
                    psNegocio.NovoRegistro = psNegocio.ContaRegistros() == 0;
                    psNegocio.Salva();
                }
                
                if (dsDados.Tables["tbCfgMonitor"] != null)
                {
                    ConfiguracaoMonitorNegocio psNegocio =
                        transactionFacade.Fabrica<ConfiguracaoMonitorNegocio>(
                            InformacoesMGV.CodigoLojaOuMatriz());
                    psNegocio.AtualizaDados(
                        dsDados.Tables["tbCfgMonitor"]);
                    psNegocio.NovoRegistro = psNegocio.ContaRegistros() == 0;
                    psNegocio.Salva();
                }

                if (dsDados.Tables["tbCfgBackup"] != null)
                {
                    CfgBackupNegocio cbNegocio =
                        transactionFacade.Fabrica<CfgBackupNegocio>(
                            InformacoesMGV.CodigoLojaOuMatriz());
                    cbNegocio.AtualizaDados(
                        dsDados.Tables["tbCfgBackup"]);
                    cbNegocio.NovoRegistro = cbNegocio.ContaRegistros() == 0;
                    cbNegocio.Salva();
                }

                // Users, profiles and policies are applied before restricted names, because
                // AplicaPoliticaSeguranca rewrites PSU_CODIGO in the restricted-name rows to the
                // policy codes assigned on save.
                if (dsDados.Tables["tbPoliticaSegurancaUser"] != null)
                {
                    AplicaPoliticaSeguranca(transactionFacade, dsDados);
                }

                // The restricted-name table is looked up by the name that tbNomeRestrito exposes
                // in Nome, not by a literal.
                tbNomeRestrito tb = new tbNomeRestrito();
                if (dsDados.Tables[tb.Nome] != null)
                {
                    this.AplicaNomeRestrito(transactionFacade, dsDados);
                }

                if (dsDados.Tables["tbFuncionalidadesMGV"] != null)
                {
                    FuncionalidadesSistemaNegocio funcSisNegocio =
                        transactionFacade.Fabrica<FuncionalidadesSistemaNegocio>(
                            InformacoesMGV.CodigoLojaOuMatriz());
                    DataTable listaFunc = dsDados.Tables["tbFuncionalidadesMGV"];
                    // The imported table is passed whole to AtualizaListaFuncionalidades rather
                    // than row by row.
                    funcSisNegocio.AtualizaListaFuncionalidades(listaFunc);
                }
                
                // This EtiquetaNegocio is handed to AplicaEtiqueta, and the new column is added
                // there to tbEtiqueta to hold the code each label gets on save.
                EtiquetaNegocio etiquetaNegocio =
                    transactionFacade.Fabrica<EtiquetaNegocio>(
                        InformacoesMGV.CodigoLojaOuMatriz());

                colunaCodigoEtiqueta = new DataColumn(
                  "col_novo_codigo",
                  typeof(string));

                if (dsDados.Tables.Contains("tbEtiqueta"))
                {
                    this.AplicaEtiqueta(
                      transactionFacade,
                      colunaCodigoEtiqueta,
                      dsDados,
                      etiquetaNegocio);
                }

                // Store labels come after tbEtiqueta, so label numbers imported in the previous
                // step can already be found by SelecionaEtqPorNumero.
                if (dsDados.Tables.Contains(C_NOME_TABELA_ETIQUETAS_LOJA))
                {
                    this.AplicaEtiquetaLoja(
                      transactionFacade,
                      dsDados);
                }

                if (dsDados.Tables.Contains("tbMensagem"))
                {
                    this.AplicaMensagemPublicitaria(transactionFacade, dsDados);
                }

                if (dsDados.Tables.Contains("tbTeclado"))
                {
                    this.AplicaTeclado(transactionFacade, dsDados);
                }

                if (dsDados.Tables.Contains("tbBalanca"))
                {
                    // The departments-per-scale table is passed along with the scales and is read
                    // by BalancaNegocio for each scale row.
                    this.AplicaBalancas(
                      transactionFacade,
                      dsDados.Tables["tbBalanca"],
                      dsDados.Tables["tbDeptosBalanca"]);
                }

                if (dsDados.Tables.Contains("tbAgendamento"))
                {
                    AplicaAgendamento(transactionFacade, dsDados);
                }

                // This runs only when the checkbox is both checked and visible. The panel, backup
                // and application configurations then get their server address fields overwritten
                // with the first address returned by RetornaEnderecosComputador.
                if (this.ckAjustarNomesServidores.Checked && this.ckAjustarNomesServidores.Visible == true)
                {
                    List<string> lstEnderecos = Funcoes.RetornaEnderecosComputador(false, true);

                    if (lstEnderecos.Count > 0)
                    {
                        #region PAINEL DE CONTROLE

                        // Each adjustment object is linked to the root object and added to the
                        // facade, so its save belongs to the open transaction. The using block
                        // disposes it once it is saved.
                        using (CfgPainelControleNegocio cfgPCNegobjAjst =
                            new CfgPainelControleNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            cfgPCNegobjAjst.Link(cfgPainelControleNegocio);
                            transactionFacade.Adiciona(cfgPCNegobjAjst);

                            // The current panel configuration is loaded and changed, then assigned
                            // back to the object. Only the two address fields differ from what was
                            // already saved.
                            CfgPainelControleNegocioTO _cfgPCTO = 
                                cfgPCNegobjAjst.CarregaConfiguracaoAtual();
                            _cfgPCTO.EndIpControle = lstEnderecos[0];
                            _cfgPCTO.EndIpComGerencWeb = lstEnderecos[0];
                            cfgPCNegobjAjst.cfgPainelControleNegocioTO = _cfgPCTO;

                            cfgPCNegobjAjst.Salva();
                        }

                        #endregion

                        #region CONFIGURAÇÃO DO BACKUP

                        using (CfgBackupNegocio bkpNegobjAjst =
                            new CfgBackupNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            bkpNegobjAjst.Link(cfgPainelControleNegocio);
                            transactionFacade.Adiciona(bkpNegobjAjst);

                            // The first backup record is loaded within the transaction before its
                            // responsible computer is replaced.
                            bkpNegobjAjst.Primeiro(bkpNegobjAjst.Transaction);
                            bkpNegobjAjst.FCfgBackupTO.ComputadorResponsavelBackup = lstEnderecos[0];

                            bkpNegobjAjst.Salva();
                        }

                        #endregion

                        #region CONFIGURAÇÃO DA APLICAÇÃO

                        using (ConfiguracaoAplicacaoNegocio cfgAppNegobjAjst =
                            new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            cfgAppNegobjAjst.Link(cfgPainelControleNegocio);
                            transactionFacade.Adiciona(cfgAppNegobjAjst);

                            // ModoWizard is set before the current configuration is loaded, then
                            // the remote-load address is replaced and saved.
                            cfgAppNegobjAjst.ModoWizard = true;
                            cfgAppNegobjAjst.CarregaConfiguracaoAtual();

                            cfgAppNegobjAjst.FConfiguracaoAplicacaoTO.EndIpCargaRemota = lstEnderecos[0];

                            cfgAppNegobjAjst.Salva();
                        }

                        #endregion
                    }
                }

                // Administrator profile accesses are reactivated after every import step and just
                // before the commit. Errors in this step go to the log box, so they never undo the
                // import.
                this.AtivaAcessosPerfilAdministrador(transactionFacade);
                // The commit comes only after every step; everything below it runs on an already
                // committed import.
                transactionFacade.CommitTransaction();
                // When per-row errors were logged, the application log entry also holds that text
                // and the class and method names; otherwise it records only the file name.
                if (txtLog.Text.Trim().Length != 0)
                    LoggerApp.GeraLog("Importação via wizard ref. arquivo " + arqCfgCarregado +
                        Environment.NewLine + "Log de execução: " + txtLog.Text.Trim() +
                        Environment.NewLine + "Classe: " + this.GetType().ToString() + "    " +
                        "Método: " + MethodBase.GetCurrentMethod().Name,
                        CategoriaLogAplicacao.Informacao, null, null, InformacoesMGV.CodigoUsuarioCorrente,
                        false, true);
                else
                    LoggerApp.GeraLog("Importação via wizard ref. arquivo " + arqCfgCarregado,
                        CategoriaLogAplicacao.Informacao, null, null, InformacoesMGV.CodigoUsuarioCorrente,
                        false, true);

                // The link to the log is shown only when some step wrote an error message during
                // this run.
                lnkLog.Visible = txtLog.Text.Trim().Length > 0;

                // The temporary folder is removed only on this success path; after an exception it
                // stays until the next import wipes it at the start.
                if (Directory.Exists(pathTemporarioDeDescompressao))
                {
                    Directory.Delete(pathTemporarioDeDescompressao, true);
                }

                // The wizard moves on to the modify-or-exit page only after a successful commit.
                MudaPage(this.pag_Modificar_ou_sair, false);
            }
            catch (Exception ex)
            {
                // The rollback also discards rows that were saved before the failure, including
                // those from steps whose per-row errors were only logged.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(
                  CategoriaLogAplicacao.Erro,
                  ex,
                  this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                  InformacoesMGV.CodigoUsuarioCorrente,
                  null);
                this.TrataException(ex);
            }
            finally
            {
                // The finally block runs after success, after a caught error and after the early
                // return for a missing zip.
                cfgPainelControleNegocio.FinalizaConexao();

                Cursor.Current = Cursors.Default;
                this.btnCarregarCfg.Enabled = true;
            }
        }

        /// <summary>
        /// Gets an AcessosPerfilNegocio from the facade so the reactivation joins the import's
        /// transaction. Any exception is written to the log box instead of being rethrown.
        /// </summary>
        private void AtivaAcessosPerfilAdministrador(
            TransactionFacade transactionFacade)
        {
            AcessosPerfilNegocio negócio = transactionFacade.Fabrica<AcessosPerfilNegocio>(
                InformacoesMGV.CodigoLojaOuMatriz());
            try
            {
                negócio.AtivaAcessosPerfilAdministrador();
            }
            catch (Exception ex)
            {
                this.LogaMsg(ex.Message);
            }
        }

        /// <summary>
        /// Trata importação de teclados
        /// </summary>
        /// <param name="transactionFacade">Transacao atual</param>
        /// <param name="dsDados">DataSet com dados</param>
        private void AplicaTeclado(
          TransactionFacade transactionFacade,
          DataSet dsDados)
        {
            // Each keyboard row is imported on its own, with the whole DataSet passed so related
            // tables can be read. A failing row is logged and the loop continues with the next
            // one.
            TecladoNegocio tecladoNegocio =
                transactionFacade.Fabrica<TecladoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            foreach (DataRow row in dsDados.Tables[
              "tbTeclado"].Rows)
            {
                try
                {
                    tecladoNegocio.ImportaDataRow(row, dsDados);
                }
                catch (Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// Trata importação de Nome Restrito
        /// </summary>
        /// <param name="transactionFacade">Transacao atual</param>
        /// <param name="dsDados">DataSet com dados</param>
        private void AplicaNomeRestrito(
          TransactionFacade transactionFacade,
          DataSet dsDados)
        {
            // Each restricted-name row is imported with its PSU_CODIGO already rewritten by
            // AplicaPoliticaSeguranca, when that step ran. Errors are logged per row.
            NomeRestritoNegocio bllNome =
                transactionFacade.Fabrica<NomeRestritoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            tbNomeRestrito tb = new tbNomeRestrito();

            foreach (DataRow row in dsDados.Tables[tb.Nome].Rows)
            {
                try
                {
                    bllNome.Importa(row);
                }
                catch (Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Trata importação de mensagem publicitária
        /// </summary>
        /// <param name="transactionFacade">Transacao atual</param>
        /// <param name="dsDados">DataSet com dados</param>
        private void AplicaMensagemPublicitaria(
          TransactionFacade transactionFacade,
          DataSet dsDados)
        {
            // Each message row is imported with the full DataSet available; a failing row is
            // logged and skipped.
            MensagemPublicitariaNegocio bllMsgPublicitaria =
                transactionFacade.Fabrica<MensagemPublicitariaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            foreach (DataRow row in dsDados.Tables[
              "tbMensagem"].Rows)
            {
                try
                {
                    bllMsgPublicitaria.ImportaDataRow(row, dsDados);
                }
                catch (Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// Collects the existing label for each store-label row by its ETQ_NUMERO and passes the
        /// list to AtualizaEtiquetas with false, while AplicaEtiqueta passes true. There is no
        /// per-row catch here, so any failure aborts the whole import.
        /// </summary>
        private void AplicaEtiquetaLoja(
          TransactionFacade transactionFacade,
          DataSet dsDados)
        {
            EtiquetaLojaNegocio etiquetaLojaNegocio =
              transactionFacade.Fabrica<EtiquetaLojaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            EtiquetaNegocio etiquetaNegocio =
                transactionFacade.Fabrica<EtiquetaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            List<EtiquetaTO> etiquetaTOs = new List<EtiquetaTO>();

            foreach (DataRow row in dsDados.Tables[C_NOME_TABELA_ETIQUETAS_LOJA].Rows)
            {
                EtiquetaTO etiqueta =
                etiquetaNegocio.SelecionaEtqPorNumero(Convert.ToInt32(row["ETQ_NUMERO"]), false);
                

                etiquetaTOs.Add(etiqueta);
            }

            AtualizaEtiquetas(etiquetaTOs, transactionFacade, false);
        }

        /// <summary>
        /// Trata importação de agendamento
        /// </summary>
        /// <param name="transactionFacade">Transacao atual</param>
        /// <param name="dsDados">DataSet com dados</param>
        private void AplicaAgendamento(
          TransactionFacade transactionFacade,
          DataSet dsDados)
        {
            // Each row updates an existing schedule when its key is found within the transaction,
            // and inserts a new one otherwise.
            AgendamentoNegocio agendamentoNegocio =
                transactionFacade.Fabrica<AgendamentoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            foreach (DataRow row in dsDados.Tables[
              "tbAgendamento"].Rows)
            {
                try
                {
                    bool insert = !agendamentoNegocio.Localiza(
                      Convert.ToInt32(row[agendamentoNegocio.Chave]),
                      agendamentoNegocio.Transaction);

                    // Values are loaded from the row before NovoRegistro is set, so the
                    // insert-or-update choice made by Localiza is the one used by Salva.
                    agendamentoNegocio.CarregaValoresDataRow(
                      row,
                      dsDados,
                      true);

                    agendamentoNegocio.NovoRegistro = insert;
                    // The communication configuration code is emptied on every row before saving,
                    // whatever value the imported row carried.
                    agendamentoNegocio.ConfComunicacaoTO.Codigo = string.Empty;

                    // A false return from Salva is turned into an exception holding
                    // MensagemErroCadastro, so it reaches the catch below and is logged like any
                    // other row error.
                    if (!agendamentoNegocio.Salva())
                    {
                        throw new Exception(
                          agendamentoNegocio.MensagemErroCadastro);
                    }
                }
                catch (Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// Trata importação de parâmetros de balança
        /// </summary>
        /// <param name="transactionFacade">Transacao atual</param>
        /// <param name="dtDados">Tabela de dados</param>
        private void AplicaParametrosBalanca(
          TransactionFacade transactionFacade,
          DataTable dtDados)
        {
            // Scale parameter rows are imported without a per-row catch, so the first failing row
            // stops this loop and rolls back the import.
            ParametroBalancaNegocio parametroBalancaNegocio =
                transactionFacade.Fabrica<ParametroBalancaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            foreach (DataRow row in dtDados.Rows)
            {
                parametroBalancaNegocio.ImportaDataRow(row);
            }
        }

        /// <summary>
        /// Trata importação de Balanças
        /// </summary>
        /// <param name="transactionFacade">Transação atual</param>
        /// <param name="dtDados">Tabela de Balanças</param>
        /// <param name="dtDeptosAssociados">Tabela de departamentos</param>
        private void AplicaBalancas(
          TransactionFacade transactionFacade,
          DataTable dtDados,
          DataTable dtDeptosAssociados)
        {
            BalancaNegocio balancaNegocio =
                transactionFacade.Fabrica<BalancaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            // Each scale row is imported with the whole departments-per-scale table; a failing
            // scale is logged and the rest continue.
            foreach (DataRow row in dtDados.Rows)
            {
                try
                {
                    balancaNegocio.ImportaDataRow(row, dtDeptosAssociados);
                }
                catch (Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// Trata importação de Departamentos
        /// </summary>
        /// <param name="transactionFacade">Transação atual</param>
        /// <param name="dtDados">Tabela de dados</param>
        private void AplicaDepartamentos(
          TransactionFacade transactionFacade,
          DataTable dtDados)
        {
            // Department rows have no per-row catch, so any failing row aborts the import.
            DepartamentoNegocio departamentoNegocio =
                transactionFacade.Fabrica<DepartamentoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            foreach (DataRow row in dtDados.Rows)
            {
                departamentoNegocio.ImportaDataRow(row);
            }
        }

        /// <summary>
        /// Trata importação de Etiquetas
        /// </summary>
        /// <param name="transactionFacade">Transação atual</param>
        /// <param name="coluna">Coluna auxiliar para a conversão de códigos</param>
        /// <param name="dsDados">DataSet com dados</param>
        /// <param name="etiquetaNegocio">Classe de negócio de etiquetas</param>
        private void AplicaEtiqueta(
          TransactionFacade transactionFacade,
          DataColumn coluna,
          DataSet dsDados,
          EtiquetaNegocio etiquetaNegocio)
        {
            // The auxiliary column stores, for each label row, the code the label receives when
            // saved. That code is then used to move the label's field rows from the old code to
            // the new one.
            dsDados.Tables["tbEtiqueta"].Columns.Add(coluna);

            ConfCampoEtiquetaNegocio confCampoEtiqueta =
              transactionFacade.Fabrica<ConfCampoEtiquetaNegocio>(
                InformacoesMGV.CodigoLojaOuMatriz());

            DataTable tbConfCampo = dsDados.Tables["tbConfCampo"];
            // Holds the field rows already moved to a new code. For example, if label 5 becomes 7,
            // its field rows are rewritten to ETQ_CODIGO 7. If a later label has old code 7, its
            // Select matches those moved rows too, and the set skips them so they are not imported
            // twice under the wrong label.
            HashSet<DataRow> camposImportados = new HashSet<DataRow>();

            List<EtiquetaTO> etiquetaTOs = new List<EtiquetaTO>();

            foreach (DataRow row in dsDados.Tables["tbEtiqueta"].Rows)
            {
                // The old code is captured before ImportaDataRow, since the field rows in
                // tbConfCampo still refer to it.
                string codigoCh = row["ETQ_CODIGO"].ToString();

                etiquetaNegocio.ImportaDataRow(row);
                etiquetaTOs.Add(etiquetaNegocio.etiquetaTO);

                row["col_novo_codigo"] = etiquetaNegocio.Codigo;

                // Fields already stored for the label under its new code are deleted, so the
                // import replaces them instead of adding to them.
                confCampoEtiqueta.ApagaCamposDaEtiqueta(Convert.ToInt32(etiquetaNegocio.Codigo));

                foreach (DataRow selRow in tbConfCampo.Select(
                  "ETQ_CODIGO = " + codigoCh))
                {
                    if (!camposImportados.Add(selRow))
                    {
                        continue;
                    }

                    // The field row is pointed at the new label code before it is imported.
                    selRow["ETQ_CODIGO"] = row["col_novo_codigo"].ToString();
                    confCampoEtiqueta.ImportaDataRow(
                      selRow,
                      true);
                }
            }

            // All imported labels are passed together to AtualizaEtiquetas after the loop.
            AtualizaEtiquetas(etiquetaTOs, transactionFacade, true);
        }

        /// <summary>
        /// Trata importação de Política de Senhas, perfis e usuários
        /// </summary>
        /// <param name="transactionFacade">Transação atual</param>
        /// <param name="dsDados">DataSet com dados</param>
        private static void AplicaPoliticaSeguranca(
          TransactionFacade transactionFacade,
          DataSet dsDados)
        {
            #region Política
            // Applies three phases in a fixed order: policies, then profiles, then users. Each
            // phase adds a col_novo_codigo column to its table, imports each row, records the code
            // given on save and, when that code differs from the old one, rewrites the references
            // in dependent tables. A hash set per phase keeps a row that was already rewritten
            // from being rewritten again.
            DataColumn colunaCodigoPolitica;

            PoliticaSegurancaUserNegocio usuarioPolitica =
                transactionFacade.Fabrica<PoliticaSegurancaUserNegocio>(
                    InformacoesMGV.CodigoLojaOuMatriz());

            colunaCodigoPolitica = new DataColumn(
              "col_novo_codigo",
              typeof(string));

            dsDados.Tables["tbPoliticaSegurancaUser"].Columns.Add(colunaCodigoPolitica);

            DataTable tbUsuario = dsDados.Tables["tbUsuario"];
            // Shared by user rows and restricted-name rows. For example, if policy 1 becomes 3,
            // users with PSU_CODIGO 1 become 3. If old policy 3 later becomes 4, those users are
            // already in the set and stay at 3.
            HashSet<DataRow> politicasRemapeadas = new HashSet<DataRow>();

            foreach (DataRow rw in dsDados.Tables["tbPoliticaSegurancaUser"].Rows)
            {
                int codigoChanteAntiga = Convert.ToInt32(rw["PSU_CODIGO"]);

                usuarioPolitica.ImportaDataRow(rw);
                rw["col_novo_codigo"] = usuarioPolitica.Codigo;

                // References are rewritten only when the saved code differs from the imported one;
                // an unchanged code leaves the dependent rows as they are.
                if (codigoChanteAntiga != Convert.ToInt32(rw["col_novo_codigo"]))
                {
                    foreach (DataRow rowUsuario in tbUsuario.Rows)
                    {
                        if (Convert.ToInt32(rowUsuario["PSU_CODIGO"]) ==
                          codigoChanteAntiga && politicasRemapeadas.Add(rowUsuario))
                        {
                            rowUsuario["PSU_CODIGO"] = Convert.ToInt32(rw["col_novo_codigo"]);
                        }
                    }

                    tbNomeRestrito tb = new tbNomeRestrito();
                    if (dsDados.Tables[tb.Nome] != null)
                    {
                        foreach (DataRow rwNomeRestrito in dsDados.Tables[tb.Nome].Rows)
                        {
                            if (Convert.ToInt32(rwNomeRestrito["PSU_CODIGO"]) ==
                              codigoChanteAntiga && politicasRemapeadas.Add(rwNomeRestrito))
                            {
                                rwNomeRestrito["PSU_CODIGO"] = Convert.ToInt32(rw["col_novo_codigo"]);
                            }
                        }
                    }
                }
            }
            #endregion

            #region Perfil
            PerfilUsuarioNegocio perfil =
                transactionFacade.Fabrica<PerfilUsuarioNegocio>(
                    InformacoesMGV.CodigoLojaOuMatriz());

            colunaCodigoPolitica = new DataColumn(
              "col_novo_codigo",
              typeof(string));

            dsDados.Tables["tbPerfilUsuario"].Columns.Add(colunaCodigoPolitica);

            // The store-access table is optional and checked for null. The access and profile-link
            // tables are read without a check.
            DataTable tbAcessosPerfil = dsDados.Tables["tbAcessosPerfil"];
            DataTable tbPerfisDoUsuario = dsDados.Tables["tbPerfisDoUsuario"];
            DataTable tbAcessosPerfilLoja = dsDados.Tables["tbAcessosLojaPerfil"];
            HashSet<DataRow> perfisRemapeados = new HashSet<DataRow>();

            foreach (DataRow rwusr in dsDados.Tables["tbPerfilUsuario"].Rows)
            {
                int codigoChanteAntiga = Convert.ToInt32(rwusr["PRF_SEQUENCIAL"]);
                string codigoChanteAntSt = rwusr["PRF_SEQUENCIAL"].ToString();

                List<AcessosPerfilTO> acessos = new List<AcessosPerfilTO>();
                // Access rows are selected by the profile's old code, because PRF_SEQUENCIAL in
                // tbAcessosPerfil is never rewritten. The list is attached to the business object
                // before the profile row is imported.
                foreach (DataRow rowAcessos in tbAcessosPerfil.Select(
                  "PRF_SEQUENCIAL = " + codigoChanteAntSt))
                {
                    AcessosPerfilTO _acessoTO = new AcessosPerfilTO();

                    _acessoTO.SequenciaTipoAcesso =
                        Convert.ToInt32(rowAcessos["TAC_SEQUENCIAL"].ToString());
                    acessos.Add(_acessoTO);
                }

                #region Login do perfil do usuário

                if (tbAcessosPerfilLoja != null)
                {
                    List<AcessosPerfilLojaTO> _acessos = new List<AcessosPerfilLojaTO>();
                    foreach (DataRow rowAcessos in tbAcessosPerfilLoja.Select(
                      "PRF_SEQUENCIAL = " + codigoChanteAntSt))
                    {
                        AcessosPerfilLojaTO _acesse = new AcessosPerfilLojaTO();

                        _acesse.Loja.Codigo = rowAcessos["LOJ_CODIGO"].ToString();
                        _acessos.Add(_acesse);
                    }
                    // When the store-access table is absent, FListaAcessosPerfilLojaTO is not
                    // assigned in this loop.
                    perfil.FListaAcessosPerfilLojaTO = _acessos;
                }

                #endregion

                perfil.FListaAcessosPerfilTO = acessos;
                perfil.ImportaDataRow(rwusr);
                rwusr["col_novo_codigo"] = perfil.Codigo;

                // Profile links in tbPerfisDoUsuario are moved to the new profile code, so the
                // user phase below sees new profile codes.
                if (codigoChanteAntiga != Convert.ToInt32(rwusr["col_novo_codigo"]))
                {
                    foreach (DataRow rowPPerfil in tbPerfisDoUsuario.Rows)
                    {
                        if (Convert.ToInt32(rowPPerfil["PRF_SEQUENCIAL"]) ==
                          codigoChanteAntiga && perfisRemapeados.Add(rowPPerfil))
                        {
                            rowPPerfil["PRF_SEQUENCIAL"] = Convert.ToInt32(rwusr["col_novo_codigo"]);
                        }
                    }
                }
            }
            #endregion

            #region Usuário

            UsuarioNegocio usuario =
                transactionFacade.Fabrica<UsuarioNegocio>(
                    InformacoesMGV.CodigoLojaOuMatriz());

            colunaCodigoPolitica = new DataColumn(
              "col_novo_codigo",
              typeof(string));

            tbUsuario.Columns.Add(colunaCodigoPolitica);
            HashSet<DataRow> usuariosRemapeados = new HashSet<DataRow>();

            foreach (DataRow rwusr in tbUsuario.Rows)
            {
                // The old user code selects the user's profile links. By this point their
                // PRF_SEQUENCIAL already holds the new profile codes, so SelecionaPorCodigoPerfil
                // finds the profiles saved above.
                int codigoChanteAntiga = Convert.ToInt32(rwusr["USR_SEQUENCIAL"]);
                List<PerfilUsuarioTO> perfis = new List<PerfilUsuarioTO>();
                foreach (DataRow rowPerfisUsuario in tbPerfisDoUsuario.Select(
                  "USR_SEQUENCIAL = " + codigoChanteAntiga.ToString()))
                {
                    // Links already moved to a new user code belong to an earlier user. For
                    // example, user 2 becomes 5 and its links move to 5. When old user 5 is
                    // processed, Select also finds those links, and this check skips them.
                    if (usuariosRemapeados.Contains(rowPerfisUsuario))
                    {
                        continue;
                    }

                    PerfilUsuarioTO _perfilTo = new PerfilUsuarioTO();

                    _perfilTo.Codigo = 
                        rowPerfisUsuario["PRF_SEQUENCIAL"].ToString();
                    _perfilTo.CodigoPerfil =
                        perfil.SelecionaPorCodigoPerfil(Convert.ToInt32(_perfilTo.Codigo)).CodigoPerfil;

                    perfis.Add(_perfilTo);
                }

                // The profile list is attached before the user row is imported, so the import
                // saves the user together with its profiles.
                usuario.FListaPerfisUsuario = perfis;
                usuario.ImportaDataRow(rwusr);

                rwusr["col_novo_codigo"] = usuario.Codigo;

                // Only when the user's code changed are its remaining links in tbPerfisDoUsuario
                // moved to the new code and added to the set.
                if (codigoChanteAntiga != Convert.ToInt32(rwusr["col_novo_codigo"]))
                {
                    foreach (DataRow rowPPerfil in dsDados.Tables["tbPerfisDoUsuario"].Rows)
                    {
                        if (Convert.ToInt32(rowPPerfil["USR_SEQUENCIAL"]) ==
                          codigoChanteAntiga && usuariosRemapeados.Add(rowPPerfil))
                        {
                            rowPPerfil["USR_SEQUENCIAL"] = Convert.ToInt32(rwusr["col_novo_codigo"]);
                        }
                    }
                }
            }
            #endregion
        }

        #endregion
    }
}
