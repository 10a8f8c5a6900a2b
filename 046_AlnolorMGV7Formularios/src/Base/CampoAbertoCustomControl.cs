/*
 * A user control that pairs a label with a ValidacaoTextBox. The text box is required, validates
 * while the user types, and is anchored on all four sides so it stretches with the control.
 */
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Base
{
    /// <summary>
    /// Custom control com um label e um campo textbox de texto livre com validação.
    /// </summary>
    public class CampoAbertoCustomControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer FComponents = null;
        #region Controles

        #region CampoAbertoCustomControl
        /// <summary>
        /// Public, like the label, so a host form can change the validation settings or the label
        /// text after InitializeComponent has set the defaults below.
        /// </summary>
        public ValidacaoTextBox txtCampoAberto;
        public System.Windows.Forms.Label lbPesquisa;
        #endregion

        #endregion

        #region Construtor
        public CampoAbertoCustomControl()
        // O construtor da classe.
        {
            InitializeComponent();
        }
        #endregion

        #region Métodos de Inicialização
        protected override void Dispose(bool disposing)
        // Libera os recursos do componente.
        {
            // FComponents is released only on an explicit Dispose call; base.Dispose always runs
            // afterwards.
            if (disposing)
            {
                if (FComponents != null)
                    FComponents.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        // Inicilaiza as propriedades do componente.
        {
            this.lbPesquisa = new System.Windows.Forms.Label();
            this.txtCampoAberto = new ValidacaoTextBox();
            this.SuspendLayout();
            // 
            // lbPesquisa
            // 
            this.lbPesquisa.Location = new System.Drawing.Point(4, 4);
            this.lbPesquisa.Name = "lbPesquisa";
            this.lbPesquisa.Size = new System.Drawing.Size(74, 13);
            this.lbPesquisa.TabIndex = 1;
            this.lbPesquisa.Tag = "0030";
            this.lbPesquisa.Text = "PesquisaXXX:";
            this.lbPesquisa.AutoSize = true;
            // 
            // txtCampoAberto
            // 
            this.txtCampoAberto.ControleNavegacao = null;
            this.txtCampoAberto.ExpressaoRegular = "";
            this.txtCampoAberto.Location = new System.Drawing.Point(88, 2);
            this.txtCampoAberto.Name = "txtCampoAberto";
            this.txtCampoAberto.Obrigatorio = true;
            this.txtCampoAberto.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtCampoAberto.ProvedorValidacao = null;
            this.txtCampoAberto.Size = new System.Drawing.Size(334, 20);
            this.txtCampoAberto.TabIndex = 0;
            this.txtCampoAberto.Anchor= System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
