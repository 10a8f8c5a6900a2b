/*
 * Handles the last pages of the configuration wizard: saving the configuration file, applying the
 * chosen functionalities to the database, and moving between wizard steps. The save page validates
 * the name and folder, then runs AplicaAposFimWizard before Salva, so the database is changed
 * before the file is written, and a failed apply means no file is written. MudaPage is the one
 * place that selects a step and sets the Back, Next and Cancel buttons, and every navigation in
 * this file goes through it. The shared flag modificandoCfg changes several behaviours: it skips
 * the overwrite prompt, locks the file name and folder, and disables Back on the hardware page.
 * Each configure button first passes ValidaConexao, then opens a modal form and marks itself
 * configured from what that form left behind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.Sincronizacao;
using Alnolor.MGV6.WebService.Negocio;
using Alnolor.Componentes;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Formularios.Comuns.Transceptores;
using Alnolor.MGV6.Formularios.Cadastros;
using Alnolor.MGV6.Negocio.HardkeyValidacao;
using Alnolor.MGV6.Negocio.MGVRecOuEmit;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.WebService.Base;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : Alnolor.MGV6.Formularios.Base.frBase
    {
        #region Inicializacao

        #region Salvar
        /// <summary>
        /// Runs on the save-data page. The checks run in order: the name passes
        /// Funcoes.ValidaNomeArquivo, it contains no dot, and a folder was chosen. The first
        /// failure shows its alert and returns without navigating.
        /// </summary>
        void ProcessaPageSalvarDados()
        {
            if (!Funcoes.ValidaNomeArquivo(txtDescricaoCfg.Text))
            {
                Mensagem.Alerta(this, Convert.ToInt32(TagsAlnolor.Tag_110521));
                return;
            }
            if (txtDescricaoCfg.Text.IndexOf(".") != -1)
            {
                Mensagem.Alerta(this, Msg_Nao_Digite_Ponto);
                return;
            }

            if(lblPastaCfg.Text.Trim().Length == 0)
            {
                Mensagem.Alerta(this, Msg_Pasta_Salvar);
                btnPesqPastaCfg.Focus();
                return;
            }

            string caminho = lblPastaCfg.Text.Trim().IncluiBarra();
            string nomeArq = txtDescricaoCfg.Text.Trim();
            // For a name 'Loja1' this gives 'Loja1.XML'; the comparison uses ToUpper, so an
            // existing '.xml' ending is not doubled.
            if (! nomeArq.ToUpper().EndsWith(".XML")) nomeArq += ".XML"; 
           
            string completo = Metodos.CompositeFullPath(caminho, nomeArq);
            if (File.Exists(completo))
            {
                // When modifying, the folder and name are locked to the loaded file, so
                // overwriting it is expected and no confirmation is asked.
                if (!modificandoCfg)
                {
                    if (Mensagem.Confirmacao(this, Msg_Arquivo_Sera_Sobrescrito) == DialogResult.No)
                        return;
                }
            }

            
            {
                // The database is updated first; if that fails, AplicaAposFimWizard has already
                // reported the error and Salva is not called. On success it has already moved to
                // pagFim, so a failed Salva moves back to this page before showing the error.
                if(AplicaAposFimWizard())
                {
                    if (Salva(completo, txtDetalhesCfg.Text.Trim()))
                    {
                        MudaPage(pagFim, false);
                    }
                    else
                    { 
                        MudaPage(pagDadosSalvarCfg, false);
                        Mensagem.Erro(this, Msg_erro_ao_salvar);
                    }
                }
            } 
        }
        #endregion
        #region Altera senha do ADMING

        /// <summary>
        /// Changes the ADMING password through SenhaNegocio, taking the stored password as the
        /// current one so the user does not have to type it. Returns true only when Salva succeeds.
        /// Any exception is swallowed, and if the business object left a registration message, that
        /// message is shown both on the error provider and as a message box.
        /// </summary>
        bool SalvaAlteracaoSenhaADMING()
        {
            SenhaNegocio senhaNegocio = new SenhaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            bool salvou = false;
            try
            {
                senhaNegocio.Login = "ADMING";
                using (UsuarioNegocio nUsuario = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    senhaNegocio.SenhaAtual = nUsuario.ConsultaUsuarioPorLogin("ADMING").Senha;
                }
                senhaNegocio.NovaSenha = txtNovaSenha.Text.Trim();
                senhaNegocio.ConfirmacaoNovaSenha = txtConfirmacaoNovaSenha.Text.Trim();

                salvou = senhaNegocio.Salva();
            }
            catch
            {
                if (!salvou)
                {
                    if (senhaNegocio.MensagemErroCadastro != null)
                    {
                        MontaErroProvider(senhaNegocio.MensagemErroCadastro);
                        this.MostraMensagem(senhaNegocio.MensagemErroCadastro);
                    }
                }
            }
            return salvou;
        }

        /// <summary>
        /// True only when the current security policy uses access control, a user with login ADMING
        /// exists, and that user's password equals 'ADMING' ignoring case; ToUpper makes 'adming' a
        /// match too. With access control off it returns false without querying users.
        /// </summary>
        bool SenhaAdministradorFraca()
        {
            bool senhaFraca = false;
            PoliticaSegurancaNegocio polSeguranca = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            polSeguranca.CarregaPoliticaSegurancaAtual();
            if (polSeguranca.FPoliticaSegurancaTO.UtilizaControleAcesso)
            {
                using (UsuarioNegocio usuario = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    if (usuario.Localiza("USR_LOGIN", "ADMING", null))
                    {
                        if (usuario.FUsuarioTO.Senha.ToUpper() == "ADMING")
                            senhaFraca = true;
                    }
                }
            }
            return senhaFraca;
        }

        #endregion

        /// <summary>
        /// Selects a wizard step by name and sets the navigation buttons for it. With
        /// guardaAnterior, the step being left is stored in the target page's Tag. Cancel is
        /// disabled only on pagFim, and this method never enables it again.
        /// </summary>
        public void MudaPage(WizardStep pagina, bool guardaAnterior)
        {
                if (guardaAnterior)
                    pagina.Tag = wizardControl1.WizardSteps[wizardControl1.CurrentStepIndex];

                wizardControl1.CurrentStepIndex = StepIndex(pagina.Name);
                // Back and Next are reset on every call so that buttons disabled on one page do
                // not stay disabled on the next. Each branch below then turns off what its page
                // does not allow.
                wizardControl1.BackButtonEnabled = true;
                wizardControl1.NextButtonEnabled = true;

                if (pagina.Name.Equals(pagBemVindo.Name))
                {
                    wizardControl1.BackButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pagCfgNova_ou_Existente.Name))
                {
                    wizardControl1.NextButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pagCarregarArq.Name))
                {
                    // pagina com comportamento default
                }
                else if (pagina.Name.Equals(pagCfgCarregamento.Name))
                {
                    wizardControl1.NextButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pag_Modificar_ou_sair.Name))
                {
                    wizardControl1.BackButtonEnabled = false;
                    wizardControl1.NextButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pagConfigHardware.Name))
                {
                    if (modificandoCfg)
                        wizardControl1.BackButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pagPolSeg.Name))
                {
                }
                else if (pagina.Name.Equals(pagPolSegUser.Name))
                {
                }
                else if (pagina.Name.Equals(pagPerfilUser.Name))
                {
                }
                else if (pagina.Name.Equals(pagUsuarios.Name))
                {
                }
                else if (pagina.Name.Equals(pagFuncionalidades.Name))
                {
                }
                else if (pagina.Name.Equals(pagConfiguracao.Name))
                {
                }
                else if (pagina.Name.Equals(pagEtiquetas.Name))
                {
                }
                else if (pagina.Name.Equals(pagDadosSalvarCfg.Name))
                {
                }
                else if (pagina.Name.Equals(pagSavarEAplicar.Name))
                {
                    wizardControl1.NextButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pagLogExecucao.Name))
                {
                    wizardControl1.NextButtonEnabled = false;
                }
                else if (pagina.Name.Equals(pagFim.Name))
                {
                    wizardControl1.BackButtonEnabled = false;
                    wizardControl1.CancelButtonEnabled = false;
                }
        }

        /// <summary>
        /// Fills the two checklists: form-type functionalities go into cklFuncionalidades and
        /// registration-type ones into cklCadastros. Each item is checked according to its Ativa
        /// flag. Only the form list is filtered by hardkey.
        /// </summary>
        private void PreencheFuncionalidades()
        {
            FuncionalidadesSistemaNegocio nFunc = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            List<FuncionalidadesMGVTO> lFunc = nFunc.ListaTraduzida(Alnolor.MGV6.Comuns.Enums.TipoFuncionalidadeEnum.Formulario);

            // If either hardkey is absent, entries whose enum value carries the hardkey attribute
            // are hidden. They are collected first and removed afterwards, because removing from
            // lFunc inside the foreach would invalidate the enumerator. Codigo goes through
            // Convert.ToInt16 before the enum cast, so it must be a numeric string.
            if (!(Funcoes.ExisteHardkeyED()) || !(Funcoes.ExisteHardkeyUpdate()))
            {
                List<FuncionalidadesMGVTO> listaParaRemover = new List<FuncionalidadesMGVTO>();

                foreach (FuncionalidadesMGVTO funcionalidade in lFunc)
                {
                    FuncionalidadesSistemaEnum funcEnum = (FuncionalidadesSistemaEnum)Convert.ToInt16(funcionalidade.Codigo);
                    if (LeitorAtributoMGV.PossuiAtributoTipoHardkey(funcEnum))
                        listaParaRemover.Add(funcionalidade);
                }

                lFunc.RemoveAll(element => listaParaRemover.Contains(element));
            }
            // DataSource is cleared before Items.Clear because WinForms does not allow the Items
            // of a data-bound list box to be modified.
            cklFuncionalidades.DataSource = null;
            cklFuncionalidades.Items.Clear();
            cklFuncionalidades.DataSource = lFunc;
            cklFuncionalidades.DisplayMember = "DescricaoTO";
            cklFuncionalidades.ValueMember = "Codigo";
            // SetItemChecked raises ItemCheck. cklFuncionalidades_ItemCheck ignores it while
            // inicializando is set; otherwise it writes the same Ativa value back.
            for (int i = 0; i < cklFuncionalidades.Items.Count; i++)
            {
                FuncionalidadesMGVTO ff = cklFuncionalidades.Items[i] as FuncionalidadesMGVTO;
                cklFuncionalidades.SetItemChecked(i, ff.Ativa);
            }

            FuncionalidadesSistemaNegocio nFunc2 = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            List<FuncionalidadesMGVTO> lFunc2 = nFunc.ListaTraduzida(Alnolor.MGV6.Comuns.Enums.TipoFuncionalidadeEnum.Cadastro);
            cklCadastros.DataSource = null;
            cklCadastros.Items.Clear();
            cklCadastros.DataSource = lFunc2;
            cklCadastros.DisplayMember = "DescricaoTO";
            cklCadastros.ValueMember = "Codigo";
            for (int i = 0; i < cklCadastros.Items.Count; i++)
            {
                FuncionalidadesMGVTO ff = cklCadastros.Items[i] as FuncionalidadesMGVTO;
                cklCadastros.SetItemChecked(i, ff.Ativa);
            }
        }
        /// <summary>
        /// Marks the button as configured whatever the user did in the pre-configuration form,
        /// unlike the other buttons, which look at stored data.
        /// </summary>
        private void ucBotaoWizard1_onButtonClick_1(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (Formularios.Comuns.PreConfiguracao.frPreConfiguracao f = new Alnolor.MGV6.Formularios.Comuns.PreConfiguracao.frPreConfiguracao())
            {
                f.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }
        /// <summary>
        /// Starts a new configuration by clearing modificandoCfg. MgvPremiumU begins at the
        /// security policy page, and other types go straight to hardware configuration; the current
        /// page is kept in the target's Tag.
        /// </summary>
        private void btnNovaConfiguracao_Click(object sender, EventArgs e)
        {
            modificandoCfg = false;
            if (tipoWizard == TipoAppEnum.MgvPremiumU)
                MudaPage(pagPolSeg, true);
            else
                MudaPage(pagConfigHardware, true);
        }
        /// <summary>
        /// The mark follows ConfiguradoParaWizard after the dialog closes, so closing without a
        /// usable setup clears a mark set earlier.
        /// </summary>
        private void ucBtnTransceptores_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (frTransceptores f = new frTransceptores())
            {
                f.ShowDialog();
                if (f.FtransceptoresNegocio.ConfiguradoParaWizard())
                    (sender as ucBotaoWizard).Configurado = true;
                else (sender as ucBotaoWizard).Configurado = false;
            }
        }
        /// <summary>
        /// The same pattern serves policies, user policies, profiles, users and application
        /// settings: the button counts as configured when the form's business object has at least
        /// one record, whether or not anything was saved in this session.
        /// </summary>
        private void ucPolSeg_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (Politicas.frPoliticas f = new Politicas.frPoliticas())
            {
                f.ShowDialog();
                if (f.FPoliticaSegurancaNegocio.QuantidadeRegistros() != 0)
                    (sender as ucBotaoWizard).Configurado = true;
                else (sender as ucBotaoWizard).Configurado = false;
            }
        }
        private void ucBtnPolSegUser_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (Politicas.frPoliticasUser f = new Politicas.frPoliticasUser())
            {
                f.ShowDialog();
                if (f.FPoliticaSegurancaUserNegocio.QuantidadeRegistros() != 0)
                    (sender as ucBotaoWizard).Configurado = true;
                else (sender as ucBotaoWizard).Configurado = false;
            }
        }
        private void ucBtnPerfil_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (Usuario.frCadPerfilUsuario f = new Usuario.frCadPerfilUsuario())
            {
                f.ShowDialog();
                if (f.FPerfilUsuarioNegocio.QuantidadeRegistros() != 0)
                    (sender as ucBotaoWizard).Configurado = true;
                else (sender as ucBotaoWizard).Configurado = false;
            }
        }
        private void ucBtnUsuarios_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (Usuario.frUsuario f = new Alnolor.MGV6.Formularios.Comuns.Usuario.frUsuario())
            {
                f.ShowDialog();
                if (f.FUsuarioNegocio.QuantidadeRegistros() != 0)
                    (sender as ucBotaoWizard).Configurado = true;
                else (sender as ucBotaoWizard).Configurado = false;
            }
        }

        /// <summary>
        /// Keeps the bound FuncionalidadesMGVTO in step with its check box. e.NewValue is used
        /// because the item's checked state is not yet updated when ItemCheck fires. The list is
        /// read from sender, so any CheckedListBox bound to FuncionalidadesMGVTO can use this
        /// handler.
        /// </summary>
        private void cklFuncionalidades_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if(!inicializando)
            {
                FuncionalidadesMGVTO fto = (sender as CheckedListBox).Items[e.Index] as FuncionalidadesMGVTO;
                fto.Ativa = e.NewValue == CheckState.Checked;
            }
        }
        private void ucBtnConfiguracoes_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;

            using (Formularios.Comuns.Configuracao.frCadConfigurarAplicacao f = new Configuracao.frCadConfigurarAplicacao())
            {
                f.ShowDialog();
                if (f.GetConfiguracaoAplicacaoNegocio.QuantidadeRegistros() != 0)
                    (sender as ucBotaoWizard).Configurado = true;
                else (sender as ucBotaoWizard).Configurado = false;
            }
        }

        /// <summary>
        /// The ListView must already have a ListViewColumnSorter as its ListViewItemSorter. Each
        /// column's Tag keeps its own direction: null or 0 sorts descending and stores 1, and 1
        /// sorts ascending and stores 0. So the first click on any column sorts descending.
        /// </summary>
        private void lvEtiquetas_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Get the new sorting column.
            ListViewColumnSorter sorter = (sender as ListView).ListViewItemSorter as ListViewColumnSorter;

            // Toggle the sorting direction.
            if ((sender as ListView).Columns[e.Column].Tag == null || (int)(sender as ListView).Columns[e.Column].Tag == 0)
            {
                sorter.Order = System.Windows.Forms.SortOrder.Descending;
                (sender as ListView).Columns[e.Column].Tag = 1;
            }
            else
            {
                sorter.Order = System.Windows.Forms.SortOrder.Ascending;
                (sender as ListView).Columns[e.Column].Tag = 0;
            }

            // Set the column number that is to be sorted.
            sorter.SortColumn = e.Column;

            // Perform the sort with these new sort options

            (sender as ListView).Sort();
        }
        /// <summary>
        /// IncluiBarra gives the label a trailing separator; ProcessaPageSalvarDados applies it
        /// again when it builds the path.
        /// </summary>
        private void btnPesqPastaCfg_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                lblPastaCfg.Text = folderBrowserDialog1.SelectedPath.IncluiBarra();
        }
        /// <summary>
        /// When modifying, folder, name and notes come from the loaded file, and folder and name
        /// are locked so that saving rewrites arqCfgCarregado. For 'C:\Cfg\Loja1.xml' the folder
        /// becomes 'C:\Cfg' and the name 'Loja1'.
        /// </summary>
        private void btnSalvarEAplicar_Click(object sender, EventArgs e)
        {
            if (modificandoCfg)
            {
                lblPastaCfg.Text = Path.GetDirectoryName(arqCfgCarregado);
                btnPesqPastaCfg.Enabled = false;
                txtDescricaoCfg.Text = Path.GetFileNameWithoutExtension(arqCfgCarregado);
                txtDetalhesCfg.Text = lblObsCfg.Text;
                txtDescricaoCfg.Enabled = false;
            }

            MudaPage(pagDadosSalvarCfg, true);
        }
        /// <summary>
        /// Brings the store's label links in line with ListaSelecionadas inside the caller's
        /// transaction; nEtiqLoja is added to transactionFacade so its work commits or rolls back
        /// with the rest. EtiquetaTO.Codigo is a string and CodigoEtiqueta an int, and the two are
        /// compared by conversion. Returns, after logging them, the links that ManipulaEtiquetaLoja
        /// could not insert.
        /// </summary>
        List<EtiquetaLojaTO> AtualizaEtiquetas(List<EtiquetaTO> ListaSelecionadas, TransactionFacade transactionFacade, bool desassociaEtiquetas)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            EtiquetaLojaNegocio nEtiqLoja = transactionFacade.Fabrica<EtiquetaLojaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
            transactionFacade.Adiciona(nEtiqLoja);

            List<AbstractTO> atuais = nEtiqLoja.SelecionaTOs();
            List<EtiquetaLojaTO> paraRemover = new List<EtiquetaLojaTO>();

            int i = 0;
            // Existing links missing from the selection are removed only when desassociaEtiquetas
            // is set. Example: current links 1, 2, 3 with selection '2', '4' give removals 1 and 3
            // and an addition of 4. With the flag off, only 4 is added.
            if (desassociaEtiquetas)
            {
                while (i < atuais.Count)
                {
                    int cod = (atuais[i] as EtiquetaLojaTO).CodigoEtiqueta;
                    EtiquetaTO elem = ListaSelecionadas.Find(etiqueta => etiqueta.Codigo.Equals(cod.ToString()));
                    if (elem == null)
                    {
                        paraRemover.Add(atuais[i] as EtiquetaLojaTO);
                    }
                    i++;
                }
            }

            List<EtiquetaTO> paraAdicionar = new List<EtiquetaTO>();
            i = 0;
            while (i < ListaSelecionadas.Count)
            {
                // Convert.ToInt32 throws on a non-numeric Codigo, which aborts the whole update.
                int cod = Convert.ToInt32(ListaSelecionadas[i].Codigo);
                AbstractTO elem = null;
                foreach(AbstractTO atu in atuais)
                    if((atu as EtiquetaLojaTO).CodigoEtiqueta == cod)
                    {
                        elem = atu;
                        break;
                    }
                if (elem == null)
                {
                    paraAdicionar.Add(ListaSelecionadas[i]);
                }
                i++;
            }
            List<EtiquetaLojaTO> listaNaoInserida = nEtiqLoja.ManipulaEtiquetaLoja(paraAdicionar, paraRemover);
            if (listaNaoInserida.Count > 0)
            {
                EtiquetaNegocio nEtiq = transactionFacade.Fabrica<EtiquetaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                LogaMsg(Environment.NewLine + traducao.TraduzTag(Convert.ToInt32(TagsAlnolor.Tag_18074)) + Environment.NewLine);
                foreach (EtiquetaLojaTO el in listaNaoInserida)
                {
                    EtiquetaTO eto = nEtiq.SelecionaPorCodigo(el.CodigoEtiqueta, true);
                    // Numbers are padded to five digits, so label 42 is logged as '* 00042 - '
                    // followed by its description.
                    LogaMsg(Environment.NewLine + String.Format("* {0:00000}", eto.Numero) + " - " + eto.Descricao);
                }
            }
            return listaNaoInserida;
        }
        /// <summary>
        /// Each message is appended with a leading line break. Callers that also start with
        /// Environment.NewLine leave a blank line before their entry.
        /// </summary>
        void LogaMsg(string msg)
        {
            txtLog.Text = txtLog.Text + Environment.NewLine + msg;
        }
        /// <summary>
        /// The result is discarded because AplicaAposFimWizard reports its own errors and moves to
        /// the end page on success.
        /// </summary>
        private void BtnAplicarSemSalvar_Click(object sender, EventArgs e)
        {
            AplicaAposFimWizard();
        }

        /// <summary>
        /// Writes the wizard's functionality choices to the database and moves to pagFim. If the
        /// connection check fails, it returns false before opening anything. While it runs, both
        /// apply buttons stay disabled so a second click cannot start another run. Only MgvPremiumU
        /// and PremiumComClienteDual change data; other types only log and return true.
        /// </summary>
        bool AplicaAposFimWizard()
        {
            FuncionalidadesSistemaNegocio nFunc = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            if (!nFunc.ValidaConexao(true))
            {
                ErroConexao();
                return false;
            }
            nFunc.AbreConexao();
            nFunc.TrabalharDesconectado = false;
            TransactionFacade trFacade = TransactionFacade.ObtemInstancia(nFunc);
            // Cleared here so that lnkLogTelaFinal below only appears for messages written during
            // this run.
            txtLog.Clear();

            Cursor.Current = Cursors.WaitCursor;
            BtnAplicarSemSalvar.Enabled = false;
            btnSalvarEAplicar.Enabled = false;
            try
            {
                if (tipoWizard == TipoAppEnum.MgvPremiumU || tipoWizard == TipoAppEnum.PremiumComClienteDual)
                {
                    trFacade.BeginTransaction();
                    DataSet ds = new System.Data.DataSet("Dados");
                    // The current functionality table is exported into a DataSet, edited by
                    // AtualizaDTFuncionalidades and written back by AtualizaListaFuncionalidades.
                    // All of this runs inside the transaction, so the catch below can roll it
                    // back.
                    MetodosBD.ExportaNegocio<FuncionalidadesSistemaNegocio>("tbFuncionalidadesMGV", ds, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    DataTable dtAtualizar = ds.Tables["tbFuncionalidadesMGV"];
                    AtualizaDTFuncionalidades(dtAtualizar);
                    nFunc.AtualizaListaFuncionalidades(dtAtualizar);
                    trFacade.CommitTransaction();
                }
                LoggerApp.GeraLog("Foi aplicada no MGV 6 a configuração criada pelo Assistente de Configuração.", CategoriaLogAplicacao.Estadistica, null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);

                lnkLogTelaFinal.Visible = txtLog.Text.Trim().Length > 0;
                MudaPage(pagFim, false);
                return true;
            }
            catch (Exception ex)
            {
                // The check avoids a rollback when the failure came before BeginTransaction, after
                // the commit, or for an app type that never opened a transaction.
                if (trFacade.VerificaTransacaoAtiva())
                    trFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the connection opened above is closed and the
                // buttons and cursor are restored either way.
                nFunc.FinalizaConexao();
                BtnAplicarSemSalvar.Enabled = true;
                btnSalvarEAplicar.Enabled = true;

                Cursor.Current = Cursors.Default;
            }
        }


        #endregion
    }
}
