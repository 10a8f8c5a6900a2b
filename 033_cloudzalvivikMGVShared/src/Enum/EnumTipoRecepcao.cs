namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Each value is the character code of the letter in the trailing comment, e.g. Acumulados = 65
    /// = 'A'.
    /// </summary>
    public enum EnumTipoRecepcao
    {
        Acumulados = 65,//A
        TransacoesPorHora = 84,//T
        AcumuladoGeral = 71,//G
        AcumuladoGeralComLimpeza = 76,//L
        StatusBancoDaBalanca = 66,//B
        InformacaoDaBalanca = 86,//V
        ImpressoesPorHora = 80,//P
        Sobrecargas = 82,//R
        PesoMedio = 77,//M
        DadosFlex = 70,//F
    }
}
