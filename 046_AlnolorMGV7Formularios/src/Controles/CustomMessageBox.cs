/*
 * Shows the application's message boxes through four families of static helpers (Alerta, Erro,
 * Exclamacao, Confirmacao), all of which end in Custom and so in MessageBox.Show with the given
 * form as owner. Each family fixes an icon and takes its window title from a translation tag. It
 * falls back to a fixed title when the translation returns the failure text. Overloads that take
 * an int tag first translate it into the message text. Overloads without buttons fill in a
 * default, so every path reaches the string-and-buttons overload of its family.
 */
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Controles
{
    public class CustomMessageBox
    {
        /// <summary>
        /// The private constructor keeps the type from being instantiated, so callers only use the
        /// static members.
        /// </summary>
        private CustomMessageBox() { }

        /// <summary>
        /// Passes everything unchanged to MessageBox.Show, so the dialog is modal to form and its
        /// DialogResult goes straight back to the caller.
        /// </summary>
        public static DialogResult Custom(Form form, string mensagem,
                                            string titulo, MessageBoxButtons botoes,
                                                MessageBoxIcon tipoMensagem)
        {
            return MessageBox.Show(form, mensagem, titulo, botoes, tipoMensagem);
        }

        /// <summary>
        /// Mensagem callout de alerta
        /// </summary>
        public static DialogResult Alerta(Form form, string mensagem, MessageBoxButtons botoes)
        {
            // The title comes from translation tag 44; the message parameter is already plain text
            // at this point.
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(44);
            // The failure text is rebuilt with the same tag number so it can be compared with what
            // TraduzTag returned. When they match, the fixed title is used instead of showing that
            // text as the caption.
            string msg = string.Format("Não foi possível traduzir a tag {0}.", 44);
            if (titulo.Equals(msg))
                titulo = "Mensagem de erro";
            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// With no buttons given, the alert shows only an OK button.
        /// </summary>
        public static DialogResult Alerta(Form form, string mensagem)
        {
            return Alerta(form, mensagem, MessageBoxButtons.OK);
        }
        /// <summary>
        /// Translates the tag into the message body and then follows the string overload, so the
        /// dialog gets the same title and icon as one built from plain text.
        /// </summary>
        public static DialogResult Alerta(Form form, int tag, MessageBoxButtons botoes)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Alerta(form, mensagem, botoes);
        }
        public static DialogResult Alerta(Form form, int tag)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Alerta(form, mensagem);
        }

        /// <summary>
        /// Messagem callout de erro
        /// </summary>
        public static DialogResult Erro(Form form, string mensagem, MessageBoxButtons botoes)
        {
            // Same pattern as Alerta, but with title tag 45 and the Hand icon.
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(45);
            string msg = string.Format("Não foi possível traduzir a tag {0}.", 45);
            if (titulo.Equals(msg))
                titulo = "Mensagem de erro";

            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Hand);
        }
        public static DialogResult Erro(Form form, string mensagem)
        {
            return Erro(form, mensagem, MessageBoxButtons.OK);
        }
        public static DialogResult Erro(Form form, int tag, MessageBoxButtons botoes)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Erro(form, mensagem, botoes);
        }
        public static DialogResult Erro(Form form, int tag)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Erro(form, mensagem);
        }

        /// <summary>
        /// Mensagem callout de exclamação
        /// </summary>
        public static DialogResult Exclamacao(Form form, string mensagem, MessageBoxButtons botoes)
        {
            // Uses title tag 48 with the Exclamation icon; the fallback title is the same fixed
            // text used by the other families.
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(48);
            string msg = string.Format("Não foi possível traduzir a tag {0}.", 48);
            if (titulo.Equals(msg))
                titulo = "Mensagem de erro";

            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Exclamation);
        }
        public static DialogResult Exclamacao(Form form, string mensagem)
        {
            return Exclamacao(form, mensagem, MessageBoxButtons.OK);
        }
        public static DialogResult Exclamacao(Form form, int tag, MessageBoxButtons botoes)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Exclamacao(form, mensagem, botoes);
        }
        public static DialogResult Exclamacao(Form form, int tag)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Exclamacao(form, mensagem);
        }

        /// <summary>
        /// Mensagem callout de confirmação
        /// </summary>
        public static DialogResult Confirmacao(Form form, string mensagem, MessageBoxButtons botoes)
        {
            // Uses title tag 49 with the Question icon.
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(49);
            string msg = string.Format("Não foi possível traduzir a tag {0}.", 49);
            if (titulo.Equals(msg))
                titulo = "Mensagem de erro";

            return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Question);
        }
        public static DialogResult Confirmacao(Form form, string mensagem)
        {
            // Unlike the other families, the default buttons here are Yes and No, so callers
            // compare the result with DialogResult.Yes or DialogResult.No.
            return Confirmacao(form, mensagem, MessageBoxButtons.YesNo);
        }
        public static DialogResult Confirmacao(Form form, int tag, MessageBoxButtons botoes)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Confirmacao(form, mensagem, botoes);
        }
        public static DialogResult Confirmacao(Form form, int tag)
        {
            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
            return Confirmacao(form, mensagem);
        }
    }
}
