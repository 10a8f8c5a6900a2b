/*
 * Lists connection kinds. Windows is 0 and Alnolor is 1, and SQL and Indefinida count on to 2 and
 * 3.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoConexao
    {
        Windows = 0,
        Alnolor = 1,
        SQL,
        Indefinida
    }
}
