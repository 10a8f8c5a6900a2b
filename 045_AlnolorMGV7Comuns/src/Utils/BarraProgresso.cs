/*
 * Static hub that drives one progress window through events raised for the UI to handle. Callers
 * show the bar, set a per-step increment from a total, advance it step by step, change its text,
 * and finish it; the message tag, parameter and percentage live in shared static fields that
 * handlers read. Setting the bypass flag turns every method but cancel into a no-op.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Provides methods to handle the progress bar.
    /// </summary>
    public class BarraProgresso
    {
        /// <summary>
        /// Carries the percentage in ProgressChangedEventArgs with a null sender; values outside 0
        /// to 100 are never raised.
        /// </summary>
        public static event EventHandler<ProgressChangedEventArgs> OnProgressoMudou;

        public static event EventHandler<Size> OnExibirProgresso;

        public static event EventHandler OnFinalizaProgresso;

        public static event EventHandler OnAtualizaTextoProgreso;

        public static event EventHandler OnCancelBarraProgresso;

        public static event EventHandler OnAtualiza;

        private static bool EfetuandoCargaRemota = false;
        /// <summary>
        /// When true, all methods return at once except CancelBarraProgresso.
        /// </summary>
        private static bool ByPassBarraProgresso = false;

        public static decimal porcentagemProgresso;
        public static decimal incrementoProgresso;
        public static string tagMensagemProgresso;
        public static string parametroMensagem;

        public static bool exibindoBarraProgresso;

        public static bool processoIndeterminado;

        public static void SetByPassBarraProgresso(bool valor)
        {
            ByPassBarraProgresso = valor;
        }

        /// <summary>
        /// Starting a remote load also suppresses the bar, and ending it turns the bar back on,
        /// overriding any earlier SetByPassBarraProgresso call.
        /// </summary>
        public static void SetEfetuandoCargaRemota(bool valor)
        {
            EfetuandoCargaRemota = valor;
            ByPassBarraProgresso = valor;
        }

        public static void ExibeProgresso(string tagMensagem, object sender = null, bool exibeCancelar = false)
        {
            if (ByPassBarraProgresso) return;

            // A second show call while the bar is visible is ignored, so the first message tag
            // stays until the text is updated.
            if (!exibindoBarraProgresso)
            {
                tagMensagemProgresso = tagMensagem;
                EventHandler<Size> handler = OnExibirProgresso;
                if (handler != null)
                {
                    // The taller size leaves room for the cancel button.
                    Size size = exibeCancelar ? new Size(396, 139) : new Size(396, 96);
                    handler.Invoke(sender, size);
                    // The flag is set before the calls below, so the text update does not call
                    // back into this method; with no subscriber nothing is shown and the flag
                    // stays false.
                    exibindoBarraProgresso = true;
                    MudaProgresso(0);
                    AtualizaTextoProgreso(tagMensagem, parametroMensagem, false);
                }
            }
        }

        public static void Atualiza()
        {
            if (ByPassBarraProgresso) return;

            var handler = OnAtualiza;
            if (handler != null)
            {
                handler(null, new EventArgs());
            }
        }
        
        public static void ExibeProgressoIndeterminado(string tagMensagem, object sender = null, bool exibeCancelar = false)
        {
            if (ByPassBarraProgresso) return;

            // Set even if the bar is already showing; only FinalizaProgresso clears it.
            processoIndeterminado = true;
            ExibeProgresso(tagMensagem, sender, exibeCancelar);
        }
        

        public static void FinalizaProgresso(object sender = null)
        {
            if (ByPassBarraProgresso) return;

            if (exibindoBarraProgresso)
            {
                var handler = OnFinalizaProgresso;
                if (handler != null)
                {
                    // Cleared only when a finish handler exists, but the shared values are reset
                    // in either case.
                    exibindoBarraProgresso = false;
                    handler.Invoke(sender, new EventArgs());
                }

                ResetaValores();
            }

            processoIndeterminado = false;
        }

        public static void MudaProgresso(int porcentagem)
        {
            if (ByPassBarraProgresso) return;

            EventHandler<ProgressChangedEventArgs> handler = OnProgressoMudou;
            if (handler != null && porcentagem >= 0 && porcentagem <= 100)
            {
                ProgressChangedEventArgs args = new ProgressChangedEventArgs(porcentagem, 0);
                handler.Invoke(null, args);
            }
        }

        public static void ResetaValores()
        {
            if (ByPassBarraProgresso) return;

            incrementoProgresso = 0;
            porcentagemProgresso = 0;
            tagMensagemProgresso = String.Empty;
            parametroMensagem = String.Empty;
        }

        public static void AtualizaTextoProgreso(string tagMensagem, string parametro, bool traduzParametro)
        {
            if (ByPassBarraProgresso) return;

            // Updating text on a hidden bar shows it first, so callers need not call
            // ExibeProgresso beforehand.
            if (!exibindoBarraProgresso)
            {
                ExibeProgresso(tagMensagem);
            }
            var handler = OnAtualizaTextoProgreso;
            if (handler != null)
            {
                tagMensagemProgresso = tagMensagem;
                parametroMensagem = parametro;
                // Subscribers get traduzParametro as the sender and read the tag and parameter
                // from the static fields.
                handler.Invoke(traduzParametro, new EventArgs());
            }
        }

        public static void IncrementaProgresso()
        {
            if (ByPassBarraProgresso) return;

            // The check comes before adding, so the total can pass 100 by a rounding margin; a
            // later call clamps it back to exactly 100.
            if (porcentagemProgresso < 100)
            {
                porcentagemProgresso += incrementoProgresso;
            }
            else
            {
                porcentagemProgresso = 100;
            }
            MudaProgresso(Convert.ToInt32(porcentagemProgresso));
        }

        public static void CalculaIncremento(int total)
        {
            if (ByPassBarraProgresso) return;

            // Reset clears the accumulated percentage as well, so a new total starts from zero.
            ResetaValores();
            if (total > 0)
            {
                incrementoProgresso = Decimal.Divide(100, total);
                var tmp = Decimal.Round(incrementoProgresso, 4, MidpointRounding.AwayFromZero);
                // The step is rounded up to four decimals so the steps sum to at least 100. For
                // total 3, 100/3 gives 33.3333 after rounding, which is below the true value, so
                // 0.0001 is added to get 33.3334; three steps reach 100.0002, shown as 100. For
                // total 8 the step is exactly 12.5 and is kept.
                if (incrementoProgresso - tmp > 0)
                {
                    incrementoProgresso = tmp + new Decimal(1, 0, 0, false, 4);
                }
                else
                {
                    incrementoProgresso = tmp;
                }
            }
        }

        /// <summary>
        /// Unlike the other methods this ignores the bypass flag, so cancel requests reach
        /// subscribers during a remote load too.
        /// </summary>
        public static void CancelBarraProgresso()
        {
            var handler = OnCancelBarraProgresso;
            if (handler != null)
            {
                handler.Invoke(null, new EventArgs());
            }
        }
    }
}
