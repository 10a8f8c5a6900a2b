namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// ASCII letters A, B and N, sent as the side byte.
    /// </summary>
    public enum LadoRetorno
    {
        LadoA = (int)'A',
        LadoB = (int)'B',
        Nenhum = (int)'N'
    }
}
