namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Códigos dos modelos de teclado de outros fabricantes, depois dos modelos Prix (1 a 14).
    /// </summary>
    public enum ModeloBalanca
    {
        FilizolaMagna3f = 15,
        FilizolaModelo1,
        FilizolaModelo1A,
        FilizolaModelo2,
        AlnolorP1010S2,
        AlnolorScopusScannerAcoplado
    }
}
