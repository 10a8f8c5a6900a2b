namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesMovimentacaoPatio
    {
        /// <summary>
        /// Two payload layouts exist.
        /// </summary>
        public const string VERSAO_00 = "0";
        public const string VERSAO_01 = "1";    // Inclui dados de rastreabilidade da ultima operação
    }
}
