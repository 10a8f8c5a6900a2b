namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// ASCII letters A, B and N, sent as the side byte.
    /// </summary>
    public enum LadoRetorno
    {
        LadoA = (int)'A',
        LadoB = (int)'B',
        Nenhum = (int)'N',
        /// <summary>Nomes usados pelo conector PCLINK7 (052).</summary>
        A = LadoA,
        B = LadoB
    }
}
