/*
 * Wraps a combo box of e-mail accounts and two check boxes, so a form can read and set which
 * account is notified and whether mail is sent on success and on failure. The account list is
 * assigned through Emails, which binds it as the combo's data source with Codigo as the value key;
 * EmailNotificacao then reads the selected item and selects by that key. The new-account button
 * opens an account-registration dialog. If the dialog returns an account, the control adds it,
 * re-sorts and rebinds the list, and selects the new entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;

namespace Alnolor.MGV7.Formularios.Controles
{
    public partial class ucNotificacaoEmail : UserControl
    {
        public ucNotificacaoEmail()
        {
            InitializeComponent();
        }

        public List<AbstractTO> Emails
        {
            private get
            {
                // Returns the bound list itself when the data source is a List<AbstractTO>, so
                // adding to the result changes the combo's source list. Any other or missing
                // source yields a fresh empty list.
                List<AbstractTO> emails = cbEmailNotificacao.DataSource as List<AbstractTO>;
                return emails ?? new List<AbstractTO>();
            }

            set
            {
                cbEmailNotificacao.DataSource = value;
                cbEmailNotificacao.DisplayMember = ("DescricaoTO");
                cbEmailNotificacao.ValueMember = "Codigo";
                // Binding a data source normally selects its first row, so the selection is
                // cleared to start with no account chosen.
                cbEmailNotificacao.SelectedIndex = -1;
            }
        }

        public AbstractTO EmailNotificacao
        {
            get
            {
                AbstractTO contaEmail = null;
                if (cbEmailNotificacao.SelectedItem != null)
                {
                    contaEmail = cbEmailNotificacao.SelectedItem as AbstractTO;
                }
                return contaEmail;
            }
            set
            {
                if (value == null)
                {
                    cbEmailNotificacao.SelectedIndex = -1;
                    return;
                }
                // The selection is matched against the ValueMember by Codigo, not by object
                // reference.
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
            using (frCadContaEmail frCadContaEmail = new frCadContaEmail())
            {
                frCadContaEmail.EstadoSomenteDeEdicao = true;
                frCadContaEmail.ShowDialog();
                AbstractTO contaEmail = frCadContaEmail.ContaEmail;
                if (contaEmail != null)
                {
                    var emails = this.Emails;
                    emails.Add(contaEmail);
                    // OrderBy builds a new list sorted by description, and assigning it through
                    // Emails rebinds the combo and clears its selection. The new account is
                    // therefore selected afterwards by its Codigo.
                    emails = emails.OrderBy(p => p.DescricaoTO).ToList();
                    this.Emails = emails;
                    cbEmailNotificacao.SelectedValue = contaEmail.Codigo;
                }
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbEmailNotificacao.SelectedIndex >= 0)
                {
                    cbEmailNotificacao.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
