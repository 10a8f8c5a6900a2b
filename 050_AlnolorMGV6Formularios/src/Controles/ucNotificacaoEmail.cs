/*
 * A user control that pairs a combo box of email accounts with success and failure checkboxes and
 * exposes them as properties to a host form. The host loads the accounts through Emails, which
 * binds them by Codigo and DescricaoTO and clears the selection. EmailNotificacao then reads or
 * picks the chosen account. The new button opens an account dialog; when the dialog returns an
 * account, the control adds it, re-sorts the list, rebinds it and selects the new entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;

namespace Alnolor.MGV6.Formularios.Controles
{
    public class ucNotificacaoEmail : UserControl
    {
        private ValidacaoCheckBox ckEnviarNotificacaoFalha;
        private ValidacaoCheckBox ckEnviarNotificacaoSucesso;
        private Button btNovoEmail;
        private ValidacaoComboBox cbEmailNotificacao;
        private Label label2;
        private Button btnLimpar;
        private IContainer components = null;

        public ucNotificacaoEmail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter is private. It returns the bound list, or a new empty list when DataSource is
        /// null or not a List&lt;AbstractTO&gt;, so additions work without a null check.
        /// </summary>
        public List<AbstractTO> Emails
        {
            private get
            {
                var ds = cbEmailNotificacao.DataSource as List<AbstractTO>;
                ds = ds ?? new List<AbstractTO>();
                return ds;
            }
            set
            {
                cbEmailNotificacao.DataSource = value;
                cbEmailNotificacao.DisplayMember = "DescricaoTO";
                cbEmailNotificacao.ValueMember = "Codigo";
                // Resetting to -1 after binding means a freshly loaded list never starts with a
                // default choice.
                cbEmailNotificacao.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. The setter matches by Codigo through ValueMember.
        /// </summary>
        public AbstractTO EmailNotificacao
        {
            get
            {
                AbstractTO to = null;
                if (cbEmailNotificacao.SelectedItem != null)
                    to = cbEmailNotificacao.SelectedItem as AbstractTO;
                return to;
            }
            set
            {
                if (value == null)
                    cbEmailNotificacao.SelectedIndex = -1;
                else
                    cbEmailNotificacao.SelectedValue = value.Codigo;
            }
        }

        public bool EnviarEmailSucesso
        {
            get { return ckEnviarNotificacaoSucesso.Checked; }
            set { ckEnviarNotificacaoSucesso.Checked = value; }
        }

        public bool EnviarEmailFalha
        {
            get { return ckEnviarNotificacaoFalha.Checked; }
            set { ckEnviarNotificacaoFalha.Checked = value; }
        }

        private void btNovoEmail_Click(object sender, EventArgs e)
        {
            using (var frCadContaEmail = new frCadContaEmail())
            {
                frCadContaEmail.EstadoSomenteDeEdicao = true;
                frCadContaEmail.ShowDialog();
                var contaEmail = frCadContaEmail.ContaEmail;
                if (contaEmail != null)
                {
                    // Adding, sorting and reassigning through the Emails setter rebinds the combo
                    // and clears its selection, so the new account is reselected afterwards. For
                    // example, [B, D] plus C becomes [B, C, D] with C selected.
                    var itens = Emails;
                    itens.Add(contaEmail);
                    itens =
                        itens.OrderBy(p => p.DescricaoTO).ToList();
                    Emails = itens;
                    cbEmailNotificacao.SelectedValue = contaEmail.Codigo;
                }

            }
        }
       
        private void btnLimpar_Click(object sender, EventArgs e)
        {
         try{
            if (cbEmailNotificacao.SelectedIndex >=0)
            {
                cbEmailNotificacao.SelectedIndex = -1;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ucNotificacaoEmail));
            btNovoEmail = new Button();
            label2 = new Label();
            btnLimpar = new Button();
            ckEnviarNotificacaoFalha = new ValidacaoCheckBox();
            ckEnviarNotificacaoSucesso = new ValidacaoCheckBox();
            cbEmailNotificacao = new ValidacaoComboBox(components);
            SuspendLayout();
            // 
            // btNovoEmail
            // 
            btNovoEmail.Image = (Image)resources.GetObject("btNovoEmail.Image");
            btNovoEmail.ImageAlign = ContentAlignment.TopLeft;
            btNovoEmail.Location = new Point(318, 0);
            btNovoEmail.Name = "btNovoEmail";
            btNovoEmail.Size = new Size(72, 23);
            btNovoEmail.TabIndex = 5;
            btNovoEmail.Tag = "116992";
            btNovoEmail.Text = "NovoXX";
            btNovoEmail.TextAlign = ContentAlignment.MiddleRight;
            btNovoEmail.TextImageRelation = TextImageRelation.ImageBeforeText;
            btNovoEmail.UseVisualStyleBackColor = true;
            btNovoEmail.Click += new EventHandler(btNovoEmail_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(0, 5);
            label2.Name = "label2";
            label2.Size = new Size(124, 13);
            label2.TabIndex = 3;
            label2.Tag = "116991";
            label2.Text = " Email de Notificação XX";
            // 
            // btnLimpar
            // 
            btnLimpar.Image = Properties.Resources.clean_16x16;
            btnLimpar.ImageAlign = ContentAlignment.TopLeft;
            btnLimpar.Location = new Point(396, 0);
            btnLimpar.Name = "btnLimpar";
            btnLimpar.Size = new Size(72, 23);
            btnLimpar.TabIndex = 8;
            btnLimpar.Tag = "43022";
            btnLimpar.Text = "LimparXX";
            btnLimpar.TextAlign = ContentAlignment.MiddleRight;
            btnLimpar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLimpar.UseVisualStyleBackColor = true;
            btnLimpar.Click += new EventHandler(btnLimpar_Click);
            // 
            // ckEnviarNotificacaoFalha
            // 
            ckEnviarNotificacaoFalha.AutoSize = true;
            ckEnviarNotificacaoFalha.Checked = true;
            ckEnviarNotificacaoFalha.CheckState = CheckState.Checked;
            ckEnviarNotificacaoFalha.ControleNavegacao = null;
            ckEnviarNotificacaoFalha.Location = new Point(286, 27);
            ckEnviarNotificacaoFalha.Name = "ckEnviarNotificacaoFalha";
            ckEnviarNotificacaoFalha.Size = new Size(187, 17);
            ckEnviarNotificacaoFalha.TabIndex = 7;
            ckEnviarNotificacaoFalha.Tag = "116994";
            ckEnviarNotificacaoFalha.Text = "Enviar e-mail em caso de FalhaXX";
            ckEnviarNotificacaoFalha.UseVisualStyleBackColor = true;
            // 
            // ckEnviarNotificacaoSucesso
            // 
            ckEnviarNotificacaoSucesso.AutoSize = true;
            ckEnviarNotificacaoSucesso.Checked = true;
            ckEnviarNotificacaoSucesso.CheckState = CheckState.Checked;
            ckEnviarNotificacaoSucesso.ControleNavegacao = null;
            ckEnviarNotificacaoSucesso.Location = new Point(0, 27);
            ckEnviarNotificacaoSucesso.Name = "ckEnviarNotificacaoSucesso";
            ckEnviarNotificacaoSucesso.Size = new Size(202, 17);
            ckEnviarNotificacaoSucesso.TabIndex = 6;
            ckEnviarNotificacaoSucesso.Tag = "116993";
            ckEnviarNotificacaoSucesso.Text = "Enviar e-mail em caso de SucessoXX";
            ckEnviarNotificacaoSucesso.UseVisualStyleBackColor = true;
            // 
            // cbEmailNotificacao
            // 
            cbEmailNotificacao.ControleNavegacao = null;
            cbEmailNotificacao.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEmailNotificacao.FormattingEnabled = true;
            cbEmailNotificacao.Location = new Point(125, 1);
            cbEmailNotificacao.Name = "cbEmailNotificacao";
            cbEmailNotificacao.Obrigatorio = false;
            cbEmailNotificacao.Size = new Size(183, 21);
            cbEmailNotificacao.TabIndex = 4;
            cbEmailNotificacao.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ucNotificacaoEmail
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnLimpar);
            Controls.Add(ckEnviarNotificacaoFalha);
            Controls.Add(ckEnviarNotificacaoSucesso);
            Controls.Add(cbEmailNotificacao);
            Controls.Add(label2);
            Controls.Add(btNovoEmail);
            Margin = new Padding(0);
            Name = "ucNotificacaoEmail";
            Padding = new Padding(3);
            Size = new Size(474, 47);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
