/*
 * License-type component kinds, numbered 1 to 5. Matching names don't share values with
 * EnumTipoComponenteProduto: API is 5 here and 7 there.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoComponenteTipoLicenca
    {
        Cadastro = 1,
        Funcionalidade = 2,
        ItemMonitoramento = 3,
        TipoLicencaFilha = 4,
        API = 5,
    }
}
