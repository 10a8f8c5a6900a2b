namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Unidade da periodicidade de um alerta (Periodicidade, PeriodicidadeSecundaria).
    /// </summary>
    public enum EnumPeriodicidade
    {
        Indefinido = 0,
        Minutos = 1,
        Dias = 2,
        Meses = 3
    }
}
