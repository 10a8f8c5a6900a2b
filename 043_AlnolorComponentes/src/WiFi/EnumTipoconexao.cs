/*
 * Connection role: cliente at zero, servidor at one.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumTipoconexao
    {
        cliente,
        servidor,
    }
}
