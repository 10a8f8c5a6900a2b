namespace Alnolor.MGV7.Formularios.Base
{
    partial class frManutencaoCad
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ErrorProviderCad = new System.Windows.Forms.ErrorProvider(this.components);
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Size = new System.Drawing.Size(90, 336);
            // 
            // pTraducao
            // 
            this.pTraducao.Size = new System.Drawing.Size(508, 336);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 366);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 336);
            // 
            // ErrorProviderCad
            // 
            this.ErrorProviderCad.ContainerControl = this;
            // 
            // frManutencaoCad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 415);
            this.Name = "frManutencaoCad";
            this.Load += new System.EventHandler(this.frManutencaoCad_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
