/*
 * Four peripheral states numbered 0 to 3; the default is Conectado, not Desconectado.
 */
namespace Alnolor.Componentes;

public enum EstadoPeriferico
{
    Conectado,
    Desconectado,
    Conectando,
    Desconectando
}
