/*
 * Builds a composite control that pairs a caption label with a validating text box that is
 * required, validates as the user types and stretches with the control. Both parts are public
 * fields, so the hosting form can read and configure them directly.
 */
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Formularios.Base
{
    public class CampoAbertoCustomControl : UserControl
    {
        public Controles.ValidacaoTextBox txtCampoAberto;
        public Label lbPesquisa;
        private System.ComponentModel.IContainer FComponents = null;

        public CampoAbertoCustomControl()
        {
            this.InitializeComponent();
        }

        #region Methods 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (FComponents != null))
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbPesquisa = new System.Windows.Forms.Label();
            this.txtCampoAberto = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.SuspendLayout();
            // 
            // lbPesquisa
            // 
            this.lbPesquisa.AutoSize = true;
            this.lbPesquisa.Location = new System.Drawing.Point(4, 4);
            this.lbPesquisa.Name = "lbPesquisa";
            this.lbPesquisa.Size = new System.Drawing.Size(74, 13);
            this.lbPesquisa.TabIndex = 1;
            this.lbPesquisa.Tag = "0030";
            this.lbPesquisa.Text = "PesquisaXXX:";
            // 
            // txtCampoAberto
            // 
            this.txtCampoAberto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCampoAberto.ControleNavegacao = null;
            this.txtCampoAberto.ExpressaoRegular = "";
            this.txtCampoAberto.Location = new System.Drawing.Point(88, 2);
            this.txtCampoAberto.Name = "txtCampoAberto";
            this.txtCampoAberto.Obrigatorio = true;
            this.txtCampoAberto.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCampoAberto.ProvedorValidacao = null;
            this.txtCampoAberto.Size = new System.Drawing.Size(334, 20);
            this.txtCampoAberto.TabIndex = 0;
            this.txtCampoAberto.TagErro = 0;
            this.txtCampoAberto.ValidaEmTempoDeDigitacao = true;
            // 
            // CampoAbertoCustomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbPesquisa);
            this.Controls.Add(this.txtCampoAberto);
            this.Name = "CampoAbertoCustomControl";
            this.Size = new System.Drawing.Size(445, 34);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
