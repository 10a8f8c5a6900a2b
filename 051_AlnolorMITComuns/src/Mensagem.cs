/*
 * Wraps MessageBox.Show in static helpers that pick a fixed title, icon and default buttons for
 * alerts, errors, exclamations and confirmations. Every helper funnels into Custom, which attaches
 * the dialog to the given form as owner when one is supplied. Each helper returns the DialogResult
 * so callers can act on the button the user pressed.
 */
using System.Windows.Forms;

namespace Alnolor.MIT.Comuns
{
    public class Mensagem
    {       
        /// <summary>
        /// A null form shows an unowned dialog, and a non-null form is used as the dialog's owner.
        /// </summary>
        public static DialogResult Custom(Form form, string mensagem, string titulo, MessageBoxButtons botoes, MessageBoxIcon tipoMensagem)
        {
            if (form != null)
                return MessageBox.Show(form, mensagem, titulo, botoes, tipoMensagem);
            else
                return MessageBox.Show(mensagem, titulo, botoes, tipoMensagem);
        }
        /// <summary>
        /// Alerta uses the asterisk icon with the same title as the exclamation and confirmation
        /// helpers.
        /// </summary>
        public static DialogResult Alerta(Form form, string mensagem, MessageBoxButtons botoes)
        {
            string titulo = "Atenção!!!";
            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Defaults to a single OK button.
        /// </summary>
        public static DialogResult Alerta(Form form, string mensagem)
        {
            return Alerta(form, mensagem, MessageBoxButtons.OK);
        }
        public static DialogResult Erro(Form form, string mensagem, MessageBoxButtons botoes)
        {
            string titulo = "Erro";
            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Error);
        }
        public static DialogResult Erro(Form form, string mensagem)
        {
            return Erro(form, mensagem, MessageBoxButtons.OK);
        }
        public static DialogResult Exclamacao(Form form, string mensagem, MessageBoxButtons botoes)
        {
            string titulo = "Atenção!!!";
            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Exclamation);
        }
        public static DialogResult Exclamacao(Form form, string mensagem)
        {
            return Exclamacao(form, mensagem, MessageBoxButtons.OK);            
        }
        public static DialogResult Confirmacao(Form form, string mensagem, MessageBoxButtons botoes)
        {
            string titulo = "Atenção!!!";
            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Question);
        }
        /// <summary>
        /// Unlike the other helpers, which default to OK, this one defaults to Yes and No buttons,
        /// so callers should compare the result against DialogResult.Yes.
        /// </summary>
        public static DialogResult Confirmacao(Form form, string mensagem)
        {
            return Confirmacao(form, mensagem, MessageBoxButtons.YesNo);            
        }
    }
}
