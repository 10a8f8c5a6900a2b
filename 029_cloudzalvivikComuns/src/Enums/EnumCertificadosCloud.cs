/*
 * Two cloud root certificates, numbered 0 and 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCertificadosCloud
    {
        CertificadoRaizFenleLor = 0,
        CertificadoRaizFunctionRegistro = 1
    }
}
