/*
 * Gate state codes 0 to 8: off, open, closed, the two moving states, two failure kinds,
 * unrequested travel and a minimum-time wait.
 */
namespace Alnolor.Componentes.MCA
{
    public enum EstadoCancela
    {
        Desligada = 0,
        Aberta = 1,
        Fechada = 2,
        Abrindo = 3,
        Fechando = 4,
        Falha = 5,
        FalhaSensorObstruido = 6,
        EmCursoNaoSolicitado = 7,
        AguardandoTempoMinimo = 8
    }
}
