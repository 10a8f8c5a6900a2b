/*
 * Lets the user switch system features and registrations on or off for the code from
 * InformacoesMGV.CodigoLojaOuMatriz, using one checked list per tab. On load and on cancel,
 * PreencheFuncionalidades reads both lists through FuncionalidadesSistemaNegocio, drops hardkey
 * features when a hardware key is absent, and checks each item from its Ativa flag. Saving copies
 * the check states back into the bound objects and writes both lists in one transaction, with
 * feature code 2 able to force every registration off, and then reloads. Selecting an item shows
 * its translated help text in the box above that list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Formularios.Comuns.FuncionalidadesECadastros
{
    public class frFuncionalidadesECadastros : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {
        #region Designer
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Holds the bound FuncionalidadesMGVTO feature items; an item's checked state mirrors its
        /// Ativa flag.
        /// </summary>
        private System.Windows.Forms.CheckedListBox cklFuncionalidades;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private System.Windows.Forms.Label lblFuncionalidades;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos2;
        private System.Windows.Forms.Label lblCadastros;
        /// <summary>
        /// Same as cklFuncionalidades but for the registration entries, which are never filtered by
        /// hardkey.
        /// </summary>
        private System.Windows.Forms.CheckedListBox cklCadastros;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read-only box refilled on each feature selection change; cleared when the item has no
        /// help tag.
        /// </summary>
        private TextBox txHelpFuncionalidade;
        private TextBox txHelpCadastro;
        #endregion

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public frFuncionalidadesECadastros()
        {
            // Only builds and wires the controls; the lists are filled later by the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Evento de carregamento do form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frFuncionalidadesECadastros_Load(object sender, EventArgs e)
        {
            // Skips data access when the form is opened in the designer.
            if (!this.DesignMode)
            {
                PreencheFuncionalidades();
                // Opens on the features tab.
                tabControl1.SelectedIndex = 0;
            }   
        }

        /// <summary>
        /// Funcao para preencher o grid de funcionalidades
        /// </summary>
        private void PreencheFuncionalidades()
        {
            // This business object reads both lists, feature entries and registration entries, for
            // the same code.
            FuncionalidadesSistemaNegocio funcionalidadeSisNeg = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // Only entries of type Funcionalidade are returned here; registrations come from a
            // second call below.
            List<FuncionalidadesMGVTO> listaFuncionalidades = funcionalidadeSisNeg.ListaTraduzida(TipoFuncionalidadeEnum.Funcionalidade);

            // When either hardware key is missing, features marked with a hardkey attribute are
            // left off the list. Saving only walks the listed items, so their stored state stays
            // as it was.
            if (!Funcoes.ExisteHardkeyED() || !Funcoes.ExisteHardkeyUpdate())
            {
                // Matches are collected first and removed after the loop.
                List<FuncionalidadesMGVTO> listaParaRemover = new List<FuncionalidadesMGVTO>();
                foreach (FuncionalidadesMGVTO funcionalidade in listaFuncionalidades)
                {
                    // Codigo is converted to Int16 and cast to the enum; a value outside the Int16
                    // range throws here, and the Load handler does not catch it.
                    FuncionalidadesSistemaEnum funcionalidadeEnum = (FuncionalidadesSistemaEnum) Convert.ToInt16(funcionalidade.Codigo);

                    if (LeitorAtributoMGV.PossuiAtributoTipoHardkey(funcionalidadeEnum)) //// Verifica se a funcionalidade possui atributo de hardkey
                        listaParaRemover.Add(funcionalidade);

                }
                // Removal is done after the loop because a list cannot be changed while it is
                // being enumerated.
                listaFuncionalidades.RemoveAll(delegate(FuncionalidadesMGVTO element)
                {
                    return listaParaRemover.Contains(element);
                });
            }

            // DataSource is cleared first because Items cannot be modified while the list is
            // data-bound.
            cklFuncionalidades.DataSource = null;
            cklFuncionalidades.Items.Clear();
            // DisplayMember and ValueMember are set after DataSource, so each item shows
            // DescricaoTO while Codigo is its value.
            cklFuncionalidades.DataSource = listaFuncionalidades;
            cklFuncionalidades.DisplayMember = "DescricaoTO";
            cklFuncionalidades.ValueMember = "Codigo";
            // Binding does not carry checked state, so each item's check is set from Ativa after
            // binding.
            for (int i = 0; i < cklFuncionalidades.Items.Count; i++)
            {
                // Every item is a FuncionalidadesMGVTO because the list was bound just above.
                FuncionalidadesMGVTO funcionalidade = cklFuncionalidades.Items[i] as FuncionalidadesMGVTO;
                cklFuncionalidades.SetItemChecked(i, funcionalidade.Ativa);
            }

            FuncionalidadesSistemaNegocio cadastrosSisNeg = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // Returns every registration entry, with no hardkey filtering.
            List<FuncionalidadesMGVTO> listaCadastros = funcionalidadeSisNeg.ListaTraduzida(TipoFuncionalidadeEnum.Cadastro);

            cklCadastros.DataSource = null;
            cklCadastros.Items.Clear();
            cklCadastros.DataSource = listaCadastros;
            cklCadastros.DisplayMember = "DescricaoTO";
            cklCadastros.ValueMember = "Codigo";
            for (int i = 0; i < cklCadastros.Items.Count; i++)
            {
                FuncionalidadesMGVTO funcionalidade = cklCadastros.Items[i] as FuncionalidadesMGVTO;
                cklCadastros.SetItemChecked(i, funcionalidade.Ativa);
            }
        }

        /// <summary>
        /// Evento do botao cancelar para reverter a seleção
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Discards unsaved checks by reloading the stored state.
            PreencheFuncionalidades();
        }

        /// <summary>
        /// Evento do botao salvar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // A new business object is created for each save, so the transaction below covers only
            // this click.
            FuncionalidadesSistemaNegocio funcionalidadeSisNeg = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // Binds the transaction to the same business object that runs both updates.
            TransactionFacade transFacade = TransactionFacade.ObtemInstancia(funcionalidadeSisNeg);

            try
            {
                funcionalidadeSisNeg.AbreConexao();
                // Keeps the business object on the open connection so both updates share one
                // transaction. The finally block restores this and closes the connection even on
                // failure.
                funcionalidadeSisNeg.TrabalharDesconectado = false;
                // Begins only after the connection is open, so both updates run inside it.
                transFacade.BeginTransaction();

                // Starts true so that, when code 2 is not in the list, registrations are saved
                // exactly as checked.
                bool ativaCadastro = true;
                // Built from the visible items in their displayed order, so hidden hardkey
                // features are not sent.
                List<FuncionalidadesMGVTO> listaFuncionalidades = new List<FuncionalidadesMGVTO>();
                for (int i = 0; i < cklFuncionalidades.Items.Count; i++)
                {
                    FuncionalidadesMGVTO funcionalidade = cklFuncionalidades.Items[i] as FuncionalidadesMGVTO;
                    listaFuncionalidades.Add(funcionalidade);

                    // Ativa is written onto the bound objects themselves. After a rollback they
                    // still hold the unsaved choices, because nothing reloads them.
                    funcionalidade.Ativa = cklFuncionalidades.GetItemChecked(i);
                    // The feature with code 2 governs every registration: its checked state here
                    // decides whether the registration checks below are saved or all forced off.
                    if (Convert.ToInt32(funcionalidade.Codigo) == 2) //desabilita os cadastros
                        ativaCadastro = funcionalidade.Ativa;
                }
                // Writes the features first; their changes stay uncommitted until the
                // registrations are also written.
                funcionalidadeSisNeg.AtualizaListaFuncionalidades(listaFuncionalidades);

                // This loop must stay after the feature loop, since it reads ativaCadastro set
                // there.
                listaFuncionalidades = new List<FuncionalidadesMGVTO>();
                // Example: if code 2 was unchecked, a registration the user checked is still saved
                // with Ativa false, and after the reload it shows unchecked.
                for (int i = 0; i < cklCadastros.Items.Count; i++)
                {
                    FuncionalidadesMGVTO funcionalidade = cklCadastros.Items[i] as FuncionalidadesMGVTO;
                    listaFuncionalidades.Add(funcionalidade);
                    if (ativaCadastro)
                        funcionalidade.Ativa = cklCadastros.GetItemChecked(i);
                    else
                        funcionalidade.Ativa = false;
                }
                funcionalidadeSisNeg.AtualizaListaFuncionalidades(listaFuncionalidades);

                // Commits only after both updates succeed; the reload and the message follow the
                // commit.
                transFacade.CommitTransaction();

                // Reloads from storage so the screen shows what was actually saved.
                PreencheFuncionalidades();
                // The title and the success text both come from translation tags.
                string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                string sucesso = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");
                Controles.CustomMessageBox.Custom(this, titulo, sucesso, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Rolls back both lists together, so a failure never leaves features saved without
                // their registrations.
                transFacade.RollBackTransaction();

                // Logs the error with the class name, the method name and the current user code
                // before the base form handles the exception.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // Inherited from the base form.
                TrataException(ex);
            }
            finally
            {
                funcionalidadeSisNeg.TrabalharDesconectado = true;
                funcionalidadeSisNeg.FinalizaConexao();
            }
        }

        private void cklFuncionalidades_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so the box is only cleared.
            FuncionalidadesMGVTO funcionalidade = cklFuncionalidades.SelectedItem as FuncionalidadesMGVTO;
            txHelpFuncionalidade.Text = string.Empty;
            // Help text is looked up only for a positive tag; otherwise the box stays blank.
            if (funcionalidade != null && funcionalidade.TagHelp > 0)
            {
                // Uses the cached tag translation.
                txHelpFuncionalidade.Text = TraducaoAlnolor.TraduzTagCache(funcionalidade.TagHelp, "");
            }
        }

        private void cklCadastros_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same as the feature list: clears the help box, then fills it only for a selected
            // item with a positive TagHelp.
            FuncionalidadesMGVTO funcionalidade = cklCadastros.SelectedItem as FuncionalidadesMGVTO;
            txHelpCadastro.Text = string.Empty;
            if (funcionalidade != null && funcionalidade.TagHelp > 0)
            {
                txHelpCadastro.Text = TraducaoAlnolor.TraduzTagCache(funcionalidade.TagHelp, "");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal; the managed components container is released before the
            // base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs, each with a help box, a label, a sorted check-on-click list and a
        /// mark-all control linked to that list. It also resizes the panels and wires the save and
        /// cancel buttons inherited from frManutencaoEspecifico, and hooks the Load and selection
        /// handlers. Layout is suspended at the start and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txHelpFuncionalidade = new System.Windows.Forms.TextBox();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.cklFuncionalidades = new System.Windows.Forms.CheckedListBox();
            this.lblFuncionalidades = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txHelpCadastro = new System.Windows.Forms.TextBox();
            this.ucMarcaDesmarcaTodos2 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.cklCadastros = new System.Windows.Forms.CheckedListBox();
            this.lblCadastros = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // pPrincipal
            //
            this.pPrincipal.Size = new System.Drawing.Size(643, 502);
            //
            // pBotoes
            //
            this.pBotoes.Location = new System.Drawing.Point(557, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 502);
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            //
            // pTraducao
            //
            this.pTraducao.Controls.Add(this.tabControl1);
            this.pTraducao.Size = new System.Drawing.Size(553, 502);
            //
            // pSair
            //
            this.pSair.Location = new System.Drawing.Point(0, 461);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(547, 496);
            this.tabControl1.TabIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.txHelpFuncionalidade);
            this.tabPage1.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.tabPage1.Controls.Add(this.lblFuncionalidades);
            this.tabPage1.Controls.Add(this.cklFuncionalidades);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(539, 470);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "115611";
            this.tabPage1.Text = "FuncionalidadesXX";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // txHelpFuncionalidade
            //
            this.txHelpFuncionalidade.BackColor = System.Drawing.Color.White;
            this.txHelpFuncionalidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txHelpFuncionalidade.ForeColor = System.Drawing.Color.Black;
            this.txHelpFuncionalidade.HideSelection = false;
            this.txHelpFuncionalidade.Location = new System.Drawing.Point(7, 6);
            this.txHelpFuncionalidade.Multiline = true;
            this.txHelpFuncionalidade.Name = "txHelpFuncionalidade";
            this.txHelpFuncionalidade.ReadOnly = true;
            this.txHelpFuncionalidade.Size = new System.Drawing.Size(522, 84);
            this.txHelpFuncionalidade.TabIndex = 5;
            //
            // ucMarcaDesmarcaTodos1
            //
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.cklFuncionalidades;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(8, 437);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 4;
            //
            // cklFuncionalidades
            //
            this.cklFuncionalidades.CheckOnClick = true;
            this.cklFuncionalidades.FormattingEnabled = true;
            this.cklFuncionalidades.Location = new System.Drawing.Point(6, 112);
            this.cklFuncionalidades.Name = "cklFuncionalidades";
            this.cklFuncionalidades.Size = new System.Drawing.Size(524, 319);
            this.cklFuncionalidades.Sorted = true;
            this.cklFuncionalidades.TabIndex = 2;
            this.cklFuncionalidades.SelectedIndexChanged += new System.EventHandler(this.cklFuncionalidades_SelectedIndexChanged);
            //
            // lblFuncionalidades
            //
            this.lblFuncionalidades.AutoSize = true;
            this.lblFuncionalidades.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFuncionalidades.Location = new System.Drawing.Point(5, 93);
            this.lblFuncionalidades.Name = "lblFuncionalidades";
            this.lblFuncionalidades.Size = new System.Drawing.Size(129, 17);
            this.lblFuncionalidades.TabIndex = 3;
            this.lblFuncionalidades.Tag = "115613";
            this.lblFuncionalidades.Text = "FuncionalidadesXX";
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.txHelpCadastro);
            this.tabPage2.Controls.Add(this.ucMarcaDesmarcaTodos2);
            this.tabPage2.Controls.Add(this.lblCadastros);
            this.tabPage2.Controls.Add(this.cklCadastros);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(539, 470);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "115612";
            this.tabPage2.Text = "CadastrosXX";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // txHelpCadastro
            //
            this.txHelpCadastro.BackColor = System.Drawing.Color.White;
            this.txHelpCadastro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txHelpCadastro.ForeColor = System.Drawing.Color.Black;
            this.txHelpCadastro.HideSelection = false;
            this.txHelpCadastro.Location = new System.Drawing.Point(6, 6);
            this.txHelpCadastro.Multiline = true;
            this.txHelpCadastro.Name = "txHelpCadastro";
            this.txHelpCadastro.ReadOnly = true;
            this.txHelpCadastro.Size = new System.Drawing.Size(522, 84);
            this.txHelpCadastro.TabIndex = 6;
            //
            // ucMarcaDesmarcaTodos2
            //
            this.ucMarcaDesmarcaTodos2.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos2.CheckedListBoxParam = this.cklCadastros;
            this.ucMarcaDesmarcaTodos2.ListViewParam = null;
            this.ucMarcaDesmarcaTodos2.Location = new System.Drawing.Point(8, 439);
            this.ucMarcaDesmarcaTodos2.Name = "ucMarcaDesmarcaTodos2";
            this.ucMarcaDesmarcaTodos2.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos2.TabIndex = 5;
            //
            // cklCadastros
            //
            this.cklCadastros.CheckOnClick = true;
            this.cklCadastros.FormattingEnabled = true;
            this.cklCadastros.Location = new System.Drawing.Point(6, 115);
            this.cklCadastros.Name = "cklCadastros";
            this.cklCadastros.Size = new System.Drawing.Size(524, 319);
            this.cklCadastros.Sorted = true;
            this.cklCadastros.TabIndex = 2;
            this.cklCadastros.SelectedValueChanged += new System.EventHandler(this.cklCadastros_SelectedValueChanged);
            //
            // lblCadastros
            //
            this.lblCadastros.AutoSize = true;
            this.lblCadastros.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCadastros.Location = new System.Drawing.Point(6, 96);
            this.lblCadastros.Name = "lblCadastros";
            this.lblCadastros.Size = new System.Drawing.Size(90, 17);
            this.lblCadastros.TabIndex = 3;
            this.lblCadastros.Tag = "115614";
            this.lblCadastros.Text = "CadastrosXX";
            //
            // frFuncionalidadesECadastros
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(643, 502);
            this.Name = "frFuncionalidadesECadastros";
            this.Tag = "115610";
            this.Text = "Definir cadastros e funcionalidades disponíveisXX";
            this.Load += new System.EventHandler(this.frFuncionalidadesECadastros_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
