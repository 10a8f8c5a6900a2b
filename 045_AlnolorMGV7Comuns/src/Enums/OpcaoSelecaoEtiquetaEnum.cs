namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum OpcaoSelecaoEtiquetaEnum
    {
        Todas,
        NAO_HABILITADO,
        Todos,
        UmaEtiqueta,
        SelecionarPorPLU
    }
}
