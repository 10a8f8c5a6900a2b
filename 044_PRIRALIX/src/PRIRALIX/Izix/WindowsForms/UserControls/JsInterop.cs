/*
 * Exposes methods that COM clients, such as script in a hosted web page, can call. Each handler
 * method turns its call into a .NET event, so the chat control only has to subscribe to events.
 * Label arguments are normalised first: a null or empty string is replaced by "-1". ShowMessage is
 * the exception and shows a modal box directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    /// <summary>
    /// Required so COM callers can see the class and invoke its public methods.
    /// </summary>
    [ComVisible(true)]
    public class JsInterop
    {

        #region EventHandlers

        public event ChatControl.PromptUserEventHandler OnPromptUser;
        public event ChatControl.AvaliacaoUserEventHandler OnAvaliacaoUser;
        public event ChatControl.MostrarFonteDocumentoEventHandler OnMostrarFonteDocumento;
        public event ChatControl.RecarregarConversasEventHandler OnRecarregarConversas;
        /// <summary>
        /// Reuses the reload delegate type, so both events share one signature that takes only the
        /// labels string.
        /// </summary>
        public event ChatControl.RecarregarConversasEventHandler OnApagarHistoricoConversas;

        public event EventHandler OnReloadPage;

        #endregion

        #region Events

        public void PaginaCarregada()
        {

        }

        public void HandleUserPrompt(string prompt)
        {
            // Because of the null-conditional call, a prompt that arrives before any handler
            // subscribes is dropped silently.
            this.OnPromptUser?.Invoke(this, prompt);
        }

        public void HandleAavaliacaoUser(string idMensagem, bool? avaliacao, string rotulos, string motivo, string feedback) 
        {
            // Null or empty labels become "-1", so subscribers always get a non-empty string; for
            // example, "" arrives as "-1" while "3" passes through unchanged.
            if (string.IsNullOrEmpty(rotulos))
            {
                rotulos = "-1";
            }

            this.OnAvaliacaoUser?.Invoke(this, idMensagem, avaliacao, rotulos, motivo, feedback);
        }

        public void HandleFonteDocumento(string idMensagem, string rotulos)
        {
            if (string.IsNullOrEmpty(rotulos))
            {
                rotulos = "-1";
            }

            this.OnMostrarFonteDocumento?.Invoke(this, idMensagem, rotulos);
        }

        public void HandleRecarregarConversa(string rotulos)
        {
            if (string.IsNullOrEmpty(rotulos))
            {
                rotulos = "-1";
            }

            this.OnRecarregarConversas?.Invoke(this, rotulos);
        }

        public void HandleApagarHistoricoConversas(string rotulos)
        {
            if (string.IsNullOrEmpty(rotulos))
            {
                rotulos = "-1";
            }

            this.OnApagarHistoricoConversas?.Invoke(this, rotulos);
        }

        public void ReloadPage()
        {
            this.OnReloadPage?.Invoke(this, EventArgs.Empty);
        }

        public void ShowMessage(string msg)
        {
            // MessageBox.Show blocks the calling thread until the user closes the box.
            MessageBox.Show(msg);
        }

        #endregion

    }
}
