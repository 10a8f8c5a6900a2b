/*
 * Spar weighing kinds: punitive is 1, selective is 2 and escape is 3.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoPesagemSpar
    {
        Punitiva = 1,

        Seletiva = 2,

        Fuga = 3
    }
}
