/*
 * Traffic light command: no action (0), red (1) or green (2).
 */
namespace Alnolor.Componentes.MCA
{
    public enum AcaoSemaforo
    {
        NaoAtuar = 0,
        Vermelho = 1,
        Verde = 2
    }
}
