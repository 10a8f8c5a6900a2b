/*
 * TSR4000 connection choice: Serial at zero, Ethernet at one.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000TipoConexao
    {
        Serial,
        Ethernet
    }
}
