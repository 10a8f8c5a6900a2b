/*
 * Calibration states numbered 10 to 12, so zero matches no member.
 */
namespace Alnolor.Componentes.MGDLC.Protocolos
{
    public enum EstadosCalibracao
    {
        Desabilitada = 10,
        Configurada = 11,
        Desativada = 12,
    };
}
