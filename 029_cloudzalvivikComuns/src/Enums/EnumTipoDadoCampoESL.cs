namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Campo de destino de um mapeamento da integração ESL: cada membro é a propriedade de mesmo nome do ItemIntegracaoESLTO.
    /// </summary>
    public enum EnumTipoDadoCampoESL
    {
        AttrCategory = 0,
        AttrName = 1,
        BarCode = 2,
        ProductCode = 3,
        ProductSku = 4,
        ItemTitle = 5,
        ShortTitle = 6,
        ClassLevel = 7,
        ProductArea = 8,
        Unit = 9,
        Spec = 10,
        QrCode = 11,
        NfcUrl = 12,
        OriginalPrice = 13,
        Price = 14,
        MemberPrice = 15,
        Stock1 = 16,
        Stock2 = 17,
        Stock3 = 18,
        PromotionText = 19,
        CustFeature1 = 20,
        CustFeature2 = 21,
        CustFeature3 = 22,
        AdditionalProp1 = 23,
        AdditionalProp2 = 24,
        AdditionalProp3 = 25,
    }
}
