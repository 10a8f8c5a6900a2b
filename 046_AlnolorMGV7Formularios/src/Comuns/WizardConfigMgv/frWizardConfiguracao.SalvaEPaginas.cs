/*
 * Exports the current configuration into a package and drives the page order of the configuration
 * wizard. Salva fills one DataSet with tables chosen by tipoWizard and by the export checkboxes.
 * It writes that DataSet with its schema into a scratch folder, zips the folder, and saves a
 * companion XML holding the user's observations. The loading handlers take a saved configuration
 * from a file or from ListaDatasets, record it in arqCfgCarregado and show its observations.
 * wizardControl1_NextButtonClick cancels the control's own advance and picks the next page through
 * MudaPage, using the Configurado flags, ckAssistenteAvancado and tipoWizard; btnAnterior_Click
 * returns to the step stored in the current step's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : frBase
    {
        #region criogeniadestroyer


        #region Principal
        /// <summary>
        /// Returns false with no file work when the connection check fails; otherwise true only if
        /// every export, copy and zip step finishes. A name with no backslash goes into the
        /// pre-configuration folder; a full path is split into folder and file name. The name is
        /// cut at its first dot, so "C:\cfg\loja1.v2.zip" becomes folder "C:\cfg" plus "loja1", and
        /// the outputs are loja1.ZIP and loja1.XML.
        /// </summary>
        private bool Salva(string nomeArquivo, string observacoes)
        {
            if (!ValidaConexao())
            {
                ErroConexao();
                return false;
            }

            try
            {
                string tempDir = Funcoes.GetPreConfigTempPath();
                string path;
                if (nomeArquivo.IndexOf(@"\") == -1)
                    path = Funcoes.GetPreConfigPath();
                else
                {
                    path = Metodos.IncluiBarra(Path.GetDirectoryName(nomeArquivo));
                    nomeArquivo = Path.GetFileName(nomeArquivo);
                }
                if (nomeArquivo.IndexOf(".") != -1)
                    nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.IndexOf("."));

                DataSet ds = new DataSet("DadosExportados");

                // Deleting and recreating the scratch folder keeps files from an earlier or failed
                // export out of the zip, because the whole folder is compressed below.
                if (Directory.Exists(tempDir)) Directory.Delete(tempDir, true);
                if (!Directory.Exists(tempDir)) Directory.CreateDirectory(tempDir);

                // Every type except TDI exports the store configuration, departments and scale
                // parameters. Scales, scheduling, promotional messages and keyboards are added
                // only when their checkboxes are ticked.
                if (tipoWizard != TipoAppEnum.TDI)
                {
                    MetodosBD.ExportaNegocio<CfgPainelControleNegocio>("tbCfgPainelControle", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<ConfiguracaoAplicacaoNegocio>("tbConfiguracao", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgCentralizacao", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgManutencaoArquivo", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgEscolhaManualCargaAutomatica", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgOpcoesCadastro", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgOpcoesIgnorarArqTexto", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<HorariosCargaRemotaNegocio>("tbHorariosCargaRemota", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<DepartamentoNegocio>("tbDepartamento", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz()); 

                    MetodosBD.ExportaNegocio<ParametroBalancaNegocio>("tbParametrosBalanca", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    if (ckExportaBalanca.Checked)
                    {
                        // Scale data is exported by the business object itself, so the DataSet is
                        // passed in and filled in place.
                        using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            balancaNegocio.ExportaDadosWizard(ds, InformacoesMGV.CodigoLojaOuMatriz());
                        }
                        MetodosBD.ExportaNegocio<DeptosBalancaNegocio>("tbDeptosBalanca", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    }
                    if (ckExportaAgendamento.Checked)
                    {
                        MetodosBD.ExportaNegocio<AgendamentoNegocio>("tbagendamento", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        // Each communication object adds its own scheduling configuration to the
                        // same DataSet; it is disposed right after.
                        using (ConfiguracaoComunicacaoNegocio configComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            configComunicacaoNegocio.ExportaCfgAgendamento(ds);
                        }
                        using (OpcoesComunicacaoNegocio opcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            opcoesComunicacaoNegocio.ExportaCfgAgendamento(ds);
                        }
                        using (ConfComunicacaoDeptoNegocio configComunicacaoDeptoNegocio = new ConfComunicacaoDeptoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            configComunicacaoDeptoNegocio.ExportaCfgAgendamento(ds);
                        }
                        using (ConfComunicacaoBalancaNegocio configComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            configComunicacaoBalancaNegocio.ExportaCfgAgendamento(ds);
                        }
                    }
                    if (ckExportaMsgPromo.Checked)
                    {
                        MetodosBD.ExportaNegocio<MensagemPublicitariaNegocio>("tbMensagem", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        MetodosBD.ExportaNegocio<MensagemLinhaNegocio>("tbLinhasMensagem", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    }
                    if (ckExportaTeclado.Checked)
                    {
                        MetodosBD.ExportaNegocio<TecladoNegocio>("tbTeclado", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        MetodosBD.ExportaNegocio<InfLayerTecladoNegocio>("tbInfLayerTeclado", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                        MetodosBD.ExportaNegocio<TeclaTecladoNegocio>("tbTeclasTeclado", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());                        
                    }
                }
                // Every type except TLM exports security policy, profiles, users, system features,
                // monitor, backup and restricted names.
                if (tipoWizard != TipoAppEnum.TLM)
                {
                    MetodosBD.ExportaNegocio<PoliticaSegurancaNegocio>("tbPoliticaSeguranca", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PoliticaSegurancaUserNegocio>("tbPoliticaSegurancaUser", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<PerfilUsuarioNegocio>("tbPerfilUsuario", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<AcessosPerfilNegocio>("tbAcessosPerfil", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<UsuarioNegocio>("tbUsuario", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PerfisDoUsuarioNegocio>("tbPerfisDoUsuario", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<FuncionalidadesSistemaNegocio>("tbFuncionalidadesMGV", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<ConfiguracaoMonitorNegocio>("tbCfgMonitor", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<CfgBackupNegocio>("tbCfgBackup", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<NomeRestritoNegocio>("tbNomeRestrito", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                    // AtualizaDTFuncionalidades works on the table exported just above, so the
                    // tbFuncionalidadesMGV export must come before it.
                    DataTable dtFuncionalidades = ds.Tables["tbFuncionalidadesMGV"];
                    AtualizaDTFuncionalidades(dtFuncionalidades);
                }
                // Only TDI exports store access per profile.
                if (tipoWizard == TipoAppEnum.TDI)
                    MetodosBD.ExportaNegocio<AcessosPerfilLojaNegocio>("tbAcessosLojaPerfil", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());

                // tbConfiguracao is present here because it was exported under the same non-TDI
                // condition above. Only its first row is read.
                if (tipoWizard != TipoAppEnum.TDI)
                {
                    ExportaEtiquetas(ds);
                    DataTable dtConf = ds.Tables["tbConfiguracao"];
                    string daBagarai = dtConf.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString().Trim();
                    // The background image and the customer logo are copied into the scratch
                    // folder so they travel inside the zip. A path that no longer exists makes
                    // File.Copy throw, and the catch then returns false.
                    if (daBagarai.Length > 0)
                        File.Copy(daBagarai, tempDir + @"\" + Path.GetFileName(daBagarai));
                    daBagarai = dtConf.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString().Trim();
                    if (daBagarai.Length > 0)
                        File.Copy(daBagarai, tempDir + @"\" + Path.GetFileName(daBagarai));
                }
                // The schema is written with the data, so table and column types can be read back
                // when the package is loaded.
                ds.WriteXml(tempDir + "DADOSCFG.XML", XmlWriteMode.WriteSchema);
                // Any older package with the same name is removed before zipping.
                if (File.Exists(path + nomeArquivo + ".ZIP")) File.Delete(path + nomeArquivo + ".ZIP");
                ZipUtil.ZipFiles(tempDir, path + nomeArquivo + ".ZIP", "ZIP_PASSWORD_PLACEHOLDER", true, CompactacaoEnum.Normal, false,false);
                // The observations go to a separate XML beside the zip, under the same base name.
                PreConfig.SalvaArquivoCfg(observacoes, path + nomeArquivo + ".XML", tipoWizard);

                // On success the scratch folder is removed. After a failure it stays, and the next
                // call clears it at the start.
                if (Directory.Exists(tempDir)) Directory.Delete(tempDir, true);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged with the current user code and then passed to
                // TrataException for display.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
                return false;
            }

        }

        /// <summary>
        /// Exports only the labels linked to the current store or head office, their field
        /// settings, and a table listing each linked label's number. With no linked labels it adds
        /// nothing to the DataSet.
        /// </summary>
        private static void ExportaEtiquetas(DataSet dsFinal)
        {
            string lstEtqs = string.Empty;

            IList<EtiquetaLojaTO> lst = new EtiquetaLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz()).SelecionaEtiquetaLojaPorLoja();

            // Builds a comma list of codes: for codes 3 and 7 the loop gives ",3,7", and the
            // leading comma is removed to give "3,7".
            foreach (EtiquetaLojaTO etiquetaLojaTo in lst)
                lstEtqs += "," + etiquetaLojaTo.CodigoEtiqueta;

            if (lstEtqs.Length > 0 && lstEtqs[0] == ',')
                lstEtqs = lstEtqs.Remove(0, 1);

            if (lstEtqs.Trim().Length > 0)
            {
                string filtro = string.Empty;
                // The codes go straight into an IN filter, such as "ETQ_CODIGO IN (3,7)".
                filtro = "ETQ_CODIGO IN (" + lstEtqs + ")";

                MetodosBD.ExportaNegocio<EtiquetaNegocio>("tbEtiqueta", dsFinal, filtro, InformacoesMGV.CodigoLojaOuMatriz());

                // The list is rebuilt from the rows actually exported, so tbConfCampo gets fields
                // only for labels present in tbEtiqueta.
                lstEtqs = string.Empty;
                foreach (DataRow dr in dsFinal.Tables["tbEtiqueta"].Rows)
                    lstEtqs += "," + dr["ETQ_CODIGO"];
                lstEtqs = lstEtqs.Remove(0, 1);

                filtro = "ETQ_CODIGO IN (" + lstEtqs + ")";
                MetodosBD.ExportaNegocio<ConfCampoEtiquetaNegocio>("tbConfCampo", dsFinal, filtro, InformacoesMGV.CodigoLojaOuMatriz());

                // Holds one ETQ_NUMERO row per label linked to the store, in the order returned by
                // SelecionaEtiquetaLojaPorLoja, with each number looked up by code.
                DataTable dtNumeros = new DataTable(C_NOME_TABELA_ETIQUETAS_LOJA);
                DataColumn dcNumero = new DataColumn("ETQ_NUMERO", typeof(int));
                dtNumeros.Columns.Add(dcNumero);
                using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    foreach (EtiquetaLojaTO etq in lst)
                    {
                        DataRow newRow = dtNumeros.NewRow();
                        newRow["ETQ_NUMERO"] = etiquetaNegocio.SelecionaPorCodigo(etq.CodigoEtiqueta, false).Numero;
                        dtNumeros.Rows.Add(newRow);
                    }
                    // Tables.Add creates an empty table with that name, and Merge then copies the
                    // column and the rows into it.
                    dsFinal.Tables.Add(C_NOME_TABELA_ETIQUETAS_LOJA).Merge(dtNumeros);
                }
            }
        }

        #endregion



        #region progress
        private void btnConfigExistente_Click(object sender, EventArgs e)
        {
            // Opens the page for choosing an existing configuration.
            MudaPage(pagCarregarArq, true);
        }

        /// <summary>
        /// Choosing a registered pre-configuration turns off the file panel and clears the name of
        /// any file shown.
        /// </summary>
        private void rbPreConfCadastrada_CheckedChanged(object sender, EventArgs e)
        {
            Metodos.HabilitaDesabilitaContainer(pnlCarregarDoArq, false);
            Metodos.HabilitaDesabilitaContainer(pnlPreConfigCad, true);
            lblArquivoCarregado.Text = string.Empty;
        }

        private void rbCarregarDoArq_CheckedChanged(object sender, EventArgs e)
        {
            Metodos.HabilitaDesabilitaContainer(pnlCarregarDoArq, true);
            Metodos.HabilitaDesabilitaContainer(pnlPreConfigCad, false);
            // Setting the index to -1 clears the registered choice. When the index changes,
            // cbPreconfig_SelectedIndexChanged runs and empties the observations.
            cbPreconfig.SelectedIndex = -1;
        }

        /// <summary>
        /// Loads the chosen file through PreConfig. The label shows the file name even when loading
        /// fails. arqCfgCarregado changes only when a DataSet comes back, so a failed load keeps
        /// the earlier value.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = PreConfig.CarregaArquivoConfiguracao(openFileDialog1.FileName, tipoWizard);
                lblArquivoCarregado.Text = openFileDialog1.FileName;
                if (ds != null)
                {
                    arqCfgCarregado = openFileDialog1.FileName;
                    PreencheObs(ds, Path.GetFileName(openFileDialog1.FileName));
                }
                else
                {
                    string msg = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(C_MensagemArqInvalido), openFileDialog1.FileName);
                    Mensagem.Exclamacao(this, msg);
                }
            }
        }

        /// <summary>
        /// Shows the observations from the first ARQUIVOCFG row, or nothing when that table has no
        /// rows. Any exception while reading, such as a missing table or column, clears
        /// arqCfgCarregado, so the load page will not advance.
        /// </summary>
        private void PreencheObs(DataSet dataset, string arquivo)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                lblObsCfg.Text = string.Empty;
                DataTable dt = dataset.Tables["ARQUIVOCFG"];
                if (dt.Rows.Count > 0)
                {
                    string texto = dt.Rows[0]["ARQCFG_OBSERVACOES"].ToString();
                    lblObsCfg.Text = texto;
                }
            }
            catch
            {
                arqCfgCarregado = string.Empty;
                string msg = string.Format(traducao.TraduzTag(C_MensagemArqInvalido), arquivo);
                Mensagem.Exclamacao(this, msg);
            }
        }

        /// <summary>
        /// Skipped while inicializando is set or nothing is selected. The item's Codigo is both the
        /// key into ListaDatasets and the file name under the pre-configuration folder.
        /// </summary>
        private void cbPreconfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblObsCfg.Text = string.Empty;
            if (!inicializando && cbPreconfig.SelectedIndex != -1)
            {
                GenericTO gen = cbPreconfig.Items[cbPreconfig.SelectedIndex] as GenericTO;
                DataSet ds = ListaDatasets[gen.Codigo];
                arqCfgCarregado = Funcoes.GetPreConfigPath() + gen.Codigo;
                PreencheObs(ds, gen.Codigo);
            }
        }
        #endregion

        #region Wizard
        private void wizardControl1_CancelButtonClick(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(this, C_MensagemTerminar) == DialogResult.Yes)
            {
                // PodeFecharTela is set before Close so the close goes ahead after the user
                // confirms.
                PodeFecharTela = true;
                Close();
            }
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            // The previous page is not kept in a history: it is read from the Tag of the current
            // step.
            WizardStep wizStep = wizardControl1.WizardSteps[wizardControl1.CurrentStepIndex];
            wizStep = wizStep.Tag as WizardStep;
            MudaPage(wizStep, false);
        }

        private void wizardControl1_NextButtonClick(object sender, GenericCancelEventArgs<WizardControl> e)
        {
            // Cancelling stops the control from moving on by itself. Each branch below picks the
            // next page, and a branch that returns early leaves the user on the current page.
            e.Cancel = true;

            int indice = wizardControl1.CurrentStepIndex;

            if (indice == StepIndex(pagBemVindo.Name))
                MudaPage(pagCfgNova_ou_Existente, true);
            else if (indice == StepIndex(pagCarregarArq.Name))
            {
                // A configuration file or pre-configuration must have been chosen before the
                // loading step.
                if (arqCfgCarregado == null || arqCfgCarregado.Trim().Length == 0)
                {
                    Mensagem.Alerta(this, Msg_erro_seleciona_cfg);
                    return;
                }
                else
                    MudaPage(pagCfgCarregamento, true);
            }
            else if (indice == StepIndex(pagConfigHardware.Name))
                ProcessaPageConfigHardware();
            //pagPolSeg
            else if (indice == StepIndex(pagPolSeg.Name))
                ProcessaPagePolSeg();
            else if (indice == StepIndex(pagPolSegUser.Name))
            {
                if (!ucBtnPolSegUser.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                    return;
                }
                MudaPage(pagPerfilUser, true);
            }
            else if (indice == StepIndex(pagPerfilUser.Name))
            {
                if (!ucBtnPerfil.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                    return;
                }
                MudaPage(pagUsuarios, true);
            }
            else if (indice == StepIndex(pagUsuarios.Name))
                ProcessaPageUsuarios();
            else if (indice == StepIndex(pagSenhaAdministrador.Name))
            {
                // Leaves the page only when the new administrator password is saved. The routing
                // after that is the same as in ProcessaPageUsuarios.
                bool das = SalvaAlteracaoSenhaADMING();
                if (das)
                {
                    if (ckAssistenteAvancado.Checked)
                        MudaPage(pagFuncionalidades, true);
                    else if (tipoWizard == TipoAppEnum.TDI)
                        MudaPage(pagSavarEAplicar, true);
                    else
                        MudaPage(pagEtiquetas, true);

                }
            }

            //pagFuncionalidades
            else if (indice == StepIndex(pagFuncionalidades.Name))
                ProcessaPageFuncionalidades();
            //pagCadastros
            else if (indice == StepIndex(pagCadastros.Name))
            {
                // TDI skips the configuration page and goes to the monitor page.
                if (tipoWizard == TipoAppEnum.TDI)
                    MudaPage(pagMonitor, true);
                else
                    MudaPage(pagConfiguracao, true);
            }
            else if (indice == StepIndex(pagConfiguracao.Name))
            {
                if (!ucBtnConfiguracoes.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                    return;
                }
                MudaPage(pagEtiquetas, true);
            }
            //pagEtiquetas
            else if (indice == StepIndex(pagEtiquetas.Name))
                ProcessaPageEtiqueta();
            else if (indice == StepIndex(pagDepartamento.Name))
                ProcessaPageDepto();
            //pagBalanca
            else if (indice == StepIndex(pagBalanca.Name))
                ProcessaPageBalanca();
            else if (indice == StepIndex(pagAgendamento.Name))
                ProcessaPageAgendamento();

            else if (indice == StepIndex(pagMonitor.Name))
            {
                if (!ucBotaoMonitor.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                    return;
                }
                // When the database already sets where files are kept, the backup page is skipped.
                if (ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
                    MudaPage(pagOpcoesRegionais, true);
                else
                    MudaPage(pagBackup, true);
            }

            else if (indice == StepIndex(pagBackup.Name))
            {
                // This check uses the monitor button's Configurado flag on the backup page.
                if (!ucBotaoMonitor.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                    return;
                }
                MudaPage(pagOpcoesRegionais, true);
            }

            else if (indice == StepIndex(pagOpcoesRegionais.Name))
            {
                if (!ucBtnOpcoesRegionais.Configurado)
                {
                    Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
                    return;
                }
                MudaPage(pagSavarEAplicar, true);
            }
            //pagSavarEAplicar
            else if (indice == StepIndex(pagSavarEAplicar.Name))
            {
            }
            else if (indice == StepIndex(pagDadosSalvarCfg.Name))
                ProcessaPageSalvarDados();
        }

        private void ProcessaPageFuncionalidades()
        {
            // Reads the feature list from the checklist's data source; the check below decides
            // from that list whether promotional messages are active.
            System.Collections.Generic.List<FuncionalidadesMGVTO> lstFunc = cklFuncionalidades.DataSource as System.Collections.Generic.List<FuncionalidadesMGVTO>;

            // With promotional messages active the user sees the registrations page; otherwise
            // routing is the same as from that page.
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.MSG_PROMOCIONAIS, lstFunc))
                MudaPage(pagCadastros, true);
            else
            {
                if (tipoWizard == TipoAppEnum.TDI)
                    MudaPage(pagMonitor, true);
                else
                    MudaPage(pagConfiguracao, true);
            }
        }
        
        /// <summary>
        /// After users are set up, a weak administrator password sends the user to the password
        /// page first. Otherwise the advanced option picks features, TDI goes straight to save, and
        /// the rest go to labels.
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
                    if (ckAssistenteAvancado.Checked)
                        MudaPage(pagFuncionalidades, true);
                    else if (tipoWizard == TipoAppEnum.TDI)
                        MudaPage(pagSavarEAplicar, true);
                    else
                        MudaPage(pagEtiquetas, true);
                }
            }
        }

        /// <summary>
        /// Reads the security policy saved in the database rather than the page controls. When
        /// access control is on, the per-user policy and profile pages come next.
        /// </summary>
        private void ProcessaPagePolSeg()
        {
            if (!ucPolSeg.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                PoliticaSegurancaNegocio ps = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                ps.CarregaPoliticaSegurancaAtual();
                if (ps.FPoliticaSegurancaTO.UtilizaControleAcesso)
                    MudaPage(pagPolSegUser, true);
                else if (ckAssistenteAvancado.Checked)
                    MudaPage(pagFuncionalidades, true);
                else if (tipoWizard == TipoAppEnum.TDI)
                    MudaPage(pagSavarEAplicar, true);
                else
                    MudaPage(pagEtiquetas, true);
            }
        }

        private void ProcessaPageDepto()
        {
            if (!ucBotaoDepto.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                MudaPage(pagBalanca, true);
            }
        }

        /// <summary>
        /// The scheduling page appears only in the advanced wizard; otherwise the user goes
        /// straight to saving.
        /// </summary>
        private void ProcessaPageBalanca()
        {
            if (!ucBotaoBalanca.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else if (ckAssistenteAvancado.Checked)
            {
                MudaPage(pagAgendamento, true);
            }
            else
            {
                MudaPage(pagSavarEAplicar, true);
            }
        }

        /// <summary>
        /// This check uses the scale button's Configurado flag. TLM always goes to saving next;
        /// other types go to the monitor page only in the advanced wizard.
        /// </summary>
        private void ProcessaPageAgendamento()
        {
            if (!ucBotaoBalanca.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                if (tipoWizard == TipoAppEnum.TLM)
                    MudaPage(pagSavarEAplicar, true);
                else if (ckAssistenteAvancado.Checked)
                {
                    MudaPage(pagMonitor, true);
                }
                else
                {
                    MudaPage(pagSavarEAplicar, true);
                }
            }
        }

        /// <summary>
        /// After labels come departments, then scales, in a fixed order.
        /// </summary>
        private void ProcessaPageEtiqueta()
        {
            if (!ucBotaoEtiqueta.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                MudaPage(pagDepartamento, true);
            }
        }

        #endregion
    }
        #endregion
}
