/*
 * HTTP authentication scheme; Nenhum, the zero default, means no authentication.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoAutenticacaoHttp
    {
        Nenhum, Basic, Digest
    }
}
