/*
 * Collection-data send status. NaoHabilitado is 0, so the default means the feature is disabled.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumStatusEnvioDadosDeColeta
    {
        NaoHabilitado = 0,
        Pendente = 1,
        Falha = 2,
        Enviado = 3
    }
}
