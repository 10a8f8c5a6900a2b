namespace Alnolor.MGV6.Formularios.Comuns.CheckoutExpert
{
    partial class frConfiguracaoServidorCheckoutExpert
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbConfiguracoesCheckoutExpert = new System.Windows.Forms.GroupBox();
            this.btnTestar = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fProvedorErros)).BeginInit();
            this.gbConfiguracoesCheckoutExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(453, 139);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(367, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 139);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(6, 9);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(6, 39);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(6, 5);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbConfiguracoesCheckoutExpert);
            this.pTraducao.Size = new System.Drawing.Size(362, 139);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 98);
            // 
            // fProvedorErros
            // 
            this.fProvedorErros.ContainerControl = this;
            // 
            // gbConfiguracoesCheckoutExpert
            // 
            this.gbConfiguracoesCheckoutExpert.Controls.Add(this.btnTestar);
            this.gbConfiguracoesCheckoutExpert.Location = new System.Drawing.Point(8, 10);
            this.gbConfiguracoesCheckoutExpert.Name = "gbConfiguracoesCheckoutExpert";
            this.gbConfiguracoesCheckoutExpert.Size = new System.Drawing.Size(347, 118);
            this.gbConfiguracoesCheckoutExpert.TabIndex = 17;
            this.gbConfiguracoesCheckoutExpert.TabStop = false;
            this.gbConfiguracoesCheckoutExpert.Tag = "121012";
            this.gbConfiguracoesCheckoutExpert.Text = "Configurações Checkout Expert (Tyco)XX";
            // 
            // btnTestar
            // 
            this.btnTestar.Location = new System.Drawing.Point(142, 90);
            this.btnTestar.Name = "btnTestar";
            this.btnTestar.Size = new System.Drawing.Size(75, 23);
            this.btnTestar.TabIndex = 10002;
            this.btnTestar.Tag = "45011";
            this.btnTestar.Text = "TestarXX";
            this.btnTestar.UseVisualStyleBackColor = true;
            this.btnTestar.Click += new System.EventHandler(this.btnTestar_Click);
            // 
            // frConfiguracaoServidorCheckoutExpert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 139);
            this.Name = "frConfiguracaoServidorCheckoutExpert";
            this.Tag = "116737";
            this.Text = "Checkout Expert (Tyco)";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fProvedorErros)).EndInit();
            this.gbConfiguracoesCheckoutExpert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ErrorProvider fProvedorErros;
        private System.Windows.Forms.GroupBox gbConfiguracoesCheckoutExpert;
        private System.Windows.Forms.Button btnTestar;

    }
}
