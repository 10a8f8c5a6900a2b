namespace Alnolor.Componentes.Enum
{
    /*
     * Esta classe deve ser usada para casos onde é necessário se gerar um erro no sistema,
     * utilizando o ExceptionExterna.cs ou do ExceptionInterna.cs
     * O número que está demarcado no inicio da variável, serve para se identificar onde
     * o problema aconteceu, esse número deve estar em todos os Catch.Exception onde for
     * necessário identificar a excessão.
     */
    public class ExceptionsAlnolor
    {
        /// <summary>
        /// 170001 to 170006 are identifiers placed in catch blocks to pinpoint where an error came
        /// from; they must stay unique and must not be renumbered.
        /// </summary>
        public const int FALTA_INICIAR_JANELA_ANALISE = 170001;
        public const int FALTA_FINALIZAR_JANELA_ANALISE = 170002;
        public const int FALTA_ARQUIVO_TEMPO_ESPECIFICADO = 170003;
        public const int FALTA_ARQUIVO_INDICE_ESPECIFICADO = 170004;
        public const int TAMANHO_ID_CONTEINER_INVALIDO = 170005;
        public const int CONEXAO_NAO_CONFIGURADA = 170006;
    }
}
