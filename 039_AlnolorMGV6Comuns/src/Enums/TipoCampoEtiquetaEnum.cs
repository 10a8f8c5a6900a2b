namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// The numeric value identifies the field type, so numbers are not in declaration order and
    /// have gaps. Never renumber a field.
    /// </summary>
    public enum TipoCampoEtiquetaEnum : int
    {
        CodigoBarras = 0,
        Peso = 1,
        Descritivo1a = 2,
        /// <summary>
        /// Descritivo3a and Descritivo4a jump to 85 and 86 because the lower numbers were already
        /// taken.
        /// </summary>
        Descritivo2a = 3, 
        Descritivo3a = 85,
        Descritivo4a = 86,
        /// <summary>
        /// PesoDrenado is 35, declared out of numeric order.
        /// </summary>
        PesoDrenado = 35,
        EnderecoBalanca = 4,
        CodItem_DadosGlaciamento = 5,
        Departamento_Operador = 6,
        /// <summary>
        /// There is no value 7, so PrecoTotal is 8.
        /// </summary>
        PrecoTotal = 8,
        Hora = 44,
        Lote = 17,
        InformacaoNutricional = 18,
        InformacaoExtra1alinha = 19,
        InformacaoExtra2alinha = 20,
        InformacaoExtra3alinha = 21,
        InformacaoExtra4alinha = 22,
        InformacaoExtra5alinha = 23,
        InformacaoExtra6alinha = 24,
        InformacaoExtra7alinha = 25,
        InformacaoExtra8alinha = 26,
        InformacaoExtra9alinha = 27,
        InformacaoExtra10alinha = 28,
        /// <summary>
        /// Lines 1 to 10 are 19 to 28, lines 11 to 15 are 61 to 65, and lines 16 to 20 are 87 to
        /// 91.
        /// </summary>
        InformacaoExtra11alinha = 61,
        InformacaoExtra12alinha = 62,
        InformacaoExtra13alinha = 63,
        InformacaoExtra14alinha = 64,
        InformacaoExtra15alinha = 65,
        InformacaoExtra16alinha = 87,
        InformacaoExtra17alinha = 88,
        InformacaoExtra18alinha = 89,
        InformacaoExtra19alinha = 90,
        InformacaoExtra20alinha = 91,
        Fornecedor1alinha = 39,
        Fornecedor2alinha = 40,
        Fornecedor3alinha = 41,
        Fornecedor4alinha = 42,
        Fornecedor5alinha = 43,
        Fracionador1aLinha = 66,
        Fracionador2aLinha = 67,
        Fracionador3aLinha = 68,
        /// <summary>
        /// Lines 4 and 5 are 99 and 100. Lines 1 to 3 are 66 to 68.
        /// </summary>
        Fracionador4aLinha = 99,
        Fracionador5aLinha = 100,
        TextoGenerico1alinha = 29,
        TextoGenerico2alinha = 30,
        TextoGenerico3alinha = 31,
        TextoGenerico4alinha = 32,
        TextoGenerico5alinha = 33,
        TextoGenerico6alinha = 34,
        Conservacao1alinha = 45,
        Conservacao2alinha = 46,
        Conservacao3alinha = 47,
        /// <summary>
        /// Lines 1 to 3 are 45 to 47. Lines 4 to 10 are 92 to 98.
        /// </summary>
        Conservacao4alinha = 92,
        Conservacao5alinha = 93,
        Conservacao6alinha = 94,
        Conservacao7alinha = 95,
        Conservacao8alinha = 96,
        Conservacao9alinha = 97,
        Conservacao10alinha = 98,
        CampoExtra1_1aLinha = 69,
        CampoExtra1_2aLinha = 70,
        CampoExtra1_3aLinha = 71,
        /// <summary>
        /// For each extra field, lines 4 and 5 come from the 101 to 114 block and lines 1 to 3 from
        /// 69 to 74.
        /// </summary>
        CampoExtra1_4aLinha = 101,
        CampoExtra1_5aLinha = 102,
        CampoExtra2_1aLinha = 72,
        CampoExtra2_2aLinha = 73,
        CampoExtra2_3aLinha = 74,
        CampoExtra2_4aLinha = 103,
        CampoExtra2_5aLinha = 104,
        CampoExtra3_1aLinha = 105,
        CampoExtra3_2aLinha = 106,
        CampoExtra3_3aLinha = 107,
        CampoExtra3_4aLinha = 108,
        CampoExtra3_5aLinha = 109,
        CampoExtra4_1aLinha = 110,
        CampoExtra4_2aLinha = 111,
        CampoExtra4_3aLinha = 112,
        CampoExtra4_4aLinha = 113,
        CampoExtra4_5aLinha = 114,
        /// <summary>
        /// PrecoTotalPromocional is 38, apart from PrecoTotal, which is 8.
        /// </summary>
        PrecoTotalPromocional = 38
    }    
}
