/*
 * Four lamp states numbered 0 to 3; Desligado is the default.
 */
namespace Alnolor.Componentes;

public enum EstadoLampadaPainelLeitor
{
    Desligado,
    Vermelho,
    Verde,
    Falha
}
