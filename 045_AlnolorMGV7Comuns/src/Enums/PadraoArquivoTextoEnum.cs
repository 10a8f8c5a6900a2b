namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum PadraoArquivoTextoEnum
    {
        PADR,
        Prix4_5,
        Prix4,
        PrixIIPrixIII,
        Layout209021242180,
        Prix4Prix5,
        Prix4Autonoma,
        Prix2Prix3,
        Prix2090Prix2124,
        PADRÃO_BALANÇA_ALNOLOR_PRIX_4_5,
        PADRÃO_BALANÇA_ALNOLOR_PRIX_4,
        PADRÃO_BALANÇA_ALNOLOR_PRIXII_PRIXIII,
        PADRÃO_BALANÇA_ALNOLOR_2090_2124_2180,
    }
}
