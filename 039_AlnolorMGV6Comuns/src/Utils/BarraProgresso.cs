using System;
using System.ComponentModel;

namespace Alnolor.MGV6.Comuns.Utils
{
    /// <summary>
    /// Static, process-wide progress state. All screens share the same flags and events, and events
    /// are raised with a null or bool sender.
    /// </summary>
    public class BarraProgresso
    {
        private static Boolean EfetuandoCargaRemota = false;
        private static bool ByPassBarraProgresso = false;

        #region memeberos
        /// <summary>
        /// Porcertagem Atual do Progresso
        /// </summary>
        public static decimal porcentagemProgresso;

        /// <summary>
        /// Incremento
        /// </summary>
        public static decimal incrementoProgresso;

        public static string tagMensagemProgresso;

        public static string parametroMensagem;

        public static Boolean exibindoBarraProgresso;

        public static Boolean processoIndeterminado;
        #endregion

        #region eventos

        public static void SetByPassBarraProgresso(bool valor)
        {
            ByPassBarraProgresso = valor;
        }
        public static void SetEfetuandoCargaRemota(bool valor)
        {
            EfetuandoCargaRemota = valor;


            // Remote loading always forces bypass to the same value; turning remote loading off
            // also turns bypass off.
            ByPassBarraProgresso = valor;
        }

        /// <summary>
        /// The percentage arrives in ProgressPercentage, always between 0 and 100.
        /// </summary>
        public static event EventHandler<ProgressChangedEventArgs> OnProgressoMudou;

        public static event EventHandler OnExibirProgresso;

        public static event EventHandler OnFinalizaProgresso;

        public static event EventHandler OnAtualizaTextoProgreso;

        public static event EventHandler OnAtualiza;
        #endregion

        #region Metodos

        public static void ExibeProgresso(string tagMensagem)
        {
            // With bypass on, every public method returns at once and raises no event.
            if (ByPassBarraProgresso)
                return;

            if (!exibindoBarraProgresso)
            {

                tagMensagemProgresso = tagMensagem;
                // Inicia o Lançamento do Evento      
                EventHandler handler = OnExibirProgresso;
                // Se estiver iniciado chama a Uma Atualização
                if (handler != null)
                {
                    // The event fires before the flag is set, and the flag is set only when a
                    // handler exists. With no subscriber, later calls keep trying to show the bar.
                    handler(null, new EventArgs());
                    exibindoBarraProgresso = true;
                    // Atualiza o Texto
                    MudaProgresso(0);
                    // The flag is already true here, so this call does not re-enter
                    // ExibeProgresso.
                    AtualizaTextoProgreso(tagMensagem, parametroMensagem, false);
                }
            }
        }

        public static void Atualiza()
        {
            if (ByPassBarraProgresso)
                return;

            EventHandler handler = OnAtualiza;
            // Se estiver iniciado chama a Uma Atualização
            if (handler != null)
            {
                handler(null, new EventArgs());
            }
        }

        public static void ExibeProgressoIndeterminado(string tagMensagem)
        {
            if (ByPassBarraProgresso)
                return;

            // The flag is set even if ExibeProgresso then does nothing because a bar is already
            // showing.
            processoIndeterminado = true;
            ExibeProgresso(tagMensagem);
        }

        public static void FinalizaProgresso()
        {
            if (ByPassBarraProgresso)
                return;
            // Verifica se o Progresso estava Iniciado
            if (exibindoBarraProgresso)
            {
                // Inicia o Lançamento do Evento      
                EventHandler handler = OnFinalizaProgresso;
                // Se estiver iniciado chama a Uma Atualização
                if (handler != null)
                {
                    // The flag is cleared before the handler runs, so a handler that reopens the
                    // bar sees it closed. With no subscriber the flag stays true, but the values
                    // are still reset.
                    exibindoBarraProgresso = false;
                    handler(null, new EventArgs());
                }
                ResetaValores();
            }
            // Cleared even when no bar was showing, so an indeterminate request never carries over
            // to the next display.
            processoIndeterminado = false;
        }

        public static void MudaProgresso(int porcentagem)
        {
            if (ByPassBarraProgresso)
                return;

            // Inicializa o tratamento do evento
            EventHandler<ProgressChangedEventArgs> handler = OnProgressoMudou;
            // Verifica se o Handle está Atribuido e se a Porsentagem é Valido
            if (handler != null && porcentagem >= 0 && porcentagem <= 100)
            {
                // Cria os parametros para enviar após o evento
                ProgressChangedEventArgs e = new ProgressChangedEventArgs(porcentagem, 0);
                // lança o evento com os parametros
                handler(null, e);
            }
        }

        public static void ResetaValores()
        {
            // While bypassed, the values are not reset, so stale percentage and text survive until
            // bypass is turned off.
            if (ByPassBarraProgresso)
                return;

            incrementoProgresso = 0;
            porcentagemProgresso = 0;
            tagMensagemProgresso = String.Empty;
            parametroMensagem = string.Empty;
        }

        #region Texto do Progresso

        public static void AtualizaTextoProgreso(string tagMensagem, string parametro, bool traduzParametro)
        {
            if (ByPassBarraProgresso)
                return;

            if (!exibindoBarraProgresso)
            {
                // If the bar is not showing, it is opened first. That call re-enters this method
                // through ExibeProgresso, so the text event can fire twice.
                ExibeProgresso(tagMensagem);
            }

            // Inicia o Lançamento do Evento     
            EventHandler handler = OnAtualizaTextoProgreso;
            // Se estiver iniciado chama a Uma Atualização
            if (handler != null)
            {
                tagMensagemProgresso = tagMensagem;
                parametroMensagem = parametro;
                // The sender carries the boxed traduzParametro flag instead of a source object, so
                // handlers must cast sender to bool.
                handler(traduzParametro, new EventArgs());
            }
        }
        #endregion

        #region INCREMENTO
        /// <summary>
        /// Atualiza o Progresso
        /// </summary>
        public static void IncrementaProgresso()
        {
            if (ByPassBarraProgresso)
                return;

            // Once the running percentage reaches 100 it is pinned at 100. A value like 100.0002
            // still reaches MudaProgresso and is rounded to 100.
            if (porcentagemProgresso < 100)
            {
                porcentagemProgresso += incrementoProgresso;
            }
            else
            {
                porcentagemProgresso = 100;
            }
            // Passa por parametro o valor Arrendodo para evitar estouro da barra em processos com grandes números
            MudaProgresso(Convert.ToInt32(porcentagemProgresso));
        }

        /// <summary>
        /// Calcula o Incremento para o Progresso em Relação aso Itens
        ///  o Minimo de Incremento Sera de 0,0001
        /// </summary>
        /// <param name="total">Total de Item para Realizar o Calculo</param>
        public static void CalculaIncremento(int total)
        {
            if (ByPassBarraProgresso)
                return;

            // Reseta valores
            ResetaValores();
            // Cálculo da porcentagem incremental
            if (total > 0)
            {
                // Each item adds 100/total percent; for total 3 that is 33.3333...
                incrementoProgresso = decimal.Divide(100, total);
                // Arredonda a porcentagem do incremento para 4 casas decimais
                decimal arredondadoIncremento = decimal.Round(incrementoProgresso, 4, MidpointRounding.AwayFromZero);
                // Remover da porcentagem do incremento a diferença entre o numero arredondado
                //E o número sem arredondamento caso seja positivo
                // Se for maior que zero então arredonda
                decimal valorDecrementar = incrementoProgresso - arredondadoIncremento;
                // A positive remainder means rounding went down, so 0.0001 is added to keep the
                // sum from falling short of 100. For total 3 the increment becomes 33.3334, and
                // three steps give 100.0002.
                if (valorDecrementar > decimal.Zero)
                {
                    // Soma 0,0001 para regularizar o arredondamento
                    incrementoProgresso = arredondadoIncremento + new Decimal(1, 0, 0, false, 4);
                }
                // Caso Não seja maior que zero então passe o incremento original
                else
                {
                    incrementoProgresso = arredondadoIncremento;
                }
            }
        }
        #endregion

        #endregion

    }
}
