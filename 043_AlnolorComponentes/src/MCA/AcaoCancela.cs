/*
 * Gate command codes: NaoAtuar (0) takes no action, Abrir is 1 and Fechar 2.
 */
namespace Alnolor.Componentes.MCA
{
    public enum AcaoCancela
    {
        NaoAtuar = 0,
        Abrir = 1,
        Fechar = 2
    }
}
