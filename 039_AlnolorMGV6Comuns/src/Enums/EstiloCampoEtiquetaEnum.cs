namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Label field styles; ConfiguracaoAplicacaoTO stores their numbers as the default field order.
    /// </summary>
    public enum EstiloCampoEtiquetaEnum
    {
        CabecCodigoRedu,
        CabecCodigo,
        CabecUnidMedida,
        CabecEspecie,
        CabecValidade,
        CabecDtEmbalagem,
        CabecHrEmbalagem,
        InfoNutricional,
        Qualidade,
        CabecPrecoTotal,
        CabecKilo,
        PrecoMembro
    }
}
