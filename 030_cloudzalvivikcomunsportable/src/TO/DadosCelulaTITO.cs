namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Célula de carga de um indicador (DadosIndicadorTITO.Celulas).
    /// </summary>
    public class DadosCelulaTITO
    {
    }
}
