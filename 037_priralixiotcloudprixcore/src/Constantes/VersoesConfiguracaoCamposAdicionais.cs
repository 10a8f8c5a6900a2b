/*
 * Holds version strings for VersoesConfiguracaoCamposAdicionais; only VERSAO_00, the text "0", is
 * defined.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public static class VersoesConfiguracaoCamposAdicionais
    {
        public const string VERSAO_00 = "0";
    }
}
