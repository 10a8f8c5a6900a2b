/*
 * Three evaluation outcomes with the implicit values 0, 1 and 2, so Reprovada is the default value
 * of the type.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumAvalicaoRespostaIzix
    {
        Reprovada,
        Aprovada,
        NaoSeAplica
    }
}
