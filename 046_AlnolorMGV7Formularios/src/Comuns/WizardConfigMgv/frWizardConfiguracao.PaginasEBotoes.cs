/*
 * Drives the configuration wizard's page flow and turns the user's choices into a saved file and
 * applied database settings. Each ucBotaoWizard button opens a modal editor form and then sets its
 * Configurado flag, and the flag gates advancing from the hardware page. All step changes go
 * through MudaPage, which stores the current step in the target page's Tag and sets which wizard
 * buttons are enabled. Saving runs ProcessaPageSalvarDados, which validates the name and folder,
 * applies settings through AplicaAposFimWizard inside a TransactionFacade transaction, and then
 * writes the file with Salva. Shared form state (tipoWizard, modificandoCfg, arqCfgCarregado,
 * inicializando and txtLog) links these handlers, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.Politicas;
using Alnolor.MGV7.Formularios.Comuns.Usuario;

using Alnolor.MGV7.Negocio.Persistencia;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV7.Formularios.Comuns.Transceptores;
using ListViewColumnSorter = Alnolor.MIT.Comuns.ListViewColumnSorter;

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : frBase
    {
        // Páginas com botões inteligentes que receberam controle de configuração.
        // Caso surja outro botão adicionar aqui.
        #region "Sub Trata Botões Process Gera Conf"

        private void ProcessaPageConfigHardware()
        {
            // The hardware page blocks advancing until its smart button is marked configured. The
            // next page then depends on tipoWizard and, for non-server types, on the
            // advanced-assistant checkbox.
            if (!ucBtnConfigHardware.Configurado)
            {
                Mensagem.Alerta(this, C_MensagemItensNaoConfigurados);
            }
            else
            {
                // Every branch passes true, so the target page's Tag records the hardware step.
                // Servidor always goes to pagPolSeg. Cliente goes to pagConfiguracao or
                // pagEtiquetas. Any other type goes to pagPolSeg or pagEtiquetas.
                if (tipoWizard == TipoAppEnum.Servidor)
                {
                    MudaPage(this.pagPolSeg, true);
                }
                else if (tipoWizard == TipoAppEnum.Cliente)
                {
                    if (ckAssistenteAvancado.Checked)
                    {
                        // ativar configurações
                        MudaPage(this.pagConfiguracao, true);
                    }
                    else
                    {
                        // ir para etiquetas
                        MudaPage(this.pagEtiquetas, true);
                    }
                }
                else 
                {
                    if (ckAssistenteAvancado.Checked)
                    {
                        // ativar configurações
                        MudaPage(this.pagPolSeg, true);
                    }
                    else
                    {
                        MudaPage(this.pagEtiquetas, true);
                    }
                }
            }
        }

        #endregion

        //Trata o evento do botão para salvar uma nova configuração
        private void ProcessaPageSalvarDados()
        {
            // Checks run in order: a valid file name, then no dot, then a chosen folder. The first
            // failure shows an alert and returns, so nothing is applied or written.
            if (!Funcoes.ValidaNomeArquivo(txtDescricaoCfg.Text))
            {
                Mensagem.Alerta(this, Convert.ToInt32("110521"));
                return;
            }
            // Any dot is rejected here, so the name that reaches the extension check has no dot
            // and always gets ".XML" appended; for example "Loja1" becomes "Loja1.XML".
            var indexPonto = this.txtDescricaoCfg.Text.IndexOf(".");
            if(indexPonto != -1)
            {
                Mensagem.Alerta(this, Msg_Nao_Digite_Ponto);
                return;
            }

            // A folder label holding only spaces counts as empty, and focus moves to the browse
            // button so the user can pick a folder.
            if (lblPastaCfg.Text.Trim().Length == 0)
            {
                Mensagem.Alerta(this, Msg_Pasta_Salvar);
                btnPesqPastaCfg.Focus();
                return;
            }

            // IncluiBarra runs on the trimmed folder before CompositeFullPath joins it with the
            // file name.
            string pasta = Metodos.IncluiBarra(lblPastaCfg.Text.Trim());
            string nomeArquivo = txtDescricaoCfg.Text.Trim();
            // Se a extensão .XML não estiver informada, informa.
            if (!nomeArquivo.ToUpper().EndsWith(".XML"))
                nomeArquivo += ".XML";

            string caminhoComposto = Metodos.CompositeFullPath(pasta, nomeArquivo);

            // The overwrite prompt appears only for a new configuration. When modificandoCfg is
            // set, folder and name come from the loaded file (see btnSalvarEAplicar_Click), so
            // that file is replaced without asking.
            if (File.Exists(caminhoComposto) &&
                !modificandoCfg)
            {
                if (Mensagem.Confirmacao(this, Msg_Arquivo_Sera_Sobrescrito) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // Settings are applied before the file is written, and the file is written only when
            // applying returns true. A successful apply has already moved to pagFim. A failed
            // Salva moves back to the save-data page and shows an error. A failed apply leaves the
            // page unchanged, because AplicaAposFimWizard has already reported the error.
            if (this.AplicaAposFimWizard())
            {
                if (Salva(caminhoComposto, this.txtDetalhesCfg.Text.Trim()))
                {
                    MudaPage(this.pagFim, false);
                }
                else
                {
                    MudaPage(this.pagDadosSalvarCfg, false);
                    Mensagem.Erro(this, Msg_erro_ao_salvar);
                }
            }
        }

        /// <summary>
        /// Changes the ADMING password through SenhaNegocio. The current password is read from the
        /// stored user record rather than typed, and true is returned only when Salva reports
        /// success.
        /// </summary>
        private bool SalvaAlteracaoSenhaADMING()
        {
            SenhaNegocio senhaNegocio = new SenhaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            bool senhaSalva = false;

            try
            {
                senhaNegocio.Login = "ADMING";
                using (UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    // If the lookup or Salva throws, execution jumps to the catch and senhaSalva
                    // stays false.
                    senhaNegocio.SenhaAtual = usuarioNegocio.ConsultaUsuarioPorLogin("ADMING").Senha;
                }
                // The new password and its confirmation are both trimmed, so leading or trailing
                // spaces typed by the user are neither stored nor compared.
                senhaNegocio.NovaSenha = this.txtNovaSenha.Text.Trim();
                senhaNegocio.ConfirmacaoNovaSenha = this.txtConfirmacaoNovaSenha.Text.Trim();
                senhaSalva = senhaNegocio.Salva();
            }
            catch (Exception ex)
            {
                // An exception without a business message is handled as an unexpected error; the
                // method reports failure through the return value and shows the business object's
                // message when it has one.
                if (senhaNegocio.MensagemErroCadastro == null)
                    TrataException(ex);
            }
            // Business-rule failures are shown both on the error provider and as a message.
            // Exceptions without a business message were already passed to TrataException.
            if (!senhaSalva && senhaNegocio.MensagemErroCadastro != null)
            {
                MontaErroProvider(senhaNegocio.MensagemErroCadastro);
                MostraMensagem(senhaNegocio.MensagemErroCadastro);
            }
            return senhaSalva;
        }

        /// <summary>
        /// Reports a weak administrator password only when the current security policy uses access
        /// control, the ADMING user exists, and its stored password upper-cased equals "ADMING".
        /// For example, a stored "admING" counts as weak. With access control off the result is
        /// always false.
        /// </summary>
        private bool SenhaAdministradorFraca()
        {
            bool senhaFraca = false;
            PoliticaSegurancaNegocio politicaSegurancaAtual = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            politicaSegurancaAtual.CarregaPoliticaSegurancaAtual();

            if (politicaSegurancaAtual.FPoliticaSegurancaTO.UtilizaControleAcesso)
            {
                using (UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    if (usuarioNegocio.Localiza("USR_LOGIN", "ADMING", null) &&
                        usuarioNegocio.FUsuarioTO.Senha.ToUpper() == "ADMING")
                    {
                        senhaFraca = true;
                    }
                }
            }
            return senhaFraca;
        }

        //Faz a transição de passos inteligentemente, guardando o passo atual e 
        //navegando para a página desejada.
        public void MudaPage(WizardStep pagina, bool guardaAnterior)
        {
            // The current step has to be read before CurrentStepIndex changes, because afterwards
            // it points at the target page.
            if (guardaAnterior)
            {
                pagina.Tag = wizardControl1.WizardSteps[wizardControl1.CurrentStepIndex];
            }
            // The target index is found by page name through StepIndex.
            wizardControl1.CurrentStepIndex = StepIndex(pagina.Name);
            // Back and Next are re-enabled on every call so that a previous page's disabling does
            // not carry over. The branches below then disable buttons per page, and pages with
            // empty branches keep both buttons enabled.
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
                // When a loaded configuration is being modified, the hardware page is the entry
                // point, so Back is disabled there.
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
                // CancelButtonEnabled is set only here and is never turned back on by this method,
                // so Cancel stays disabled after pagFim has been reached.
                wizardControl1.BackButtonEnabled = false;
                wizardControl1.CancelButtonEnabled = false;
            }
        }

        /// <summary>
        /// Binds the functionality and registration checklists to translated lists and checks each
        /// item according to its Ativa flag.
        /// </summary>
        private void PreencheFuncionalidades()
        {
            FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            List<FuncionalidadesMGVTO> listaFuncionalidades = funcionalidadesSistemaNegocio.ListaTraduzida((TipoFuncionalidadeEnum)TipoFuncionalidadeEnum.Funcionalidade);
            // If either hardkey check fails, functionalities whose enum value carries the hardkey
            // attribute are dropped. Codigo goes through Int16 to get that enum value.
            if (!Funcoes.ExisteHardkeyED() || !Funcoes.ExisteHardkeyUpdate())
            {
                List<FuncionalidadesMGVTO> listaParaRemover = new List<FuncionalidadesMGVTO>();
                foreach (FuncionalidadesMGVTO funcionalidade in listaFuncionalidades)
                {
                    if (LeitorAtributoMGV.PossuiAtributoTipoHardkey((Alnolor.MGV7.Comuns.Enums.FuncionalidadesSistemaEnum)Convert.ToInt16(funcionalidade.Codigo)))
                    {
                        listaParaRemover.Add(funcionalidade);
                    }
                }
                // Items are collected first and removed afterwards, because removing from a List
                // inside its own foreach throws InvalidOperationException.
                listaFuncionalidades.RemoveAll(delegate(FuncionalidadesMGVTO element) { return listaParaRemover.Contains(element); });
            }

            // DataSource must be cleared before Items.Clear, because a data-bound CheckedListBox
            // throws when its Items collection is modified directly.
            this.cklFuncionalidades.DataSource = null;
            this.cklFuncionalidades.Items.Clear();
            this.cklFuncionalidades.DataSource = listaFuncionalidades;
            this.cklFuncionalidades.DisplayMember = "DescricaoTO";
            this.cklFuncionalidades.ValueMember = "Codigo";
            // SetItemChecked raises ItemCheck. When inicializando is false,
            // cklFuncionalidades_ItemCheck writes the same Ativa value back to the item.
            for (int i = 0; i < this.cklFuncionalidades.Items.Count; i++)
            {
                FuncionalidadesMGVTO funcionalidadesMGVTO = this.cklFuncionalidades.Items[i] as FuncionalidadesMGVTO;
                this.cklFuncionalidades.SetItemChecked(i, funcionalidadesMGVTO.Ativa);
            }

            FuncionalidadesSistemaNegocio FuncionalidadesSistemaCadastroNegocio = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // The registration list gets no hardkey filtering and is otherwise bound and checked
            // the same way.
            List<FuncionalidadesMGVTO> FuncionalidadesSistemaCadastroTO = funcionalidadesSistemaNegocio.ListaTraduzida((TipoFuncionalidadeEnum)TipoFuncionalidadeEnum.Cadastro);
            this.cklCadastros.DataSource = null;
            this.cklCadastros.Items.Clear();
            this.cklCadastros.DataSource = FuncionalidadesSistemaCadastroTO;
            this.cklCadastros.DisplayMember = "DescricaoTO";
            this.cklCadastros.ValueMember = "Codigo";
            for (int i = 0; i < this.cklCadastros.Items.Count; i++)
            {
                FuncionalidadesMGVTO funcionalidadesCadastroMGVTO = this.cklCadastros.Items[i] as FuncionalidadesMGVTO;
                this.cklCadastros.SetItemChecked(i, funcionalidadesCadastroMGVTO.Ativa);
            }
        }

        #region Eventos da Tela/ Checkbox

        /// <summary>
        /// The pre-configuration button is marked configured once its dialog closes, whatever
        /// happened inside. The other buttons decide from record counts or checks instead.
        /// </summary>
        private void ucBotaoWizard1_onButtonClick_1(object sender, EventArgs e)
        {
            // Each smart-button handler checks the connection first and does nothing if it fails,
            // so no editor form opens without a database.
            if (!ValidaConexao())
                return;
            using (frPreConfiguracao frPreConfiguracao = new frPreConfiguracao())
            {
                frPreConfiguracao.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }

        /// <summary>
        /// Starting a new configuration clears modificandoCfg, which turns the overwrite prompt
        /// back on and keeps Back enabled on the hardware page. Servidor skips the hardware page.
        /// </summary>
        private void btnNovaConfiguracao_Click(object sender, EventArgs e)
        {
            modificandoCfg = false;
            if (tipoWizard == TipoAppEnum.Servidor)
            {
                MudaPage(pagPolSeg, true);
            }
            else
            {
                MudaPage(pagConfigHardware, true);
            }
        }

        /// <summary>
        /// Configurado follows ConfiguradoParaWizard after the dialog closes, so a button that was
        /// configured can return to false.
        /// </summary>
        private void ucBtnTransceptores_onButtonClick(object sender, System.EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frTransceptores frTransceptores = new frTransceptores())
            {
                frTransceptores.ShowDialog();
                if (frTransceptores.FtransceptoresNegocio.ConfiguradoParaWizard())
                {
                    (sender as ucBotaoWizard).Configurado = true;
                }
                else
                {
                    (sender as ucBotaoWizard).Configurado = false;
                }
            }
        }
        
        /// <summary>
        /// The policy button counts as configured when at least one security-policy record exists
        /// after the dialog closes. A count of 0 sets it back to false.
        /// </summary>
        private void ucPolSeg_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frPoliticas frPoliticas = new frPoliticas())
            {
                frPoliticas.ShowDialog();
                if (frPoliticas.FPoliticaSegurancaNegocio.QuantidadeRegistros(null) != 0)
                {
                    (sender as ucBotaoWizard).Configurado = true;
                }
                else
                {
                    (sender as ucBotaoWizard).Configurado = false;
                }
            }
        }

        /// <summary>
        /// Same rule as the policy button, based on the count of user security-policy records.
        /// </summary>
        private void ucBtnPolSegUser_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frPoliticasUser frPoliticasUser = new frPoliticasUser())
            {
                frPoliticasUser.ShowDialog();
                if (frPoliticasUser.FPoliticaSegurancaUserNegocio.QuantidadeRegistros(null) != 0)
                {
                    (sender as ucBotaoWizard).Configurado = true;
                }
                else
                {
                    (sender as ucBotaoWizard).Configurado = false;
                }
            }
        }

        /// <summary>
        /// Same rule, based on the count of user-profile records.
        /// </summary>
        private void ucBtnPerfil_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frCadPerfilUsuario frCadPerfilUsuario = new frCadPerfilUsuario())
            {
                frCadPerfilUsuario.ShowDialog();
                if (frCadPerfilUsuario.FPerfilUsuarioNegocio.QuantidadeRegistros(null) != 0)
                {
                    (sender as ucBotaoWizard).Configurado = true;
                }
                else
                {
                    (sender as ucBotaoWizard).Configurado = false;
                }
            }
        }

        /// <summary>
        /// Same rule, based on the count of user records.
        /// </summary>
        private void ucBtnUsuarios_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frUsuario frUsuario = new frUsuario())
            {
                frUsuario.ShowDialog();
                if (frUsuario.FUsuarioNegocio.QuantidadeRegistros(null) != 0)
                {
                    (sender as ucBotaoWizard).Configurado = true;
                }
                else
                {
                    (sender as ucBotaoWizard).Configurado = false;
                }
            }
        }

        /// <summary>
        /// ItemCheck fires before the checked state changes, so the new state is read from
        /// e.NewValue. The handler is ignored while inicializando is set.
        /// </summary>
        private void cklFuncionalidades_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!this.inicializando)
            {
                (((sender as CheckedListBox).Items[e.Index]) as FuncionalidadesMGVTO).Ativa = (e.NewValue == CheckState.Checked);
            }
        }
        
        /// <summary>
        /// Same rule as the other smart buttons, based on the count of application-configuration
        /// records.
        /// </summary>
        private void ucBtnConfiguracoes_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frCadConfigurarAplicacao frCadConfigurarAplicacao = new frCadConfigurarAplicacao())
            {
                frCadConfigurarAplicacao.ShowDialog();
                if (frCadConfigurarAplicacao.GetConfiguracaoAplicacaoNegocio.QuantidadeRegistros(null) != 0)
                {
                    (sender as ucBotaoWizard).Configurado = true;
                }
                else
                {
                    (sender as ucBotaoWizard).Configurado = false;
                }
            }
        }

        /// <summary>
        /// Each column keeps its own sort direction in its Tag. A null or 0 Tag sorts descending
        /// and stores 1, and a Tag of 1 sorts ascending and stores 0, so the first click on a
        /// column sorts descending. The list's ListViewItemSorter must already be a
        /// ListViewColumnSorter.
        /// </summary>
        private void lvEtiquetas_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewColumnSorter lvwColumnSorter = ((sender as ListView).ListViewItemSorter as ListViewColumnSorter);
            if ((sender as ListView).Columns[e.Column].Tag == null ||
                (int)(sender as ListView).Columns[e.Column].Tag == 0)
            {
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                (sender as ListView).Columns[e.Column].Tag = 1;
            }
            else
            {
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                (sender as ListView).Columns[e.Column].Tag = 0;
            }
            // "compara" coluna clicada.
            lvwColumnSorter.SortColumn = e.Column;
            // Executa a ordenação
            (sender as ListView).Sort();
        }

        //Salvar configuração
        private void btnPesqPastaCfg_Click(object sender, EventArgs e)
        {
            // The folder label changes only when the dialog returns OK, and IncluiBarra runs on
            // the chosen path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                lblPastaCfg.Text = Metodos.IncluiBarra(folderBrowserDialog1.SelectedPath);
        }

        //Aplicar configuração 
        private void btnSalvarEAplicar_Click(object sender, EventArgs e)
        {
            // When modifying, the folder and name are locked to the loaded file. The name is taken
            // without its extension so that it passes the dot check; for example "pasta\loja.xml"
            // gives folder "pasta" and name "loja", which is saved again as "loja.XML".
            if (modificandoCfg)
            {
                this.lblPastaCfg.Text = Path.GetDirectoryName(arqCfgCarregado);
                btnPesqPastaCfg.Enabled = false;
                txtDescricaoCfg.Text = Path.GetFileNameWithoutExtension(arqCfgCarregado);
                this.txtDetalhesCfg.Text = this.lblObsCfg.Text;
                txtDescricaoCfg.Enabled = false;
            }
            MudaPage(pagDadosSalvarCfg, true);
        }

        #endregion

        /// <summary>
        /// Syncs store-label links with the selected labels. For example, if the store has codes
        /// {1,2} and {2,3} are selected, {3} is added, and {1} is removed only when
        /// desassociaEtiquetas is true. Returns the links that ManipulaEtiquetaLoja added.
        /// </summary>
        private List<EtiquetaLojaTO> AtualizaEtiquetas(List<EtiquetaTO> ListaSelecionadas, TransactionFacade transactionFacade, bool desassociaEtiquetas)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            // The business object is created through the facade and added to it, so its changes
            // join the facade's transaction.
            EtiquetaLojaNegocio etiquetaLojaConfigWizardNegocioAux = transactionFacade.Fabrica<EtiquetaLojaNegocio>(InformacoesMGV.CodigoLojaOuMatriz()) as EtiquetaLojaNegocio;
            transactionFacade.Adiciona(etiquetaLojaConfigWizardNegocioAux);

            List<AbstractTO> ListaEtiquetasLojaAtuais = etiquetaLojaConfigWizardNegocioAux.SelecionaTOs();
            List<EtiquetaLojaTO> EtiquetasLojaAntigasEscolhidas = new List<EtiquetaLojaTO>();
            if (desassociaEtiquetas)
            {
                for (int iEtiq = 0; iEtiq < ListaEtiquetasLojaAtuais.Count; iEtiq++)
                {
                    int CodigoEtiquetaLoja = (ListaEtiquetasLojaAtuais[iEtiq] as EtiquetaLojaTO).CodigoEtiqueta;
                    // Search para remover etiquetas que não foram selecionadas
                    EtiquetaTO etiquetaTO = ListaSelecionadas.Find(etiqueta => etiqueta.Codigo.Equals(CodigoEtiquetaLoja.ToString()));

                    //Não encontrou na lista de etiquetas selecionadas
                    if (etiquetaTO == null)
                    {
                        EtiquetasLojaAntigasEscolhidas.Add(ListaEtiquetasLojaAtuais[iEtiq] as EtiquetaLojaTO);
                    }
                }
            }
            List<EtiquetaTO> etiquetasNovasParaEtiquetaLojas = new List<EtiquetaTO>();
            for (int iEtiq = 0; iEtiq < ListaSelecionadas.Count; iEtiq++)
            {
                // Selected codes are converted with Convert.ToInt32, so a non-numeric Codigo
                // throws FormatException.
                int CodigoEtiquetaSelecionada = Convert.ToInt32(ListaSelecionadas[iEtiq].Codigo);
                AbstractTO etiquetaLojaSelecionada;
                etiquetaLojaSelecionada = null;
                foreach (AbstractTO etiquetaLojaAux in ListaEtiquetasLojaAtuais)
                {
                    if ((etiquetaLojaAux as EtiquetaLojaTO).CodigoEtiqueta == CodigoEtiquetaSelecionada)
                    {
                        etiquetaLojaSelecionada = etiquetaLojaAux;
                        break;
                    }
                }
                // A selected label with no matching store record becomes a new link. Labels
                // already linked are left untouched.
                if (etiquetaLojaSelecionada == null)
                {
                    etiquetasNovasParaEtiquetaLojas.Add(ListaSelecionadas[iEtiq]);
                }
            }
            List<EtiquetaLojaTO> EtiquetasNovasAdicionadas = etiquetaLojaConfigWizardNegocioAux.ManipulaEtiquetaLoja(etiquetasNovasParaEtiquetaLojas, EtiquetasLojaAntigasEscolhidas, null);
            // Logs a header and then one line per added label, with its number padded to five
            // digits; for example 42 is logged as "* 00042 - " followed by the description.
            if (EtiquetasNovasAdicionadas.Count > 0)
            {
                EtiquetaNegocio etiquetaNegocio = transactionFacade.Fabrica<EtiquetaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
    
                LogaMsg(Environment.NewLine + traducaoAlnolor.TraduzTag(Convert.ToInt32("18074")) + Environment.NewLine);
                foreach (EtiquetaLojaTO etiquetaLojaTO in EtiquetasNovasAdicionadas)
                {
                    EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true);
                    LogaMsg(Environment.NewLine + string.Format("* {0:00000}", etiquetaTO.Numero) + " - " + etiquetaTO.Descricao);
                }
            }
            return EtiquetasNovasAdicionadas;
        }

        private void LogaMsg(string msg)
        {
            // Each message is appended after a newline, so callers that also begin with
            // Environment.NewLine produce blank separator lines.
            this.txtLog.Text = this.txtLog.Text + Environment.NewLine + msg;
        }

        private void BtnAplicarSemSalvar_Click(object sender, EventArgs e)
        {
            // The returned success flag is not used; errors are reported inside
            // AplicaAposFimWizard.
            AplicaAposFimWizard();
        }

        private bool AplicaAposFimWizard()
        {
            // A failed connection check returns false before any button is disabled or the log is
            // cleared.
            FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            if (!funcionalidadesSistemaNegocio.ValidaConexao(true))
            {
                ErroConexao();
                return false;
            }
            funcionalidadesSistemaNegocio.AbreConexao();
            // The connection is opened and kept in connected mode so that the facade's transaction
            // works on this open connection.
            funcionalidadesSistemaNegocio.TrabalharDesconectado = false;

            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(funcionalidadesSistemaNegocio);
            // The log is cleared at the start, so the link at the end reflects only this run.
            this.txtLog.Clear();
            // The wait cursor and disabled buttons are restored in the finally block on both
            // success and failure.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            BtnAplicarSemSalvar.Enabled = false;
            btnSalvarEAplicar.Enabled = false;
            try
            {
                // Only Servidor and TipoApp_NULL write functionalities to the database. Other
                // types only log the operation and move to pagFim.
                if (tipoWizard == TipoAppEnum.Servidor || tipoWizard == TipoAppEnum.TipoApp_NULL)
                {
                    transactionFacade.BeginTransaction();

                    // The current functionality table is exported into a DataSet, updated from the
                    // form by AtualizaDTFuncionalidades, written back, and committed inside one
                    // transaction.
                    DataSet dataset = new DataSet("Dados");
                    MetodosBD.ExportaNegocio<FuncionalidadesSistemaNegocio>("tbFuncionalidadesMGV", dataset, string.Empty, InformacoesMGV.CodigoLojaOuMatriz());
                    DataTable tabelaFuncionalidades = dataset.Tables["tbFuncionalidadesMGV"];
                    AtualizaDTFuncionalidades(tabelaFuncionalidades);
                    funcionalidadesSistemaNegocio.AtualizaListaFuncionalidades(tabelaFuncionalidades);

                    transactionFacade.CommitTransaction();
                }

                // Inclui uma operação de log para que exista uma rastreabilidade da aplicação de configurações na máquina.
                LoggerApp.GeraLog("Foi aplicada no MGV 7 a configuração criada pelo Assistente de Configuração.", CategoriaLogAplicacao.Operacao, null, null, (InformacoesMGV.CodigoUsuarioCorrente), false, true);

                // The log link is shown only when this run wrote something to txtLog.
                lnkLogTelaFinal.Visible = (this.txtLog.Text.Trim().Length > 0);
                MudaPage(pagFim, false);
                return true;
            }
            catch (Exception ex)
            {
                // Rollback happens only when a transaction is active. An exception can come before
                // BeginTransaction, or after the commit while logging or changing page.
                if (transactionFacade.VerificaTransacaoAtiva())
                {
                    transactionFacade.RollBackTransaction();
                }                
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, (InformacoesMGV.CodigoUsuarioCorrente), null);

                TrataException(ex);
                return false;
            }
            finally
            {
                // The connection opened above is always closed here, on both success and failure.
                funcionalidadesSistemaNegocio.FinalizaConexao();
                BtnAplicarSemSalvar.Enabled = true;
                btnSalvarEAplicar.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
