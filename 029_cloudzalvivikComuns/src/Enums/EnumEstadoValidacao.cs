
/*
 * Authenticity check result: 0 not authentic, 1 authentic, 2 error.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoValidacao
    {
        NaoAutentico = 0,
        Autentico = 1,
        Erro = 2
    }
}
