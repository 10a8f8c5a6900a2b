/*
 * Imports a zipped configuration package into the database inside one transaction. The click
 * handler opens a connection to either the central store or the logged-in store, unzips the
 * package into a temporary folder and reads DADOSCFG.XML into a DataSet. It then tests for each
 * known table by name and hands it to a business object or an Aplica* helper. All of these objects
 * come from the same TransactionFacade, through Fabrica or through Link plus Adiciona, so they
 * share the connection and the transaction. Most helpers catch per-row exceptions and log them
 * through LogaMsg, while an exception that reaches the handler rolls back the whole import. The
 * security section must run before the restricted-names section, because the policy, profile and
 * user imports rewrite foreign keys in later tables whenever a new code is assigned.
 */
namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    using Comuns = Alnolor.MGV6.Comuns;

    /// <summary>
    /// Wizard para configuração/importação de configurações e pré configurações do app.
    /// </summary>
    public partial class frWizardConfiguracao : Alnolor.MGV6.Formularios.Base.frBase
    {
        #region Event Handlers

        private void btnCarregarCfg_Click(object sender, System.EventArgs e)
        {
            // When the connection check fails, ErroConexao runs and the handler stops before any
            // connection or transaction exists.
            if (!this.ValidaConexao())
            {
                this.ErroConexao();
                return;
            }

            System.Data.SqlClient.SqlConnection con;
            // The Painel de Controle wizard writes to the central store. Every other wizard type
            // writes to the store the user is logged into.
            if (this.tipoWizard == Alnolor.MGV6.Comuns.Enums.TipoAppEnum.PainelControle)
            {
                con = new System.Data.SqlClient.SqlConnection(Comuns.Utils.InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada);
            }
            else
            {
                con = new System.Data.SqlClient.SqlConnection(Comuns.Utils.InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada);
            }
            // The connection is opened here and given to cfgPainelControleNegocio. The finally
            // block releases it through FinalizaConexao.
            con.Open();

            // This object is the root of the transaction. ObtemInstancia builds the facade from
            // it, and every later business object is either created by the facade's Fabrica or
            // linked to this object. Setting TrabalharDesconectado to false keeps it working on
            // the open connection assigned just above.
            Negocio.Persistencia.CfgPainelControleNegocio cfgPainelControleNegocio = new Negocio.Persistencia.CfgPainelControleNegocio(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            cfgPainelControleNegocio.Conexao = con;
            cfgPainelControleNegocio.TrabalharDesconectado = false;
            Negocio.Persistencia.TransactionFacade transactionFacade = Negocio.Persistencia.TransactionFacade.ObtemInstancia(cfgPainelControleNegocio);

            // The log box starts empty for each import. Its text later decides whether the log
            // link is shown and which log message is written.
            this.txtLog.Clear();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Disabled so a second click cannot start another import while this one runs. The
            // finally block enables it again.
            this.btnCarregarCfg.Enabled = false;
            try
            {
                transactionFacade.BeginTransaction();

                // The package name is derived from the loaded file. For example, a loaded file
                // named loja.cfg in some folder makes the code look for loja.zip in that same
                // folder.
                string nomeArqCfg = System.IO.Path.GetFileNameWithoutExtension(this.arqCfgCarregado);
                string caminho = Componentes.Metodos.IncluiBarra(System.IO.Path.GetDirectoryName(this.arqCfgCarregado));
                string arqCompactacaoCfg = caminho + nomeArqCfg + ".zip";

                // O arquivo TEMP será apagado ao final do processo de importação
                string pastaTempDescompactacaoCfg = Comuns.Utils.Funcoes.GetPreConfigTempPath();
                // Verifica se existe TEMP e apaga ao invés de tentar criá-la
                if (System.IO.Directory.Exists(pastaTempDescompactacaoCfg))
                {
                    // Deleting a leftover folder with all its contents means the unzip lands in an
                    // empty folder, so a DADOSCFG.XML from an earlier run can never be read by
                    // mistake.
                    System.IO.Directory.Delete(pastaTempDescompactacaoCfg, true);
                }
                if (!System.IO.Directory.Exists(pastaTempDescompactacaoCfg))
                {
                    System.IO.Directory.CreateDirectory(pastaTempDescompactacaoCfg);
                }

                #region Descompacta o arquivo
                // A missing archive shows a message and returns. The finally block still releases
                // the connection and restores the cursor and the button.
                if (!System.IO.File.Exists(arqCompactacaoCfg))
                {
                    Comuns.Mensagem.Erro(this, this.Msg_arq_zip_nao_existe);
                    return;
                }

                // Extracts every entry of the archive into the temporary folder. The flags and the
                // null argument are passed exactly as they stand.
                Componentes.ZipUtil.UnZipFiles(arqCompactacaoCfg,
                                                    pastaTempDescompactacaoCfg,
                                                    "<ZIP_PASSWORD>",
                                                    false, true, false, null);
                #endregion

                // The file name is appended directly, so the temporary path must already end with
                // a separator for the file to be found inside the folder.
                string nomeArqDados = pastaTempDescompactacaoCfg + "DADOSCFG.XML";

                System.Data.DataSet ds = new System.Data.DataSet();
                System.Xml.XmlReaderSettings xmlSettings = new System.Xml.XmlReaderSettings();
                // With DTD processing prohibited and no resolver, a document that contains a DTD
                // makes the reader throw, and no external entity is fetched. Such a throw reaches
                // the catch and rolls the transaction back.
                xmlSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                xmlSettings.XmlResolver = null;
                using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(nomeArqDados, xmlSettings))
                {
                    // ReadXml creates one DataTable per repeated element. Each later section
                    // checks for its own table, so a package may carry any subset of the sections.
                    ds.ReadXml(xmlReader);
                }

                // A pasta TEMP das imagens somente será apagada no final, devido 
                // algumas funções acessarem arquivos lá na pasta
                string pastaTempDescompactacaoImagens = Comuns.Utils.Funcoes.GetPreConfigArqImportPath();
                // The images folder is only created when missing. It is neither cleared here nor
                // deleted by this handler.
                if (!System.IO.Directory.Exists(pastaTempDescompactacaoImagens))
                {
                    System.IO.Directory.CreateDirectory(pastaTempDescompactacaoImagens);
                }

                #region Aplica configurações do app

                // The indexer returns null for an absent table name, which is what the null checks
                // here and below rely on.
                System.Data.DataTable dtConfiguracao = ds.Tables["tbConfiguracao"];
                if (dtConfiguracao != null)
                {
                    this.AplicaCfgApp(
                        transactionFacade,
                        pastaTempDescompactacaoCfg,
                        ds,
                        pastaTempDescompactacaoImagens,
                        dtConfiguracao);
                }
                #endregion

                #region Atualiza tabela tbCfgPainelControle na base se possívelos dados foram enviados
                if (ds.Tables["tbCfgPainelControle"] != null)
                {
                    // AtualizaDados loads the incoming row. NovoRegistro becomes true only when
                    // the table currently holds no rows, so Salva inserts in that case and updates
                    // otherwise. For example, with ContaRegistros equal to 0 the configuration is
                    // inserted.
                    cfgPainelControleNegocio.AtualizaDados(ds.Tables["tbCfgPainelControle"]);
                    cfgPainelControleNegocio.NovoRegistro = cfgPainelControleNegocio.ContaRegistros() == 0;
                    cfgPainelControleNegocio.Salva();
                }
                #endregion

                #region Atualiza Departamentos na base se possível, os dados foram enviados
                // A using statement accepts a null value, so an absent table simply skips the
                // block. When the table is present, it is disposed at the end of the block, after
                // the helper has read it.
                using (System.Data.DataTable dtDados = ds.Tables["tbDepartamento"])
                {
                    if (dtDados != null)
                        this.AplicaDepartamentos(transactionFacade,
                        ds.Tables["tbDepartamento"]);
                }
                #endregion

                #region Atualiza Parametros balanças na base se possível, os dados foram enviados
                using (System.Data.DataTable dtDados = ds.Tables["tbParametrosBalanca"])
                {
                    if (dtDados != null)
                        this.AplicaParametrosBalanca(transactionFacade,
                        ds.Tables["tbParametrosBalanca"]);
                }
                #endregion
                
                #region Atualiza PoliticaSeguranca na base se possível, os dados foram enviados
                if (ds.Tables["tbPoliticaSeguranca"] != null)
                {
                    // Same load-then-insert-or-update pattern as the panel configuration, with the
                    // object taken from the facade so it joins the transaction.
                    Negocio.Persistencia.PoliticaSegurancaNegocio politicaSegurancaNegocio = transactionFacade.Fabrica<Negocio.Persistencia.PoliticaSegurancaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
                    politicaSegurancaNegocio.AtualizaDados(ds.Tables["tbPoliticaSeguranca"]);
                    politicaSegurancaNegocio.NovoRegistro = politicaSegurancaNegocio.ContaRegistros() == 0;
                    politicaSegurancaNegocio.Salva();
                }
                #endregion

                #region Atualiza CfgMonitor na base se possível, os dados foram enviados
                if (ds.Tables["tbCfgMonitor"] != null)
                {
                    Negocio.Persistencia.ConfiguracaoMonitorNegocio cfgMonitorNegocio = transactionFacade.Fabrica<Negocio.Persistencia.ConfiguracaoMonitorNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
                    cfgMonitorNegocio.AtualizaDados(ds.Tables["tbCfgMonitor"]);
                    cfgMonitorNegocio.NovoRegistro = cfgMonitorNegocio.ContaRegistros() == 0;
                    cfgMonitorNegocio.Salva();
                }
                #endregion

                #region Atualiza CfgBackup na base se possível, os dados foram enviados
                if (ds.Tables["tbCfgBackup"] != null)
                {
                    Negocio.Persistencia.CfgBackupNegocio cfgBackupNegocio = transactionFacade.Fabrica<Negocio.Persistencia.CfgBackupNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
                    cfgBackupNegocio.AtualizaDados(ds.Tables["tbCfgBackup"]);
                    cfgBackupNegocio.NovoRegistro = cfgBackupNegocio.ContaRegistros() == 0;
                    cfgBackupNegocio.Salva();
                }
                #endregion

                #region Atualiza Uses da Politica de segurança na base se possível, os dados foram enviados
                // Besides this table, the helper reads tbUsuario, tbPerfilUsuario, tbAcessosPerfil
                // and tbPerfisDoUsuario without null checks, so a package carrying this table is
                // expected to carry those as well.
                if (ds.Tables["tbPoliticaSegurancaUser"] != null)
                {
                    AplicaPoliticaSeguranca(transactionFacade, ds);
                }
                #endregion

                #region Atualiza Nomes restritos se igreijar arquivo tbNomeRestrito
                // The table name is taken from the Nome of a tbNomeRestrito object rather than
                // from a literal.
                Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbNomeRestrito tabelaNomeRestrito = new Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbNomeRestrito();
                if (ds.Tables[tabelaNomeRestrito.Nome] != null)
                {
                    // Runs after the security policies have been imported, so its rows already
                    // carry the PSU_CODIGO values remapped by that step.
                    this.AplicaNomeRestrito(transactionFacade, ds);
                }
                #endregion

                #region Atualiza funcionabilidades do sistema na base se possível, os dados foram enviados
                if (ds.Tables["tbFuncionalidadesMGV"] != null)
                {
                    Negocio.Persistencia.FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = transactionFacade.Fabrica<Negocio.Persistencia.FuncionalidadesSistemaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

                    System.Data.DataTable dtFuncionalidades = ds.Tables["tbFuncionalidadesMGV"];
                    // The whole table goes to AtualizaListaFuncionalidades in one call instead of
                    // row by row.
                    funcionalidadesSistemaNegocio.AtualizaListaFuncionalidades(dtFuncionalidades);   
                }
                #endregion

                #region Atualiza Etiquetas na base se possível, os dados foram enviados
                Negocio.Persistencia.EtiquetaNegocio etiquetaNegocio = transactionFacade.Fabrica<Negocio.Persistencia.EtiquetaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
                // The column is created even when no label table exists. AplicaEtiqueta adds it to
                // tbEtiqueta to record the code assigned to each imported label.
                System.Data.DataColumn coluna = new System.Data.DataColumn("col_novo_codigo", typeof(string));
                if (ds.Tables.Contains("tbEtiqueta"))
                {
                    this.AplicaEtiqueta(transactionFacade, coluna, ds, etiquetaNegocio);
                }
                #endregion

                #region Etiquetas Loja
                // The table name comes from the class constant. The step rereads labels by number
                // and passes them on for update, without importing rows of its own.
                if (ds.Tables.Contains(C_NOME_TABELA_ETIQUETAS_LOJA))
                    this.AplicaEtiquetaLoja(transactionFacade, ds);
                #endregion

                #region Mensagens Poblicitarias
                if (ds.Tables.Contains("tbMensagem"))
                    this.AplicaMensagemPublicitaria(transactionFacade, ds);
                #endregion

                #region Teclado
                if (ds.Tables.Contains("tbTeclado"))
                    this.AplicaTeclado(transactionFacade, ds);
                #endregion

                #region Balança
                if (ds.Tables.Contains("tbBalanca"))
                    this.AplicaBalancas(transactionFacade, ds.Tables["tbBalanca"], ds.Tables["tbDeptosBalanca"]);
                #endregion

                #region Agendamentos
                if (ds.Tables.Contains("tbAgendamento"))
                    this.AplicaAgendamento(transactionFacade, ds);
                #endregion

                #region Ajusta nomes de servidores, caso tenha sido marcada esta opção
                // The box must be both checked and visible, so a checked box that is hidden has no
                // effect.
                if (this.ckAjustarNomesServidores.Checked &&
                     this.ckAjustarNomesServidores.Visible)
                {
                    // Only the first address returned is used. An empty list skips all three
                    // updates below.
                    System.Collections.Generic.List<string> listEndsEstacao = Comuns.Utils.Funcoes.RetornaEnderecosComputador(false);

                    if (listEndsEstacao.Count > 0)
                    {
                        // These objects are created with new rather than Fabrica, so Link gives
                        // them the shared connection and Adiciona enlists them in the transaction.
                        // Each one is disposed right after its Salva.
                        using (Negocio.Persistencia.CfgPainelControleNegocio negocio = new Negocio.Persistencia.CfgPainelControleNegocio(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            // Liga a conexão
                            negocio.Link(cfgPainelControleNegocio);

                            // Adiciona na fachada de transação
                            transactionFacade.Adiciona(negocio);
                            Comuns.TOs.CfgPainelControleNegocioTO tO = negocio.CarregaConfiguracaoAtual();
                            tO.EndIpControle = listEndsEstacao[0];
                            tO.EndIpComGerencWeb = listEndsEstacao[0];
                            negocio.cfgPainelControleNegocioTO = tO; ;
                            negocio.Salva();
                        }

                        using (Negocio.Persistencia.CfgBackupNegocio negocio = new Negocio.Persistencia.CfgBackupNegocio(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            // Liga a conexão
                            negocio.Link(cfgPainelControleNegocio);

                            // Adiciona na fachada de transação
                            transactionFacade.Adiciona(negocio);

                            // Loads the first backup configuration record within the current
                            // transaction before changing the responsible computer.
                            negocio.Primeiro(negocio.Transaction);
                            negocio.FCfgBackupTO.ComputadorResponsavelBackup = listEndsEstacao[0];
                            negocio.Salva();
                        }

                        using (Negocio.Persistencia.ConfiguracaoAplicacaoNegocio negocio = new Negocio.Persistencia.ConfiguracaoAplicacaoNegocio(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            // Liga a conexão
                            negocio.Link(cfgPainelControleNegocio);

                            // Adiciona na fachada de transação
                            transactionFacade.Adiciona(negocio);

                            // ModoWizard is set before the current configuration is loaded, so
                            // that CarregaConfiguracaoAtual runs in that mode.
                            negocio.ModoWizard = true;
                            negocio.CarregaConfiguracaoAtual();
                            negocio.FConfiguracaoAplicacaoTO.EndIpCargaRemota = listEndsEstacao[0];
                            negocio.Salva();
                        }
                    }
                }
                #endregion

               // Runs after every section and before the commit, so its changes are part of the
               // same transaction. A failure inside it is only logged.
               this.AtivaAcessosPerfilAdministrador(transactionFacade);

                // Faz commit, ou seja, grava tudo que foi feito neste processo de importação
                transactionFacade.CommitTransaction();

                // When the log box has text, the application log entry also carries that text plus
                // the class and method names. Otherwise it names only the imported file.
                if (this.txtLog.Text.Trim().Length > 0)
                {
                    string msgLog = "Importação via wizard ref. arquivo " + this.arqCfgCarregado + System.Environment.NewLine +
                                    "Log de execução: " + this.txtLog.Text.Trim() + System.Environment.NewLine +
                                    "Classe: " + this.GetType().ToString() + "    " +
                                    "Método: " + System.Reflection.MethodInfo.GetCurrentMethod().Name;
                    Comuns.LoggerApp.GeraLog(msgLog,
                                             Componentes.Logger.CategoriaLogAplicacao.ConfiguracoesSistema,
                                             null,
                                             null,
                                             Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente,
                                             false,
                                             true);
                }
                else
                {
                    string msgLog = "Importação via wizard ref. arquivo " + this.arqCfgCarregado;
                    Comuns.LoggerApp.GeraLog(msgLog,
                                             Componentes.Logger.CategoriaLogAplicacao.ConfiguracoesSistema,
                                             null,
                                             null,
                                             Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente,
                                             false,
                                             true);
                }

                // Mostra o Link com o log das operações realizadas
                this.lnkLog.Visible = this.txtLog.Text.Trim().Length > 0;

                // Se a pasta TEMP de descompactação dos arquivos existir, apaga
                if (System.IO.Directory.Exists(pastaTempDescompactacaoCfg))
                {
                    // The temporary folder is removed only on this success path. After a failure
                    // or an early return it stays behind until the next import deletes it at the
                    // start.
                    System.IO.Directory.Delete(pastaTempDescompactacaoCfg, true);
                }

                // Coloca página para modificar ou sair
                this.MudaPage(this.pag_Modificar_ou_sair, false);
            }
            catch (System.Exception ex)
            {
                // Any exception that escapes a section undoes every change, including rows that
                // other helpers imported successfully. The exception is then logged as unhandled
                // and passed to TrataException.
                transactionFacade.RollBackTransaction();
                Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ExcecaoNaoTratada,
                                       ex,
                                       this.GetType().ToString(),
                                       System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                       Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente,
                                       null);
                this.TrataException(ex);
            }
            finally
            {
                // Runs on success, on failure and on the early return for a missing archive.
                cfgPainelControleNegocio.FinalizaConexao();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.btnCarregarCfg.Enabled = true;
            }
        }

        /// <summary>
        /// Grants the administrator profile its accesses after all imports. An exception is written
        /// to the log and not rethrown, so the caller still commits.
        /// </summary>
        private void AtivaAcessosPerfilAdministrador(Negocio.Persistencia.TransactionFacade transactionFacade)
        {
            Negocio.Persistencia.AcessosPerfilNegocio acessosPerfilNegocio =
                transactionFacade.Fabrica<Negocio.Persistencia.AcessosPerfilNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            try
            {
                acessosPerfilNegocio.AtivaAcessosPerfilAdministrador();
            }
            catch (System.Exception ex)
            {
                this.LogaMsg(ex.Message);
            }
        }

        #region AplicaTeclado
        /// <summary>
        /// Imports keyboard rows one at a time, passing the whole dataset for related tables. A
        /// failing row is logged and the loop moves on to the next row.
        /// </summary>
        private void AplicaTeclado(Negocio.Persistencia.TransactionFacade transactionFacade, System.Data.DataSet dsDados)
        {
            Negocio.Persistencia.TecladoNegocio tecladoNegocio = transactionFacade.Fabrica<Negocio.Persistencia.TecladoNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            foreach (System.Data.DataRow dr in dsDados.Tables["tbTeclado"].Rows)
            {
                try
                {
                    tecladoNegocio.ImportaDataRow(dr, dsDados);
                }
                catch (System.Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }
        #endregion

        #region AplicaNomeRestrito
        /// <summary>
        /// Each restricted-name row is imported on its own. A failure is logged and does not stop
        /// the remaining rows or the transaction.
        /// </summary>
        private void AplicaNomeRestrito(Negocio.Persistencia.TransactionFacade transactionFacade, System.Data.DataSet dsDados)
        {
            Negocio.Persistencia.NomeRestritoNegocio nomeRestritoNegocio = transactionFacade.Fabrica<Negocio.Persistencia.NomeRestritoNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbNomeRestrito tabelaNomeRestrito = new Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbNomeRestrito();
            foreach (System.Data.DataRow dr in dsDados.Tables[tabelaNomeRestrito.Nome].Rows)
            {
                try
                {
                    nomeRestritoNegocio.Importa(dr);
                }
                catch (System.Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }
        #endregion

        #region AplicaMensagemPublicitaria
        /// <summary>
        /// Promotional messages follow the same per-row pattern, with the dataset passed for any
        /// related tables the import needs.
        /// </summary>
        private void AplicaMensagemPublicitaria(Negocio.Persistencia.TransactionFacade transactionFacade, System.Data.DataSet dsDados)
        {
            Negocio.Persistencia.MensagemPublicitariaNegocio mensagemPublicitariaNegocio = transactionFacade.Fabrica<Negocio.Persistencia.MensagemPublicitariaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            foreach (System.Data.DataRow dr in dsDados.Tables["tbMensagem"].Rows)
            {
                try
                {
                    mensagemPublicitariaNegocio.ImportaDataRow(dr, dsDados);
                }
                catch (System.Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }
        #endregion

        #region AplicaEtiquetaLoja
        /// <summary>
        /// Imports no label rows itself. For each row it fetches the existing label with that
        /// ETQ_NUMERO and sends the collected list to AtualizaEtiquetas with false. With no per-row
        /// catch, a failing lookup escapes to the handler and rolls back the entire import.
        /// </summary>
        private void AplicaEtiquetaLoja(Negocio.Persistencia.TransactionFacade transactionFacade, System.Data.DataSet dsDados)
        {
            Negocio.Persistencia.EtiquetaLojaNegocio etiquetaLojaNegocio = transactionFacade.Fabrica<Negocio.Persistencia.EtiquetaLojaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            Negocio.Persistencia.EtiquetaNegocio etiquetaNegocio = transactionFacade.Fabrica<Negocio.Persistencia.EtiquetaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            // Variáveis usadas ao atualizar a tabela de etiquetas
            System.Collections.Generic.List<Comuns.TOs.EtiquetaTO> listEtqAtualizadas = new System.Collections.Generic.List<Comuns.TOs.EtiquetaTO>();

            foreach (System.Data.DataRow dr in dsDados.Tables[C_NOME_TABELA_ETIQUETAS_LOJA].Rows)
            {
                // Convert.ToInt32 throws on DBNull or on non-numeric text.
                Comuns.TOs.EtiquetaTO etiqTO = etiquetaNegocio.SelecionaEtqPorNumero(System.Convert.ToInt32(dr["ETQ_NUMERO"]), false);
                listEtqAtualizadas.Add(etiqTO);
            }

            this.AtualizaEtiquetas(listEtqAtualizadas, transactionFacade, false);
        }
        #endregion

        #region AplicaAgendamento
        /// <summary>
        /// Saves each schedule as an insert or an update. Failures, including a false return from
        /// Salva, are logged per row.
        /// </summary>
        private void AplicaAgendamento(Negocio.Persistencia.TransactionFacade transactionFacade, System.Data.DataSet dsDados)
        {
            Negocio.Persistencia.AgendamentoNegocio agendamentoNegocio = transactionFacade.Fabrica<Negocio.Persistencia.AgendamentoNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            foreach (System.Data.DataRow dr in dsDados.Tables["tbAgendamento"].Rows)
            {
                try
                {
                    // The existence check runs before CarregaValoresDataRow, because that call
                    // overwrites the object's state with the row's values.
                    bool novoRegistro = !agendamentoNegocio.Localiza(System.Convert.ToInt32(dr[agendamentoNegocio.Chave]), agendamentoNegocio.Transaction);
                    agendamentoNegocio.CarregaValoresDataRow(dr, dsDados, true);

                    // Applied after loading the row so that the loaded values do not replace the
                    // insert-or-update decision.
                    agendamentoNegocio.NovoRegistro = novoRegistro;
                    // The communication configuration code is cleared before the schedule is
                    // saved.
                    agendamentoNegocio.ConfComunicacaoTO.Codigo = string.Empty;

                    // A false return becomes an exception so the catch logs MensagemErroCadastro
                    // and the next row is processed.
                    if (!agendamentoNegocio.Salva())
                        throw new System.Exception(agendamentoNegocio.MensagemErroCadastro);
                }
                catch (System.Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }
        #endregion

        #region AplicaParametrosBalanca
        /// <summary>
        /// There is no per-row catch here, so any row that fails to import propagates to the
        /// handler and rolls back the whole import.
        /// </summary>
        private void AplicaParametrosBalanca(Negocio.Persistencia.TransactionFacade transactionFacade,
            System.Data.DataTable dtDados)
        {
            Negocio.Persistencia.ParametroBalancaNegocio parametroBalancaNegocio =
                transactionFacade.
                Fabrica<Negocio.Persistencia.ParametroBalancaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            foreach (System.Data.DataRow dr in dtDados.Rows)
            {
                parametroBalancaNegocio.ImportaDataRow(dr);
            }
        }
        #endregion

        #region AplicaBalancas
        /// <summary>
        /// The associated-departments table, possibly null, is passed with every scale row. A
        /// failing row is logged and skipped.
        /// </summary>
        private void AplicaBalancas(Negocio.Persistencia.TransactionFacade transactionFacade,
           System.Data.DataTable dtDados, System.Data.DataTable dtDeptosAssociados)
        {
            Negocio.Persistencia.BalancaNegocio balancaNegocio =
                transactionFacade.Fabrica<Negocio.Persistencia.BalancaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            foreach (System.Data.DataRow dr in dtDados.Rows)
            {
                try
                {
                    balancaNegocio.ImportaDataRow(dr, dtDeptosAssociados);
                }
                catch (System.Exception ex)
                {
                    this.LogaMsg(ex.Message);
                }
            }
        }
        #endregion

        #region AplicaDepartamentos
        /// <summary>
        /// There is no per-row catch, so a failing department row aborts and rolls back the entire
        /// import.
        /// </summary>
        private void AplicaDepartamentos(Negocio.Persistencia.TransactionFacade transactionFacade,
            System.Data.DataTable dtDados)
        {
            Negocio.Persistencia.DepartamentoNegocio departamentoNegocio =
                transactionFacade.
                Fabrica<Negocio.Persistencia.DepartamentoNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            foreach (System.Data.DataRow dr in dtDados.Rows)
            {
                departamentoNegocio.ImportaDataRow(dr);
            }
        }
        #endregion

        #region AplicaEtiqueta
        /// <summary>
        /// Imports labels and rewrites the label code in their field configurations to the code
        /// each label received. Adding a column whose name already exists throws, so this may run
        /// only once per dataset. The column object must not already belong to another table.
        /// </summary>
        private void AplicaEtiqueta(Negocio.Persistencia.TransactionFacade transactionFacade,
                System.Data.DataColumn coluna,
            System.Data.DataSet dsDados,
            Negocio.Persistencia.EtiquetaNegocio etiquetaNegocio)
        {
            dsDados.Tables["tbEtiqueta"].Columns.Add(coluna);

            Negocio.Persistencia.ConfCampoEtiquetaNegocio confCampoEtiquetaNegocio =
                transactionFacade.
                Fabrica<Negocio.Persistencia.ConfCampoEtiquetaNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            System.Data.DataTable dtConfCampo = dsDados.Tables["tbConfCampo"];

            // Variáveis usadas ao atualizar a tabela de etiquetas
            System.Collections.Generic.List<Comuns.TOs.EtiquetaTO> listEtqAtualizadas = new System.Collections.Generic.List<Comuns.TOs.EtiquetaTO>();
            System.Collections.Generic.HashSet<System.Data.DataRow> confCampoRemapeados = new System.Collections.Generic.HashSet<System.Data.DataRow>();

            foreach (System.Data.DataRow dr in dsDados.Tables["tbEtiqueta"].Rows)
            {
                // The original code is captured before ImportaDataRow, because the label may
                // receive a different code on import.
                string codEtq = dr["ETQ_CODIGO"].ToString();
                etiquetaNegocio.ImportaDataRow(dr);
                listEtqAtualizadas.Add(etiquetaNegocio.etiquetaTO);
                dr["col_novo_codigo"] = etiquetaNegocio.Codigo;

                // The existing field configuration of the label, under its new code, is deleted
                // before the package's fields are imported for it.
                confCampoEtiquetaNegocio.ApagaCamposDaEtiqueta(System.Convert.ToInt32(etiquetaNegocio.Codigo));

                // Builds a numeric filter from the old code. For example, an old code of 12 gives
                // the filter "ETQ_CODIGO = 12".
                System.Data.DataRow[] drsConfEtiqueta = dtConfCampo.Select("ETQ_CODIGO = " + codEtq);
                foreach (System.Data.DataRow drConfEtiqueta in drsConfEtiqueta)
                {
                    // Stops a row from being remapped twice. If label 5 becomes 7 and a later
                    // label has old code 7, its filter also matches the row just rewritten from 5
                    // to 7. Add then returns false and that row is skipped.
                    if (!confCampoRemapeados.Add(drConfEtiqueta))
                        continue;
                    drConfEtiqueta["ETQ_CODIGO"] = dr["col_novo_codigo"].ToString();
                    confCampoEtiquetaNegocio.ImportaDataRow(drConfEtiqueta, true);
                }
            }

            // All imported labels are passed on together, with true, after their field
            // configurations have been rewritten.
            this.AtualizaEtiquetas(listEtqAtualizadas, transactionFacade, true);
        }
        #endregion

        #region AplicaPoliticaSeguranca
        /// <summary>
        /// Imports security data in three ordered phases: user policies, then profiles, then users.
        /// Each phase records the code assigned to every row in col_novo_codigo. When a code
        /// changed, the phase rewrites references in the tables handled later, using sets so that
        /// no row is remapped twice along a chain of codes.
        /// </summary>
        private static void AplicaPoliticaSeguranca(Negocio.Persistencia.TransactionFacade transactionFacade,
                                    System.Data.DataSet dsDados)
        {
            Negocio.Persistencia.PoliticaSegurancaUserNegocio politicaSegurancaUserNegocio =
                transactionFacade.
                Fabrica<Negocio.Persistencia.PoliticaSegurancaUserNegocio>
                        (Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            System.Data.DataTable dtPoliticaSegurancaUser = dsDados.Tables["tbPoliticaSegurancaUser"];
            System.Data.DataColumn coluna = new System.Data.DataColumn("col_novo_codigo", typeof(string));
            dtPoliticaSegurancaUser.Columns.Add(coluna);

            System.Data.DataTable dtUsuarios = dsDados.Tables["tbUsuario"];
            System.Collections.Generic.HashSet<System.Data.DataRow> politicasRemapeadas = new System.Collections.Generic.HashSet<System.Data.DataRow>();
            foreach (System.Data.DataRow dr in dtPoliticaSegurancaUser.Rows)
            {
                // The original policy code is kept for comparison with the code assigned by the
                // import.
                int codigoAntigo = System.Convert.ToInt32(dr["PSU_CODIGO"]);

                politicaSegurancaUserNegocio.ImportaDataRow(dr);
                dr["col_novo_codigo"] = politicaSegurancaUserNegocio.Codigo;

                // Se o código mudou tem que atualizar as referências no restante dos DataTable
                if (codigoAntigo != System.Convert.ToInt32(dr["col_novo_codigo"]))
                {
                    // For example, if policy 1 becomes 3 and policy 3 becomes 4, a user that
                    // pointed to 1 is set to 3 and recorded. When policy 3 is processed, that user
                    // is already in the set and keeps 3.
                    foreach (System.Data.DataRow drUsuarios in dtUsuarios.Rows)
                    {
                        if (System.Convert.ToInt32(drUsuarios["PSU_CODIGO"]) == codigoAntigo && politicasRemapeadas.Add(drUsuarios))
                        {
                            drUsuarios["PSU_CODIGO"] = System.Convert.ToInt32(dr["col_novo_codigo"]);
                        }
                    }

                    // Ajusta DataTable da tabela tbNomeRestrito 
                    Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbNomeRestrito tabelaNomeRestrito = new Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbNomeRestrito();
                    // Restricted-name rows are rewritten the same way when that table exists,
                    // using the same set. They are distinct rows from the user rows, so they do
                    // not collide in it.
                    if (dsDados.Tables[tabelaNomeRestrito.Nome] != null)
                    {
                        System.Data.DataTable dtNomeRestrito = dsDados.Tables[tabelaNomeRestrito.Nome];
                        foreach (System.Data.DataRow drNomesRestritos in dtNomeRestrito.Rows)
                        {
                            if (System.Convert.ToInt32(drNomesRestritos["PSU_CODIGO"]) == codigoAntigo && politicasRemapeadas.Add(drNomesRestritos))
                            {
                                drNomesRestritos["PSU_CODIGO"] = System.Convert.ToInt32(dr["col_novo_codigo"]);
                            }
                        }
                    }
                }
            }

            Negocio.Persistencia.PerfilUsuarioNegocio perfilUsuarioNegocio =
                transactionFacade.
                Fabrica<Negocio.Persistencia.PerfilUsuarioNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            coluna = new System.Data.DataColumn("col_novo_codigo", typeof(string));
            dsDados.Tables["tbPerfilUsuario"].Columns.Add(coluna);

            System.Data.DataTable dtAcessosPerfil = dsDados.Tables["tbAcessosPerfil"];
            System.Data.DataTable dtPerfisDoUsuario = dsDados.Tables["tbPerfisDoUsuario"];
            System.Data.DataTable dtAcessosLojaPerfil = dsDados.Tables["tbAcessosLojaPerfil"];
            System.Collections.Generic.HashSet<System.Data.DataRow> perfisRemapeados = new System.Collections.Generic.HashSet<System.Data.DataRow>();
            foreach (System.Data.DataRow dr in dsDados.Tables["tbPerfilUsuario"].Rows)
            {

                // The old sequence is used both for the comparison after the import and, as text,
                // in the Select filters for related rows.
                int codigoAntigo = System.Convert.ToInt32(dr["PRF_SEQUENCIAL"]);
                string prfSeq = dr["PRF_SEQUENCIAL"].ToString();

                // Carrega os acessos ligados ao perfil
                System.Collections.Generic.List<Comuns.TOs.AcessosPerfilTO> listAcPerfilTO = new System.Collections.Generic.List<Comuns.TOs.AcessosPerfilTO>();
                // tbAcessosPerfil is read with no null check. The accesses found for the old
                // profile code are handed to the business object before ImportaDataRow.
                System.Data.DataRow[] drsAcessosPerfil = dtAcessosPerfil.Select("PRF_SEQUENCIAL = " + prfSeq);
                foreach (System.Data.DataRow drAcessoPerfil in drsAcessosPerfil)
                {
                    Comuns.TOs.AcessosPerfilTO tipoAcLiga = new Comuns.TOs.AcessosPerfilTO();
                    tipoAcLiga.SequenciaTipoAcesso = System.Convert.ToInt32(drAcessoPerfil["TAC_SEQUENCIAL"].ToString());
                    listAcPerfilTO.Add(tipoAcLiga);
                }

                // Carrega os Acesso do Perfil por Loja
                if (dtAcessosLojaPerfil != null)
                {
                    System.Collections.Generic.List<Comuns.TOs.AcessosPerfilLojaTO> listAcessoLojaTO = new System.Collections.Generic.List<Comuns.TOs.AcessosPerfilLojaTO>();
                    System.Data.DataRow[] drsAcessosLojaPerfil = dtAcessosLojaPerfil.Select("PRF_SEQUENCIAL = " + prfSeq);
                    foreach (System.Data.DataRow drAcessoLojaPerfil in drsAcessosLojaPerfil)
                    {
                        Comuns.TOs.AcessosPerfilLojaTO acPerfilLojaLigaTO = new Comuns.TOs.AcessosPerfilLojaTO();
                        acPerfilLojaLigaTO.Loja.Codigo = drAcessoLojaPerfil["LOJ_CODIGO"].ToString();
                        listAcessoLojaTO.Add(acPerfilLojaLigaTO);
                    }
                    perfilUsuarioNegocio.FListaAcessosPerfilLojaTO = listAcessoLojaTO;
                }

                perfilUsuarioNegocio.FListaAcessosPerfilTO = listAcPerfilTO;

                // Importa os dados, manda para o metodo a listaTO com os objetos de TipoAcessos
                perfilUsuarioNegocio.ImportaDataRow(dr);

                dr["col_novo_codigo"] = perfilUsuarioNegocio.Codigo;

                // Se o código mudou tem que atualizar as referências no restante dos DataTable
                if (codigoAntigo != System.Convert.ToInt32(dr["col_novo_codigo"]))
                {
                    // Links from users to this profile in tbPerfisDoUsuario are moved to the new
                    // profile code. Rows already moved are protected by perfisRemapeados.
                    foreach (System.Data.DataRow drPerfisDoUsuario in dtPerfisDoUsuario.Rows)
                    {
                        if (System.Convert.ToInt32(drPerfisDoUsuario["PRF_SEQUENCIAL"]) == codigoAntigo && perfisRemapeados.Add(drPerfisDoUsuario))
                        {
                            drPerfisDoUsuario["PRF_SEQUENCIAL"] = System.Convert.ToInt32(dr["col_novo_codigo"]);
                        }
                    }
                }
            }

            Negocio.Persistencia.UsuarioNegocio usuarioNegocio =
                transactionFacade.
                Fabrica<Negocio.Persistencia.UsuarioNegocio>(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());

            // The users phase adds its own result column to tbUsuario, whose PSU_CODIGO values
            // were already rewritten by the policy phase.
            coluna = new System.Data.DataColumn("col_novo_codigo", typeof(string));
            dtUsuarios.Columns.Add(coluna);
            System.Collections.Generic.HashSet<System.Data.DataRow> usuariosRemapeados = new System.Collections.Generic.HashSet<System.Data.DataRow>();

            foreach (System.Data.DataRow dr in dtUsuarios.Rows)
            {

                int codigoAntigo = System.Convert.ToInt32(dr["USR_SEQUENCIAL"]);

                // Carrega os Perfis do Usuário
                System.Collections.Generic.List<Comuns.TOs.PerfilUsuarioTO> listPerfilUsuarioTO = new System.Collections.Generic.List<Comuns.TOs.PerfilUsuarioTO>();
                // Links are selected by the user's old code. A link already listed in
                // usuariosRemapeados was moved to an earlier user's new code, so it belongs to
                // that user and is skipped. For example, user 2 becomes 5, and the link rewritten
                // to 5 is not given to the user whose old code is 5.
                System.Data.DataRow[] drsPerfisUsuario = dtPerfisDoUsuario.Select("USR_SEQUENCIAL = " + codigoAntigo.ToString());
                foreach (System.Data.DataRow drPerfilDoUsuario in drsPerfisUsuario)
                {
                    if (usuariosRemapeados.Contains(drPerfilDoUsuario))
                        continue;
                    Comuns.TOs.PerfilUsuarioTO perfilUsuarioTO = new Comuns.TOs.PerfilUsuarioTO();
                    perfilUsuarioTO.Codigo = drPerfilDoUsuario["PRF_SEQUENCIAL"].ToString();

                    #region Busca o código do perfil
                    // PRF_SEQUENCIAL already holds the profile code assigned in the profile phase.
                    // CodigoPerfil is taken from the object SelecionaPorCodigoPerfil returns for
                    // that code.
                    perfilUsuarioTO.CodigoPerfil = perfilUsuarioNegocio.SelecionaPorCodigoPerfil(System.Convert.ToInt32(perfilUsuarioTO.Codigo)).CodigoPerfil;
                    #endregion

                    listPerfilUsuarioTO.Add(perfilUsuarioTO);
                }

                usuarioNegocio.FListaPerfisUsuario = listPerfilUsuarioTO;

                // The user's profile list is set just before ImportaDataRow, so each user is
                // imported with only its own links.
                usuarioNegocio.ImportaDataRow(dr);
                dr["col_novo_codigo"] = usuarioNegocio.Codigo;

                // Se o código mudou tem que atualizar as referências no restante dos DataTable
                if (codigoAntigo != System.Convert.ToInt32(dr["col_novo_codigo"]))
                {
                    // This is the same table as dtPerfisDoUsuario, looked up again by name. The
                    // user links are rewritten to the new user code, and the set records each row
                    // it changes.
                    foreach (System.Data.DataRow drPerfisDoUsuario in dsDados.Tables["tbPerfisDoUsuario"].Rows)
                    {
                        if (System.Convert.ToInt32(drPerfisDoUsuario["USR_SEQUENCIAL"]) == codigoAntigo && usuariosRemapeados.Add(drPerfisDoUsuario))
                        {
                            drPerfisDoUsuario["USR_SEQUENCIAL"] = System.Convert.ToInt32(dr["col_novo_codigo"]);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
