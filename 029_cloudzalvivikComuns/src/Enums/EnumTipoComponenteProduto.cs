/*
 * Product component kinds with fixed values 1 to 7; no member has the value 0.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoComponenteProduto
    {
        Idioma = 1,
        Funcionalidade = 2,
        Cadastro = 3,
        Etiqueta = 4,
        ItemMonitoramento = 5,
        Licenca = 6,
        API = 7
    }
}
