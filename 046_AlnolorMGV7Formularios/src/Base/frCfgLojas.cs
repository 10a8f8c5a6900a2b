/*
 * Lets the user list, add, edit, remove and switch on or off the stores that the application
 * connects to, through a grid filled from LojaNegocio. ShowDialog translates the texts, fills the
 * grid and sets which buttons are shown before opening the form; the Load handler then sets the
 * add button's visibility again from the active-store count and applies the licence check. Each
 * grid row keeps its LojaTO in Tag, which editing, removal and bulk activation all read back.
 * After a store is added, removed or changed, the grid count, the add button and the licence
 * warning are refreshed.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio.Persistencia;

#endregion

namespace Alnolor.MGV7.Formularios.Base
{
    /// <summary>
    /// Store configuration form built on frBase; its controls come from InitializeComponent, and
    /// the store list is always re-read through LojaNegocio rather than kept in a field.
    /// </summary>
    public class frCfgLojas : frBase
    {
        #region [Attributes]
        private IContainer components;
        private Button btnRemover;
        private Button btnAdicionar;
        private DataGridView dgLojas;
        public Panel pBotoes;
        public Button btnSair;
        private ImageList imageList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lbQtd;
        private Button btnAlterar;
        private DataGridViewTextBoxColumn clCodigo;
        private DataGridViewTextBoxColumn clLoja;
        private DataGridViewTextBoxColumn clServidor;
        public Button button1;
        /// <summary>
        /// Default message texts; ShowDialog replaces several of them with translations before the
        /// form opens.
        /// </summary>
        private string FCaptionErro = "MGV 7";
        private string FErroSalvarLojas = "Erro ao salvar os dados da loja.";
        private string FConfirmApagar = "Deseja Realmente Apagar?";
        /// <summary>
        /// Translation keys for the first four grid column headers, applied by index in ShowDialog.
        /// </summary>
        private string FTagCodigoLoja = "116002";

        private string FTagNomeLoja = "116003";
        private string FTagNomeServidor = "116043";
        private string FTagTipoAutenticacao = "116029";
        /// <summary>
        /// Starts as a translation key and is overwritten with the translated message in
        /// ShowDialog, so RemoveLoja shows the raw key if it runs before ShowDialog.
        /// </summary>
        private string FErroApagarLoja = "116040";
        private DataGridViewTextBoxColumn clAutenticacao;
        private ToolStripStatusLabel tssLimiteLicenca;
        private Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private DataGridViewCheckBoxColumn colAtiva;
        public Button btnAlterarConexao;
        /// <summary>
        /// Raised after a store is added in AdicionaLoja and after a removal in ApagaLoja; editing
        /// and bulk activation do not raise it.
        /// </summary>
        public event EventHandler OnQuantidadeLojasModificada;
        #endregion

        #region [Constructors]
        public frCfgLojas()
        {
            InitializeComponent();
        }
        #endregion

        #region [Methods]

        /// <summary>
        /// Declared with new, so it hides the base ShowDialog: only callers holding an frCfgLojas
        /// reference get the translation and setup below.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                // Translation failures are only logged by the catch below; the grid is still
                // filled and the form still opens.
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

                // Header indices 0 to 3 match the column order set in InitializeComponent, so
                // reordering the columns there changes which header gets which text.
                dgLojas.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().PegaTexto(FTagCodigoLoja, "Código");
                dgLojas.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().PegaTexto(FTagNomeLoja, "Nome");
                dgLojas.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().PegaTexto(FTagNomeServidor, "Servidor");
                dgLojas.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().PegaTexto(FTagTipoAutenticacao, "Autenticação");
                toolStripStatusLabel1.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(toolStripStatusLabel1.Tag.ToString(), toolStripStatusLabel1.Text);
                FErroSalvarLojas = TraducaoAlnolor.ObtemInstancia().PegaTexto("116017", "Ocorreu um erro ao salvar as lojas");
                FConfirmApagar = TraducaoAlnolor.ObtemInstancia().PegaTexto("116018", "Deseja Realmente Apagar?");
                FErroApagarLoja = TraducaoAlnolor.ObtemInstancia().PegaTexto(FErroApagarLoja, "Não é possível apagar esta loja porque ela está em uso no momento.");

                ShowInTaskbar = false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.ERRO_SISTEMA, true, true);
            }

            AtualizaGridLojas();

            // Total count of stores, active or not; the active-only count is used by
            // AtualizaGridLojas and the Load handler.
            var qtdLojasDbAuxiliar = LojaNegocio.RetornaListaSomenteLojas(false).Count;

            if (!InformacoesMGV.ModoCentral)
            {
                btnAdicionar.Visible = false;
                btnRemover.Visible = false;
                // Moves the edit button into the slot of the hidden add button so the panel has no
                // gap.
                btnAlterar.Top = btnAdicionar.Top;
                statusStrip.Visible = false;

                // With no store configured, the add dialog opens straight away and the grid form
                // is never shown. The result is Cancel when AdicionaLoja returns null, which
                // happens when the save fails, or a store with an empty code.
                if (qtdLojasDbAuxiliar == 0)
                {
                    LojaTO lojaAdicionada = AdicionaLoja();
                    if (lojaAdicionada == null || lojaAdicionada.Codigo == string.Empty)
                    {
                        return DialogResult.Cancel;
                    }

                    return DialogResult.OK;
                }
            }

            // Runs in every mode, so the add button is shown again here whenever the total count
            // is below InformacoesMGV.MaxLojasLMP, even after the non-central branch hid it.
            ControlaVisibilidadeCadastro(qtdLojasDbAuxiliar);

            // The Load handler runs inside this call and makes the last visibility decision, based
            // on the active count.
            return base.ShowDialog();
        }

        /// <summary>
        /// Shows the add button only while the given count is below InformacoesMGV.MaxLojasLMP:
        /// with a maximum of 5, a count of 5 hides it and 4 shows it. Visibility is separate from
        /// Enabled, which ConsisteLicenca controls.
        /// </summary>
        private void ControlaVisibilidadeCadastro(int qtdLojas)
        {
            if (qtdLojas >= InformacoesMGV.MaxLojasLMP)
            {
                btnAdicionar.Visible = false;
                return;
            }

            btnAdicionar.Visible = true;
        }

        public void AtualizaGridLojas()
        {
            // Rebuilds the grid from scratch, so the selection is lost and callers that need a row
            // selected must pick it again afterwards.
            dgLojas.Rows.Clear();

            foreach (LojaTO loja in LojaNegocio.RetornaListaSomenteLojas(false))
            {
                dgLojas.Rows.Add();
                // The code is shown padded to four digits, e.g. "7" becomes "0007";
                // Convert.ToInt32 throws if a store code is not numeric.
                dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[0].Value = string.Format("{0:0000}", Convert.ToInt32(loja.Codigo));
                dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[1].Value = loja.Nome;
                // Only the DataSource part of the store's connection string is displayed, in the
                // server column.
                var str = new System.Data.SqlClient.SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);

                dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[2].Value = str.DataSource;
                dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[3].Value = loja.TipoConexao.ToString();
                dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[4].Value = loja.Ativo;
                // The LojaTO stored in Tag is what ApagaLoja, btnAlterar_Click and
                // AtivaOuInativaLojas read back.
                dgLojas.Rows[dgLojas.Rows.Count - 1].Tag = loja;
            }
            // The counter shows every row, while the add button below depends only on the active
            // stores.
            lbQtd.Text = dgLojas.Rows.Count.ToString();

            ControlaVisibilidadeCadastro(DeterminaLojasAtivasComBaseLojasTO());
        }

        /// <summary>
        /// Opens the detail form for a new store, then saves it and runs the follow-up steps. It
        /// returns the object from the detail form, which may hold an empty code; it returns null
        /// when the insert fails.
        /// </summary>
        public LojaTO AdicionaLoja()
        {
            LojaTO loja = null;

            int qtdLojasLicencaUsaso;
            int qtdLicencaLojas;
            // Only the yes/no answer is passed on to the detail form; the two counts are ignored
            // here.
            bool podeAdicionarLojas = LojaNegocio.PodeAdicionarNovaLoja(out qtdLojasLicencaUsaso, out qtdLicencaLojas);
            using (frCfgLojasDetalhe frDetalhe = new frCfgLojasDetalhe(podeAdicionarLojas))
            {
                frDetalhe.ShowInTaskbar = true;

                loja = frDetalhe.ShowDialog(null);

                // An empty code means no store was entered, and nothing below runs.
                if (loja.Codigo != string.Empty)
                {
                    dgLojas.ClearSelection();
                    dgLojas.ReadOnly = true;

                    dgLojas.Rows.Add();
                    // Unlike AtualizaGridLojas, the code is written here as returned, without
                    // four-digit padding; Convert.ToInt32 in btnRemover_Click still reads both
                    // forms.
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[0].Value = loja.Codigo.ToString();
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[1].Value = loja.Nome.ToString();
                    System.Data.SqlClient.SqlConnectionStringBuilder str = new System.Data.SqlClient.SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[2].Value = str.DataSource;
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[3].Value = loja.TipoConexao.ToString();
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[4].Value = loja.Ativo;
                    // Set before Salva, which then calls LojaNegocio.AtualizaDipSequencialDasLojas
                    // for all stores.
                    loja.DipSequencial = -1;

                    dgLojas.CurrentCell = dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[0];

                    dgLojas.Rows[dgLojas.Rows.Count - 1].Tag = loja;

                    dgLojas.Focus();
                    dgLojas.Refresh();
                    lbQtd.Text = dgLojas.Rows.Count.ToString();

                    // The row is added to the grid before the store is written and removed again if
                    // the insert fails; the profile dialog and the follow-up steps run only after a
                    // successful insert.
                    if (!Salva(loja, true))
                    {
                        dgLojas.Rows.RemoveAt(dgLojas.Rows.Count - 1);
                        lbQtd.Text = dgLojas.Rows.Count.ToString();
                        return null;
                    }

                    using (frCfgLojasPerfis frLojasPerfis = new frCfgLojasPerfis())
                    {
                        frLojasPerfis.ShowDialog(loja, true);
                    }

                    // Re-reads the total from the store list so the add button reflects the store
                    // just inserted.
                    var qtdLojasDbAuxiliar = LojaNegocio.RetornaListaSomenteLojas(false).Count;

                    ControlaVisibilidadeCadastro(qtdLojasDbAuxiliar);

                    ConsisteLicenca();

                    if (OnQuantidadeLojasModificada != null)
                    {
                        OnQuantidadeLojasModificada(this, EventArgs.Empty);
                    }

                    // Runs last, after the store exists in the database, because it loads and
                    // saves configuration under the new store's code.
                    AtribuiParaLojaPadraoINDoSistema(loja);
                }
                
            }

            return loja;
        }

        /// <summary>
        /// Copies the system-wide nutritional information standard into the new store's application
        /// configuration: it loads that store's current configuration, replaces this one value and
        /// saves it.
        /// </summary>
        private static void AtribuiParaLojaPadraoINDoSistema(LojaTO loja)
        {
            using (var negocio = new ConfiguracaoAplicacaoNegocio(loja.CodigoInt))
            {
                negocio.CarregaConfiguracaoAtual();
                negocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja =
                    ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricionalSistema();
                negocio.Salva();
            }
        }
        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            AdicionaLoja();
        }

        /// <summary>
        /// Inserts when inclusao is true, otherwise updates, then reloads the configured stores. On
        /// any exception it logs the type and method name, shows FErroSalvarLojas and returns
        /// false, and never rethrows.
        /// </summary>
        private bool Salva(LojaTO loja, bool inclusao)
        {
            bool ret = true;
            try
            {
                if (inclusao)
                {
                    LojaNegocio.InsereLoja(loja);
                }
                else
                {
                    LojaNegocio.AtualizaLoja(loja);
                }

                LojaNegocio.ObtemLojasConfiguradas();
                LojaNegocio.AtualizaDipSequencialDasLojas(); //migra novo campo 

                // When a new database was created, the new store is made the logged store only
                // while the flag is cleared; the finally block restores the previous logged store.
                if (CheckBanco.BancoNovoFoiCriado)
                {
                    LojaTO aux = InformacoesMGV.LojaLogada;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        InformacoesMGV.LojaLogada = loja;
                        CheckBanco.BancoNovoFoiCriado = false;
                    }
                    finally
                    {
                        InformacoesMGV.LojaLogada = aux;
                    }                    
                }
            }
            catch (Exception ex)
            {
                ret = false;
                LoggerApp.GeraLog(this.GetType().Name + " - " + System.Reflection.MethodInfo.GetCurrentMethod().Name + " - " + ex.ToString(), CategoriaLogAplicacao.ERRO_SISTEMA, true, true);
                MessageBox.Show(FErroSalvarLojas, FCaptionErro);
            }

            return ret;
        }


        /// <summary>
        /// Usado para remover a loja na central já que na central eh marcada para remoção e nao apagada de verdade
        /// <param name="codigo">Codigo da loja a ser removida</param>
        /// <returns>void</returns>
        /// </summary>
        public void ApagaLoja(int codigo)
        {
            //remove a loja do grid
            for (int i = 0; i < dgLojas.Rows.Count; i++)
            {

                // Matches on the string code held in the row's LojaTO, not on the formatted cell
                // text.
                if ((dgLojas.Rows[i].Tag as LojaTO).Codigo == codigo.ToString())
                {
                    dgLojas.Rows.Remove(dgLojas.Rows[i]);
                }
            }

            //Remove a loja do DB
            using (LojaNegocio negocio = new LojaNegocio())
            {
                // The store is loaded before Localiza so the linked-server removal gets the record
                // even when it is already marked as removed.
                negocio.FLojaTO = LojaNegocio.SelecionaLojasNoBDPeloId(codigo, false); //Neste momento pra apagar nao leva em consideracao se foi apagada ou nao
                if (ConfiguracaoSistemaNegocio.VerificaSeDeveFazerLinkedServer())
                {
                    negocio.RemoverLinkedServer(negocio.FLojaTO);
                }
                // The delete and the reload of configured stores happen only if the store is
                // found. The grid row is removed, the counter updated and the event raised either
                // way.
                if (negocio.Localiza(codigo, null))
                {
                    negocio.Exclui();

                    LojaNegocio.ObtemLojasConfiguradas();
                }
            }

            lbQtd.Text = dgLojas.Rows.Count.ToString();

            if (OnQuantidadeLojasModificada != null)
            {
                OnQuantidadeLojasModificada(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Usado em cliente, loja unica ou MCL-One para remover a loja do sistema. 
        /// Chama a func de apagar na central
        /// </summary>
        /// <param name="codigo">Loja a ser excluida</param>
        public void RemoveLoja(int codigo)
        {
            // The store currently logged in can never be removed.
            if (InformacoesMGV.LojaLogada != null && InformacoesMGV.LojaLogada.CodigoInt == codigo)
            {
                CustomMessageBox.Erro(this, FErroApagarLoja);
                return;
            }

            // The dialog's second button is pressed with No, so nothing is removed unless the user
            // confirms.
            if (CustomMessageBox.Alerta(this, FConfirmApagar, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                using (LojaNegocio negocio = new LojaNegocio())
                {
                    //verifica se nao estiver marcada como Lojaprincipal e Replicavialoja prinl
                    using (ConfiguracaoLojaPrincipalNegocio negocioLojaPrincipaloNeg = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        negocioLojaPrincipaloNeg.CarregaConfiguracaoAtual();
                        if (negocio.Localiza(codigo, null))
                        {
                            if (negocio.FLojaTO.EstaMarcadaComoPrincipal.HasValue)
                            {
                                // Removal is refused only when the store is marked as main store
                                // and replication through the main store is enabled; a null
                                // HasValue or a missing configuration lets removal go ahead.
                                if (negocio.FLojaTO.EstaMarcadaComoPrincipal.Value && negocioLojaPrincipaloNeg.Entidade != null && negocioLojaPrincipaloNeg.Entidade.HabilitaReplicacaoViaLojaPrincipal)
                                {
                                    CustomMessageBox.Erro(this, FErroApagarLoja);
                                    return;
                                }
                            }
                        }
                    }
                }

                //caso nao seja uma chamada de cliente remove somente da central
                ApagaLoja(codigo);
                var qtdLojasDbAuxiliar = LojaNegocio.RetornaListaSomenteLojas(false).Count;
                // Only the add button's visibility is updated here; ConsisteLicenca is not called
                // after a removal.
                ControlaVisibilidadeCadastro(qtdLojasDbAuxiliar);

            }



        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (dgLojas.CurrentRow != null)
            {
                // The cell may hold "0007" or "7"; both convert to 7.
                RemoveLoja(Convert.ToInt32(dgLojas.CurrentRow.Cells[0].Value));
            }
        }

        /// <summary>
        /// Chama de fato a alteracao de loja, chamado de central a central
        /// </summary>
        private void btnAlterar_Click(object sender, EventArgs e)
        {
            if (dgLojas.CurrentRow != null)
            {
                LojaTO loja = dgLojas.CurrentRow.Tag as LojaTO;
                int qtdLojasLicencaUsaso;
                int qtdLicencaLojas;
                // Only the yes/no answer is passed to the detail form; the counts are ignored.
                bool podeAdicionarLojas = LojaNegocio.PodeAdicionarNovaLoja(out qtdLojasLicencaUsaso, out qtdLicencaLojas);
                using (frCfgLojasDetalhe frDetalhe = new frCfgLojasDetalhe(podeAdicionarLojas))
                {
                    loja = frDetalhe.ShowDialog(loja);

                    // Success is decided by the detail form's DialogResult, not by the returned
                    // object.
                    if (frDetalhe.DialogResult == DialogResult.OK)
                    {
                        dgLojas.CurrentRow.Tag = loja;
                        // The result of Salva is ignored; on failure it has already shown its own
                        // message, and the grid is rebuilt from the database anyway.
                        Salva(loja, false);
                        AtualizaGridLojas();
                        ConsisteLicenca();
                        // AtualizaGridLojas clears the selection, so the edited store's row is
                        // found again by CodigoInt and made current.
                        for (int i = 0; i < dgLojas.Rows.Count; i++)
                        {
                            if ((dgLojas.Rows[i].Tag as LojaTO).CodigoInt == loja.CodigoInt)
                            {
                                dgLojas.CurrentCell = dgLojas.Rows[i].Cells[0];
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FuncoesFormularios.AbreHelpInstalacao("cadastrar_loja");
        }

        private int DeterminaLojasAtivasComBaseLojasTO()
        {
            List<LojaTO> todasLojas = LojaNegocio.RetornaListaSomenteLojas(false);

            int qtdLojasAtivas = 0;

            foreach (LojaTO loja in todasLojas)
            {
                if (loja.Ativo)
                {
                    qtdLojasAtivas++;
                }
            }

            return qtdLojasAtivas;
        }
        #endregion
        #region [Events]
        #region public
        #endregion
        #region protected
        #endregion
        #region private

        private void frCfgLojas_Load(object sender, EventArgs e)
        {
            // With ten or more rows the form grows to 700 pixels and is centred vertically: on a
            // 1040-pixel working area, Top = (1040 - 700) / 2 = 170.
            if (dgLojas.Rows.Count >= 10)
            {
                this.Height = 700;

                this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            }

            var qtdLojasAtivas = DeterminaLojasAtivasComBaseLojasTO();

            ControlaVisibilidadeCadastro(qtdLojasAtivas);

            ConsisteLicenca();
        }

        /// <summary>
        /// Enables or disables the add button from the licence check. When no licence is free, it
        /// shows the red label formatted with the contracted count as {0} and the count in use as
        /// {1}.
        /// </summary>
        private void ConsisteLicenca()
        {
            int qtdLojasLicencaUsaso;
            int qtdLicencaLojas;
            bool podeAdicionarLojas = LojaNegocio.PodeAdicionarNovaLoja(out qtdLojasLicencaUsaso, out qtdLicencaLojas);
            if (!podeAdicionarLojas)
            {
                btnAdicionar.Enabled = false;
                // The label's Tag is the translation key, and its design-time text is the
                // fallback.
                var aux = TraducaoAlnolor.ObtemInstancia().PegaTexto(tssLimiteLicenca.Tag.ToString(), tssLimiteLicenca.Text);
                aux = string.Format(aux, qtdLicencaLojas, qtdLojasLicencaUsaso);
                tssLimiteLicenca.Text = aux;
                tssLimiteLicenca.Visible = true;
            }
            else
            {
                btnAdicionar.Enabled = true;
                tssLimiteLicenca.Visible = false;
            }
        }


        private void dgLojas_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Convert.ToBoolean on a null cell value gives false, so rows without a value are
            // greyed as well. The colour is never reset here; rows start fresh because
            // AtualizaGridLojas clears the grid.
            if (Convert.ToBoolean(dgLojas.Rows[e.RowIndex].Cells[colAtiva.Name].Value) == false)
            {
                dgLojas.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightGray;
            }

        }

        private void ucMarcaDesmarcaTodos1_onDesmarcar(object sender, EventArgs e)
        {
            if (dgLojas.Rows == null || dgLojas.Rows.Count == 0)
            {
                return;
            }

            try
            {
                // The control is disabled and the wait cursor shown until the finally block, which
                // runs even if the update throws.
                ucMarcaDesmarcaTodos1.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                int qtdLojas = dgLojas.Rows.Count;
                string captionAviso = TraducaoAlnolor.ObtemInstancia().PegaTexto("130557", "Confirme com atençãoXX");
                // The default button is No, so pressing Enter does not switch the stores off.
                if (MessageBox.Show(string.Format(TraducaoAlnolor.ObtemInstancia().PegaTexto("130560", "Deseja inativar TODAS as {0} lojas abaixo?XX"), qtdLojas), captionAviso, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Switching off has no limit, so every row is switched off.
                    AtivaOuInativaLojas(false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ucMarcaDesmarcaTodos1.Enabled = true;
            }
        }

        private void ucMarcaDesmarcaTodos1_onMarcar(object sender, EventArgs e)
        {
            if (dgLojas.Rows == null || dgLojas.Rows.Count == 0)
            {
                return;
            }

            try
            {
                ucMarcaDesmarcaTodos1.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                int qtdLojasAtivasLicenca, qtdLicencaLojas;
                // Called only for the licence counts; its yes/no result is ignored here.
                LojaNegocio.PodeAdicionarNovaLoja(out qtdLojasAtivasLicenca, out qtdLicencaLojas);

                int qtdLojas = dgLojas.Rows.Count;
                string captionAviso = TraducaoAlnolor.ObtemInstancia().PegaTexto("130557", "Confirme com atençãoXX");
                string mensagem = string.Empty;
                if (qtdLicencaLojas < qtdLojas)
                {
                    mensagem =
                        TraducaoAlnolor.ObtemInstancia().PegaTexto("130558",
                            "Você possui licença para {0} lojas, mas existem {1} lojas no sistema.\nDeseja ativar SOMENTE as primeiras {0} lojasXX");
                    // Replace turns a literal backslash-n in the translated text into a real line
                    // break.
                    mensagem = string.Format(mensagem, qtdLicencaLojas, qtdLojas).Replace("\\n", "\n");
                }
                else
                {
                    mensagem = TraducaoAlnolor.ObtemInstancia().PegaTexto("130559", "Deseja ativar TODAS as {0} lojas abaixo?XX");
                    mensagem = string.Format(mensagem, qtdLojas);
                }

                if (MessageBox.Show(mensagem, captionAviso, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // With 3 licences and 5 stores only 3 are switched on; with 8 licences and 5
                    // stores all 5 are.
                    var qtdMaximaLojasPossiveis = Math.Min(qtdLicencaLojas, qtdLojas);

                    AtivaOuInativaLojas(true, qtdMaximaLojasPossiveis);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ucMarcaDesmarcaTodos1.Enabled = true;
            }
        }


        /// <summary>
        /// Goes through the grid in row order, so when activating with a limit the first
        /// quantidadeMaxima rows are switched on and the rest are switched off.
        /// </summary>
        private void AtivaOuInativaLojas(bool ativar, int? quantidadeMaxima = null)
        {
            var qtdTentativas = 0;
            // Each store is written straight through LojaNegocio.AtualizaLoja, without Salva, so
            // an exception stops the loop, leaves earlier stores already updated and reaches the
            // caller's finally block.
            foreach (DataGridViewRow referenciaLinhaGrid in dgLojas.Rows)
            {
                var loja = (LojaTO)referenciaLinhaGrid.Tag;

                loja.Ativo = ativar;

                //cdPanel - excecao do SOT para as lojas a mais no cdpanel nao ativar, mesmo que o cliente nao tenha liberado
                if (qtdTentativas >= quantidadeMaxima)
                {
                    loja.Ativo = !ativar;
                }

                LojaNegocio.AtualizaLoja(loja);

                qtdTentativas += 1;

            }

            // Rebuilds the grid, which also refreshes the count and the add button from the new
            // active count.
            AtualizaGridLojas();

            string caption = TraducaoAlnolor.ObtemInstancia().PegaTexto("130561", "AvisoXX");
            MessageBox.Show(TraducaoAlnolor.ObtemInstancia().PegaTexto("130562", "As lojas foram atualizadas!XX"), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the server change dialog; the grid is not reloaded afterwards.
        /// </summary>
        private void btnAlterarConexao_Click(object sender, EventArgs e)
        {
            using (frTrocaServidor frTrocaServidor = new frTrocaServidor())
            {
                frTrocaServidor.ShowDialog();
            }
        }
        #endregion
        #endregion

        #region Componenet Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The five grid columns are code, name, server, authentication and
        /// active, and ShowDialog and AtualizaGridLojas write to them by index 0 to 4. Letting the
        /// user reorder columns changes only their display position, not those indices.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCfgLojas));
            this.dgLojas = new System.Windows.Forms.DataGridView();
            this.clCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLoja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAutenticacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtiva = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pBotoes = new System.Windows.Forms.Panel();
            this.btnAlterarConexao = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnAlterar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnRemover = new System.Windows.Forms.Button();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbQtd = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLimiteLicenca = new System.Windows.Forms.ToolStripStatusLabel();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            ((System.ComponentModel.ISupportInitialize)(this.dgLojas)).BeginInit();
            this.pBotoes.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgLojas
            // 
            this.dgLojas.AllowUserToAddRows = false;
            this.dgLojas.AllowUserToDeleteRows = false;
            this.dgLojas.AllowUserToOrderColumns = true;
            this.dgLojas.AllowUserToResizeRows = false;
            this.dgLojas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgLojas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLojas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clCodigo,
            this.clLoja,
            this.clServidor,
            this.clAutenticacao,
            this.colAtiva});
            this.dgLojas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgLojas.Location = new System.Drawing.Point(12, 12);
            this.dgLojas.Name = "dgLojas";
            this.dgLojas.RowHeadersVisible = false;
            this.dgLojas.Size = new System.Drawing.Size(755, 264);
            this.dgLojas.TabIndex = 0;
            this.dgLojas.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgLojas_RowPrePaint);
            // 
            // clCodigo
            // 
            dataGridViewCellStyle1.Format = "N0";
            this.clCodigo.DefaultCellStyle = dataGridViewCellStyle1;
            this.clCodigo.FillWeight = 70F;
            this.clCodigo.HeaderText = "CódigoX";
            this.clCodigo.MaxInputLength = 4;
            this.clCodigo.Name = "clCodigo";
            this.clCodigo.ReadOnly = true;
            this.clCodigo.Width = 70;
            // 
            // clLoja
            // 
            this.clLoja.FillWeight = 230F;
            this.clLoja.HeaderText = "LojaX";
            this.clLoja.Name = "clLoja";
            this.clLoja.ReadOnly = true;
            this.clLoja.Width = 230;
            // 
            // clServidor
            // 
            this.clServidor.HeaderText = "ServidorXX";
            this.clServidor.Name = "clServidor";
            this.clServidor.ReadOnly = true;
            this.clServidor.Width = 230;
            // 
            // clAutenticacao
            // 
            this.clAutenticacao.HeaderText = "Modo de AutenticaçãoXX";
            this.clAutenticacao.Name = "clAutenticacao";
            this.clAutenticacao.ReadOnly = true;
            this.clAutenticacao.Width = 170;
            // 
            // colAtiva
            // 
            this.colAtiva.DataPropertyName = "Ativo";
            this.colAtiva.FillWeight = 50F;
            this.colAtiva.HeaderText = "Ativa";
            this.colAtiva.Name = "colAtiva";
            this.colAtiva.ReadOnly = true;
            this.colAtiva.Width = 50;
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnAlterarConexao);
            this.pBotoes.Controls.Add(this.button1);
            this.pBotoes.Controls.Add(this.btnAlterar);
            this.pBotoes.Controls.Add(this.btnSair);
            this.pBotoes.Controls.Add(this.btnRemover);
            this.pBotoes.Controls.Add(this.btnAdicionar);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBotoes.Location = new System.Drawing.Point(773, 0);
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Size = new System.Drawing.Size(96, 305);
            this.pBotoes.TabIndex = 4;
            // 
            // btnAlterarConexao
            // 
            this.btnAlterarConexao.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAlterarConexao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.database;
            this.btnAlterarConexao.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAlterarConexao.Location = new System.Drawing.Point(9, 139);
            this.btnAlterarConexao.Name = "btnAlterarConexao";
            this.btnAlterarConexao.Size = new System.Drawing.Size(80, 39);
            this.btnAlterarConexao.TabIndex = 8;
            this.btnAlterarConexao.Tag = "28004";
            this.btnAlterarConexao.Text = "Alterar ConexãoXX";
            this.btnAlterarConexao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarConexao.UseVisualStyleBackColor = false;
            this.btnAlterarConexao.Click += new System.EventHandler(this.btnAlterarConexao_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
            this.button1.Location = new System.Drawing.Point(9, 218);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.TabIndex = 7;
            this.button1.Tag = "74";
            this.button1.Text = "AjudaX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.templates_write_16;
            this.btnAlterar.Location = new System.Drawing.Point(9, 99);
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(80, 25);
            this.btnAlterar.TabIndex = 5;
            this.btnAlterar.Tag = "116014";
            this.btnAlterar.Text = "AlterarX";
            this.btnAlterar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSair.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSair.ImageIndex = 4;
            this.btnSair.ImageList = this.imageList;
            this.btnSair.Location = new System.Drawing.Point(9, 265);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 1;
            this.btnSair.Tag = "116006";
            this.btnSair.Text = "SairX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "NAV_SALVAR.bmp");
            this.imageList.Images.SetKeyName(1, "NAV_EXCLUIR.bmp");
            this.imageList.Images.SetKeyName(2, "NAV_INCLUIR.bmp");
            this.imageList.Images.SetKeyName(3, "NAV_IGNORAR.bmp");
            this.imageList.Images.SetKeyName(4, "NAV_SAIR.bmp");
            this.imageList.Images.SetKeyName(5, "NAV_ULTIMO.bmp");
            this.imageList.Images.SetKeyName(6, "NAV_ANTERIOR.bmp");
            this.imageList.Images.SetKeyName(7, "NAV_PRIMEIRO.bmp");
            this.imageList.Images.SetKeyName(8, "NAV_PROXIMO.bmp");
            // 
            // btnRemover
            // 
            this.btnRemover.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icobtDesassociar;
            this.btnRemover.Location = new System.Drawing.Point(9, 55);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(80, 25);
            this.btnRemover.TabIndex = 2;
            this.btnRemover.Tag = "116013";
            this.btnRemover.Text = "RemoverX";
            this.btnRemover.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemover.UseVisualStyleBackColor = true;
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icobtAssociar;
            this.btnAdicionar.Location = new System.Drawing.Point(9, 12);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(80, 25);
            this.btnAdicionar.TabIndex = 1;
            this.btnAdicionar.Tag = "116012";
            this.btnAdicionar.Text = "AdicionarX";
            this.btnAdicionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdicionar.UseVisualStyleBackColor = true;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Código";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Loja";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "StringConexao";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lbQtd,
            this.tssLimiteLicenca});
            this.statusStrip.Location = new System.Drawing.Point(0, 305);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(869, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(187, 17);
            this.toolStripStatusLabel1.Tag = "116015";
            this.toolStripStatusLabel1.Text = "Quantidade de lojas cadastradas:X";
            // 
            // lbQtd
            // 
            this.lbQtd.Name = "lbQtd";
            this.lbQtd.Size = new System.Drawing.Size(13, 17);
            this.lbQtd.Text = "0";
            // 
            // tssLimiteLicenca
            // 
            this.tssLimiteLicenca.BackColor = System.Drawing.Color.Red;
            this.tssLimiteLicenca.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssLimiteLicenca.ForeColor = System.Drawing.Color.White;
            this.tssLimiteLicenca.Name = "tssLimiteLicenca";
            this.tssLimiteLicenca.Size = new System.Drawing.Size(525, 17);
            this.tssLimiteLicenca.Tag = "2002076";
            this.tssLimiteLicenca.Text = "Não foram encontradas licenças para ativação de novas lojas, Contratado = {0}, Em" +
    " uso = {1}XX";
            this.tssLimiteLicenca.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tssLimiteLicenca.Visible = false;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(12, 280);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 5;
            this.ucMarcaDesmarcaTodos1.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onMarcar);
            this.ucMarcaDesmarcaTodos1.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onDesmarcar);
            // 
            // frCfgLojas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 327);
            this.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.Controls.Add(this.pBotoes);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.dgLojas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(885, 366);
            this.Name = "frCfgLojas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116016";
            this.Text = "Configuração de lojas do MGV7 X";
            this.Load += new System.EventHandler(this.frCfgLojas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgLojas)).EndInit();
            this.pBotoes.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
