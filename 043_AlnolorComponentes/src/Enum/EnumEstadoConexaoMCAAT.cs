/*
 * Four link states numbered 0 to 3; DESCONECTADO is the default.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumEstadoConexaoMCAAT
{
    DESCONECTADO,
    CONECTANDO,
    CONECTADO,
    LINK_OFF
}
