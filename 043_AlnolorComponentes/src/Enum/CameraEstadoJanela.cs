namespace Alnolor.Componentes.Enum
{
    /// <summary>
    /// Espera is explicitly 0. Inicio and Fim follow as 1 and 2.
    /// </summary>
    public enum CameraEstadoJanela
    {
        Espera = 0, Inicio, Fim,
    }
}
