/*
 * Lets the user choose whether a general export covers every item or a single item, and records
 * that choice in an ExportarGeralTO. The constructor loads the logged-in store's items into
 * cbItem, behind a placeholder entry. txtItem and cbItem are kept in step: typing a code and
 * leaving the box selects the matching entry, and picking an entry copies its code back. On OK the
 * choice is validated and written into the TO; if validation fails, a message is shown and the
 * dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frExportarArquivoGeral : frManutencaoEspecifico
    {
        /// <summary>
        /// Filled by btnOK_Click with the chosen mode and item. The constructor creates a fresh
        /// instance, so it is not null unless the setter replaces it.
        /// </summary>
        private ExportarGeralTO FExportarGeralTO;

        public ExportarGeralTO ExportarGeralTO
        {
            set { FExportarGeralTO = value; }
            get { return FExportarGeralTO; }
        }

        public frExportarArquivoGeral()
        {
            // This must run before AtualizaListaItem, because cbItem, which that method binds, is
            // created here.
            InitializeComponent();

            FExportarGeralTO = new ExportarGeralTO();

            AtualizaListaItem();
        }

        private void AtualizaListaItem()
        {
            try
            {
                var vItemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<AbstractTO> vListaTO = new List<AbstractTO>();
                TraducaoAlnolor vTraducao = TraducaoAlnolor.ObtemInstancia();

                vListaTO = vItemNegocio.SelecionaTOs();
                // The placeholder is inserted at index 0 so that no real item starts out selected.
                // ValidaDadosExportarArquivoGeral treats index 0 as no choice.
                VazioTO vVazioTO = new VazioTO(vTraducao.TraduzTag(47));
                vListaTO.Insert(0, vVazioTO);

                this.cbItem.DataSource = vListaTO;
                // Codigo is both the shown text and the value, so txtItem_Leave can match typed
                // text against the shown entries and then select by value.
                this.cbItem.DisplayMember = "Codigo";
                this.cbItem.ValueMember = "Codigo";
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private bool ValidaDadosExportarArquivoGeral()
        {
            // Only single-item mode is checked, and it fails when nothing or the placeholder at
            // index 0 is selected. All-items mode always passes.
            bool vRetorno = true;

            if (this.rbItem.Checked == true)
            {
                if (this.cbItem.SelectedIndex <= 0)
                {
                    vRetorno = false;
                }
            }

            return vRetorno;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidaDadosExportarArquivoGeral() == true)
                {
                    this.ExportarGeralTO.TodosItens = this.rbTodos.Checked;

                    if (this.cbItem.SelectedValue != null)
                    {
                        ItemTO vItemTO = new ItemTO();

                        vItemTO.Codigo = this.cbItem.SelectedValue.ToString();

                        this.ExportarGeralTO.Item = vItemTO;
                    }

                    this.Close();
                }
                else
                {
                    this.MostraMensagem("110504");

                    // btnSalvar has DialogResult.OK, so resetting it to None keeps the dialog open
                    // after the validation message.
                    this.DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// CheckedChanged fires both when rbItem is checked and when it is unchecked. Unchecking
        /// it, by choosing rbTodos, disables both controls and clears them, so no item text is left
        /// behind.
        /// </summary>
        private void rbItem_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                this.cbItem.Enabled = true;
                this.txtItem.Enabled = true;
            }
            else
            {
                this.cbItem.Enabled = false;
                this.txtItem.Enabled = false;

                this.cbItem.SelectedValue = string.Empty;
                this.txtItem.Text = string.Empty;
            }
            
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void txtItem_Leave(object sender, EventArgs e)
        {
            // A blank box leaves the selection as it is. Otherwise the typed code is matched
            // exactly against the shown codes. For example, "123" selects an entry shown as "123",
            // and a code with no match clears the selection by setting an empty value.
            if (txtItem.Text.Trim() != string.Empty)
            {
                int vIndex = this.cbItem.FindStringExact(txtItem.Text);

                if (vIndex >= 0)
                {
                    this.cbItem.SelectedValue = txtItem.Text;
                }
                else
                {
                    this.cbItem.SelectedValue = string.Empty;
                }
            }
        }

        private void cbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casting relies on every bound entry being an AbstractTO, which holds for the
            // List<AbstractTO> bound in AtualizaListaItem. An entry with a null or empty Codigo
            // clears the box.
            if (this.cbItem.SelectedItem != null)
            {
                AbstractTO vAbstractTO = (AbstractTO)this.cbItem.SelectedItem;

                if (!string.IsNullOrEmpty(vAbstractTO.Codigo))
                {
                    this.txtItem.Text = vAbstractTO.Codigo;
                }
                else
                {
                    this.txtItem.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit dispose and only if it was created;
            // base.Dispose handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbModoDeExportacaoDoArquivo = new System.Windows.Forms.GroupBox();
            this.cbItem = new System.Windows.Forms.ComboBox();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.rbTodos = new System.Windows.Forms.RadioButton();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbModoDeExportacaoDoArquivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(303, 158);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(217, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 158);
            // 
            // btnSalvar
            // 
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSalvar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Tag = "110226";
            this.btnSalvar.Text = "OKXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Tag = "35";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbModoDeExportacaoDoArquivo);
            this.pTraducao.Size = new System.Drawing.Size(218, 158);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 117);
            // 
            // gbModoDeExportacaoDoArquivo
            // 
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.cbItem);
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.txtItem);
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.rbItem);
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.rbTodos);
            this.gbModoDeExportacaoDoArquivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbModoDeExportacaoDoArquivo.Location = new System.Drawing.Point(0, 0);
            this.gbModoDeExportacaoDoArquivo.Name = "gbModoDeExportacaoDoArquivo";
            this.gbModoDeExportacaoDoArquivo.Size = new System.Drawing.Size(218, 158);
            this.gbModoDeExportacaoDoArquivo.TabIndex = 1;
            this.gbModoDeExportacaoDoArquivo.TabStop = false;
            this.gbModoDeExportacaoDoArquivo.Tag = "110205";
            this.gbModoDeExportacaoDoArquivo.Text = "Modo de exportação do arquivo: XX";
            // 
            // cbItem
            // 
            this.cbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem.Enabled = false;
            this.cbItem.FormattingEnabled = true;
            this.cbItem.Location = new System.Drawing.Point(90, 97);
            this.cbItem.Name = "cbItem";
            this.cbItem.Size = new System.Drawing.Size(121, 21);
            this.cbItem.TabIndex = 3;
            this.cbItem.SelectedIndexChanged += new System.EventHandler(this.cbItem_SelectedIndexChanged);
            // 
            // txtItem
            // 
            this.txtItem.Enabled = false;
            this.txtItem.Location = new System.Drawing.Point(12, 97);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(72, 20);
            this.txtItem.TabIndex = 2;
            this.txtItem.Leave += new System.EventHandler(this.txtItem_Leave);
            // 
            // rbItem
            // 
            this.rbItem.AutoSize = true;
            this.rbItem.Location = new System.Drawing.Point(12, 74);
            this.rbItem.Name = "rbItem";
            this.rbItem.Size = new System.Drawing.Size(112, 17);
            this.rbItem.TabIndex = 1;
            this.rbItem.Tag = "110207";
            this.rbItem.Text = "Apenas o item: XX";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.CheckedChanged += new System.EventHandler(this.rbItem_CheckedChanged);
            // 
            // rbTodos
            // 
            this.rbTodos.AutoSize = true;
            this.rbTodos.Checked = true;
            this.rbTodos.Location = new System.Drawing.Point(12, 39);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.Size = new System.Drawing.Size(108, 17);
            this.rbTodos.TabIndex = 0;
            this.rbTodos.TabStop = true;
            this.rbTodos.Tag = "110206";
            this.rbTodos.Text = "Todos os itensXX";
            this.rbTodos.UseVisualStyleBackColor = true;
            // 
            // frExportarArquivoGeral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 158);
            this.Name = "frExportarArquivoGeral";
            this.Tag = "110202";
            this.Text = "Arquivo Geral XX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbModoDeExportacaoDoArquivo.ResumeLayout(false);
            this.gbModoDeExportacaoDoArquivo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbModoDeExportacaoDoArquivo;
        private System.Windows.Forms.ComboBox cbItem;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.RadioButton rbTodos;
    }
}
