namespace Alnolor.MGV7.Formularios.Comuns.SelecaoDeOperadores
{
    partial class frSelecionaOperadores
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///  true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.ckOperadores = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(406, 390);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(320, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 390);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Tag = "20";
            this.btnSalvar.Text = "OKXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.pTraducao.Controls.Add(this.ckOperadores);
            this.pTraducao.Size = new System.Drawing.Size(318, 390);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 349);
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckOperadores;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(27, 357);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 6;
            // 
            // ckOperadores
            // 
            this.ckOperadores.CheckOnClick = true;
            this.ckOperadores.FormattingEnabled = true;
            this.ckOperadores.Location = new System.Drawing.Point(15, 12);
            this.ckOperadores.Name = "ckOperadores";
            this.ckOperadores.Size = new System.Drawing.Size(288, 334);
            this.ckOperadores.TabIndex = 0;
            // 
            // frSelecionaOperadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(406, 390);
            this.Name = "frSelecionaOperadores";
            this.Tag = "115280";
            this.Text = "Selecione os operadoresXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private Controles.CustomCheckedListBox ckOperadores;
    }
}
