using System;
using System.ComponentModel;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    /// <summary>
    /// Shared static state with no locking, so concurrent integrations overwrite each other's
    /// progress.
    /// </summary>
    public class ProgressoIntegracao
    {
        /// <summary>
        /// Flag para indicar que é uma carga remota
        /// </summary>
        private static bool EfetuandoCargaRemota;

        /// <summary>
        /// Flag para indicar que não quer mostrar a barra de progresso.
        /// </summary>
        private static bool ByPassBarraProgresso;

        public static void SetByPassBarraProgresso(bool valor)
        {
            ByPassBarraProgresso = valor;
        }

        /// <summary>
        /// A remote load also bypasses the progress bar, and every public method below returns
        /// early while the bypass is set.
        /// </summary>
        public static void SetEfetuandoCargaRemota(bool valor)
        {
            EfetuandoCargaRemota = valor;
            ByPassBarraProgresso = valor;
        }

        public static decimal porcentagemProgresso;
        public static decimal incrementoProgresso;
        public static string tagMensagemProgresso;
        public static string parametroMensagem;
        public static bool exibindoBarraProgresso;
        public static bool processoIndeterminado;
        public static event System.EventHandler<ProgressChangedEventArgs> OnProgressoMudou;
        public static event System.EventHandler OnExibirProgresso;
        public static event System.EventHandler OnFinalizaProgresso;
        public static event System.EventHandler OnAtualizaTextoProgreso;
        public static event System.EventHandler OnAtualiza;

        /// <summary>
        /// Exibe o diálogo de progresso
        /// </summary>
        public static void ExibeProgresso(string tagMensagem)
        {
            if (ByPassBarraProgresso) return;
            if (!exibindoBarraProgresso)
            {
                tagMensagemProgresso = tagMensagem;

                EventHandler eventoExibirProgresso = OnExibirProgresso;
                if (eventoExibirProgresso != null)
                {
                    // exibindoBarraProgresso is set only when a handler exists, so with no
                    // subscriber every call retries the show.
                    eventoExibirProgresso(null, new EventArgs());
                    exibindoBarraProgresso = true;
                    MudaProgresso(0);

                    // This re-entry into AtualizaTextoProgreso does not loop back here, because
                    // exibindoBarraProgresso is already true at this point.
                    AtualizaTextoProgreso(tagMensagem, parametroMensagem, false);
                }

            }
        }

        public static void Atualiza()
        {
            if (ByPassBarraProgresso) return;

            EventHandler eventoAtualiza = OnAtualiza;
            if (eventoAtualiza != null)
            {
                eventoAtualiza(null, new EventArgs());
            }
        }

        public static void ExibeProgressoIndeterminado(string tagMensagem)
        {
            if (ByPassBarraProgresso) return;
            // Marked indeterminate before showing, and it stays set even if the bar is already
            // visible; only FinalizaProgresso clears it.
            processoIndeterminado = true;
            ExibeProgresso(tagMensagem);
        }

        /// <summary>
        /// Encerra a exibicao do progresso das operacoes. (Barra de progresso)
        /// </summary>
        public static void FinalizaProgresso()
        {
            if (ByPassBarraProgresso) return;
            if (exibindoBarraProgresso)
            {
                EventHandler eventoFinalizaProgresso = OnFinalizaProgresso;

                if (eventoFinalizaProgresso != null)
                {
                    exibindoBarraProgresso = false;
                    eventoFinalizaProgresso(null, new EventArgs());
                }
                // The reset runs even when no finish handler exists, but exibindoBarraProgresso
                // then stays true.
                ResetaValores();
            }
            processoIndeterminado = false;
        }

        /// <summary>
        /// Muda o progresso atual para a porcentagem informada.
        /// </summary>
        /// <param name="porcentagem">Porcentagem para mudar o progresso. [0-100]</param>
        public static void MudaProgresso(int porcentagem)
        {
            if (ByPassBarraProgresso) return;
            EventHandler<ProgressChangedEventArgs> eventoProgressoMudou = OnProgressoMudou;

            // Values outside 0 to 100 are silently dropped and no event is raised.
            if (eventoProgressoMudou != null && porcentagem >= 0 && porcentagem <= 100)
            {
                ProgressChangedEventArgs args = new ProgressChangedEventArgs(porcentagem, 0);
                eventoProgressoMudou(null, args);
            }
        }

        /// <summary>
        /// Reseta os valores do incremento e da porcentagem do progresso.
        /// </summary>
        public static void ResetaValores()
        {
            if (ByPassBarraProgresso) return;
            incrementoProgresso = 0;
            porcentagemProgresso = 0;
            tagMensagemProgresso = string.Empty;
            parametroMensagem = string.Empty;
        }

        /// <summary>
        /// Atualiza a mensagem exibida no diálogo.
        /// </summary>
        /// <param name="tagMensagem">Mensagem que será exibida no diálogo de progresso.</param>
        public static void AtualizaTextoProgreso(string tagMensagem, string parametro, bool traduzParametro)
        {
            if (ByPassBarraProgresso) return;
            if (!exibindoBarraProgresso)
            {
                ExibeProgresso(tagMensagem);
            }

            EventHandler eventoAtualizaTextoProgreso = OnAtualizaTextoProgreso;

            if (eventoAtualizaTextoProgreso != null)
            {

                tagMensagemProgresso = tagMensagem;
                parametroMensagem = parametro;

                // The sender carries the traduzParametro flag boxed as a bool, not a source
                // object; handlers must cast it.
                eventoAtualizaTextoProgreso(traduzParametro, new EventArgs());
            }
        }

        /// <summary>
        /// Incrementa o progresso de acordo com o incremento calculado.
        /// </summary>
        public static void IncrementaProgresso()
        {
            if (ByPassBarraProgresso) return;
            // Once the percentage reaches or passes 100 it is pinned at 100. The step that crosses
            // 100 can still report a value above 100, which MudaProgresso then drops.
            if (porcentagemProgresso < 100)
            {
                porcentagemProgresso += incrementoProgresso;
            }
            else
            {
                porcentagemProgresso = 100m;
            }

            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 33.3334 is
            // reported as 33.
            MudaProgresso(Convert.ToInt32(porcentagemProgresso));
        }

        /// <summary>
        /// Calcula o valor do incremento do progresso das operações de acordo com o total de itens a serem processados.
        /// </summary>
        /// <param name="total">Número de itens a serem processados.</param>
        public static void CalculaIncremento(int total)
        {
            if (ByPassBarraProgresso) return;
            ResetaValores();
            // With total zero or negative the increment stays 0 after the reset, so
            // IncrementaProgresso never advances.
            if (total > 0)
            {
                // Calcula o valor do incremento para ser somado a porcentagem
                incrementoProgresso = Decimal.Divide(100, total);
                
                // The increment is kept to 4 decimal places; only the rounding remainder decides
                // whether to bump it.
                decimal decimalArrendodado = decimal.Round(incrementoProgresso, 4, MidpointRounding.AwayFromZero);

                decimal resultado = incrementoProgresso - decimalArrendodado;

                if (resultado > 0)
                {
                    // Round up by one ten-thousandth so the summed increments reach 100 rather
                    // than falling short. Example: total 3 gives 33.3333..., rounded to 33.3333,
                    // and since that loses a remainder the increment becomes 33.3334.
                    incrementoProgresso = decimalArrendodado + 0.0001m;
                }
                else
                {
                    incrementoProgresso = decimalArrendodado;
                }
            }
        }
    }

}
