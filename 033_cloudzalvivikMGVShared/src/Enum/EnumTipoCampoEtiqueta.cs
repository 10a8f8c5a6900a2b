/*
 * Lists the kinds of field a label can hold as an int-backed enum whose members carry attributes
 * for other code to read, so per-field data lives on the members. Regions group the members into
 * fixed texts flagged CampoTextoFixo, variable fields flagged CampoTextoVariavel, multi-line texts
 * that also carry TamanhoTextoPadraoPersonalizado, and a final set with only TraducaoTag. Every
 * member has a TraducaoTag number, and all but nine also have a TextoPadrao number. Values are
 * assigned explicitly and do not follow declaration order.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// The underlying type is the default int. Because every member sets its value, moving, adding
    /// or regrouping members leaves existing values as they are, but renumbering a member changes
    /// what any stored or compared integer resolves to. No two members share a value, so
    /// Enum.GetName gives one name per value. The values cover 0 to 121 except 75 through 83;
    /// casting one of those integers gives a value with no named member, and Enum.IsDefined returns
    /// false for it.
    /// </summary>
    public enum EnumTipoCampoEtiqueta
    {
        #region Fixos

        /// <summary>
        /// The fixed texts take the values 48 to 59, one per member. TraducaoTag runs from 6226 to
        /// 6237 and TextoPadrao from 6380 to 6391 in step with them, so the entry n places down in
        /// this region has tag 6226+n and default text 6380+n. For example, TextoHora is n = 10,
        /// giving value 58, tag 6236 and default text 6390.
        /// </summary>
        [TraducaoTag(6226), TextoPadrao(6380), CampoTextoFixo, CampoTextoApenasLeitura]
        TextoPeso = 48,

        [TraducaoTag(6227), TextoPadrao(6381), CampoTextoFixo, CampoTextoApenasLeitura]
        TextoQuantidade = 49,

        [TraducaoTag(6228), TextoPadrao(6382), CampoTextoFixo, CampoTextoApenasLeitura]
        TextoPrecoKg = 50,

        [TraducaoTag(6229), TextoPadrao(6383), CampoTextoFixo, CampoTextoApenasLeitura]
        TextoPrecoUnidade = 51,

        /// <summary>
        /// Unlike the four members above it, TextoDataEmbalagem has no CampoTextoApenasLeitura. In
        /// this region only TextoPeso, TextoQuantidade, TextoPrecoKg, TextoPrecoUnidade and
        /// TextoDaTara carry that flag.
        /// </summary>
        [TraducaoTag(6230), TextoPadrao(6384), CampoTextoFixo]
        TextoDataEmbalagem = 52,

        [TraducaoTag(6231), TextoPadrao(6385), CampoTextoFixo]
        TextoDoLote = 53,

        [TraducaoTag(6232), TextoPadrao(6386), CampoTextoFixo, CampoTextoApenasLeitura]
        TextoDaTara = 54,

        [TraducaoTag(6233), TextoPadrao(6387), CampoTextoFixo]
        TextoDataValidade = 55,

        [TraducaoTag(6234), TextoPadrao(6388), CampoTextoFixo]
        TextoPrecoPromocional = 56,

        /// <summary>
        /// Although the identifier joins two texts, this is one member with one value, 57, and one
        /// pair of attribute numbers.
        /// </summary>
        [TraducaoTag(6235), TextoPadrao(6389), CampoTextoFixo]
        TextoPesoDrenadoTextoDataSacrificio = 57,

        [TraducaoTag(6236), TextoPadrao(6390), CampoTextoFixo]
        TextoHora = 58,

        /// <summary>
        /// TextoGeral closes the fixed range at 59. The next value, 60, belongs to Linha in the
        /// multi-line region, not to a fixed text.
        /// </summary>
        [TraducaoTag(6237), TextoPadrao(6391), CampoTextoFixo]
        TextoGeral = 59,

        #endregion Fixos

        #region Variáveis

        /// <summary>
        /// Variable fields carry CampoTextoVariavel instead of CampoTextoFixo, and none of them
        /// sets TamanhoTextoPadraoPersonalizado. Their values are scattered between 1 and 120
        /// rather than contiguous.
        /// </summary>
        [TraducaoTag(6292), TextoPadrao(7159), CampoTextoVariavel]
        Peso = 1,

        [TraducaoTag(6185), TextoPadrao(6393), CampoTextoVariavel]
        Departamento_Operador = 6,

        [TraducaoTag(6187), TextoPadrao(6394), CampoTextoVariavel]
        PrecoTotal = 8,

        [TraducaoTag(6222), TextoPadrao(6395), CampoTextoVariavel]
        Hora = 44,

        [TraducaoTag(6196), TextoPadrao(7158), CampoTextoVariavel]
        Lote = 17,

        [TraducaoTag(6216), TextoPadrao(6397), CampoTextoVariavel]
        PrecoTotalPromocional = 38,

        [TraducaoTag(6192), TextoPadrao(6396), CampoTextoVariavel]
        DataEmbalagem = 13,

        /// <summary>
        /// DataProducao reuses TextoPadrao 6396 from DataEmbalagem, so both start from the same
        /// default text while keeping separate TraducaoTag numbers.
        /// </summary>
        [TraducaoTag(6285), TextoPadrao(6396), CampoTextoVariavel]
        DataProducao = 116,

        [TraducaoTag(6214), TextoPadrao(6399), CampoTextoVariavel]
        DataSacrificio = 36,

        [TraducaoTag(6191), TextoPadrao(6400), CampoTextoVariavel]
        DataValidade = 12,

        /// <summary>
        /// HoraProducao and HoraValidade reuse TextoPadrao 6395, the number Hora uses, so all three
        /// start from one default text.
        /// </summary>
        [TraducaoTag(6289), TextoPadrao(6395), CampoTextoVariavel]
        HoraProducao = 120,

        [TraducaoTag(6288), TextoPadrao(6395), CampoTextoVariavel]
        HoraValidade = 119,

        [TraducaoTag(6194), TextoPadrao(6401), CampoTextoVariavel]
        ImpressaoLSeTiverTara = 15,

        [TraducaoTag(6195), TextoPadrao(6402), CampoTextoVariavel]
        ImpressaoTSeTiverTara = 16,

        [TraducaoTag(6186), TextoPadrao(6404), CampoTextoVariavel]
        PesoPorKiloOuUnidade = 7,

        [TraducaoTag(6215), TextoPadrao(6405), CampoTextoVariavel]
        PesoKiloPromocional = 37,

        /// <summary>
        /// Tara shares TextoPadrao 7159 with Peso, and Lote sits next to them at 7158.
        /// </summary>
        [TraducaoTag(6193), TextoPadrao(7159), CampoTextoVariavel]
        Tara = 14,

        [TraducaoTag(6188), TextoPadrao(6478), CampoTextoVariavel]
        UnidadePrecoPorKiloOuUnidade = 9,

        /// <summary>
        /// UnidadePrecoPorKiloOuUnidade and UnidadePrecoTotal share TextoPadrao 6478.
        /// </summary>
        [TraducaoTag(6189), TextoPadrao(6478), CampoTextoVariavel]
        UnidadePrecoTotal = 10,

        [TraducaoTag(6182), TextoPadrao(6407), CampoTextoVariavel]
        PesoDrenado = 35,

        /// <summary>
        /// CodItem_DadosGlaciamento and EnderecoBalanca take TextoPadrao 7274 and 7275. Like Peso,
        /// Lote and Tara, they fall outside the 6380 to 6478 band that the other default texts in
        /// this file use.
        /// </summary>
        [TraducaoTag(6184), TextoPadrao(7274), CampoTextoVariavel]
        CodItem_DadosGlaciamento = 5,

        [TraducaoTag(6183), TextoPadrao(7275), CampoTextoVariavel]
        EnderecoBalanca = 4,

        #endregion Variáveis

        #region Textos alinha

        /// <summary>
        /// Members in this region add TamanhoTextoPadraoPersonalizado with an integer argument. The
        /// argument is 25 for Descritivo1a and Descritivo2a, 35 for Descritivo3a and Descritivo4a,
        /// and 56 for every later line member except Linha, which has none.
        /// </summary>
        [TraducaoTag(6178), TextoPadrao(6408), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(25)]
        Descritivo1a = 2,

        [TraducaoTag(6181), TextoPadrao(6409), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(25)]
        Descritivo2a = 3,

        /// <summary>
        /// Descritivo3a and Descritivo4a take 85 and 86, far from the 2 and 3 of the first two
        /// lines, so numeric order does not follow line order.
        /// </summary>
        [TraducaoTag(6254), TextoPadrao(6410), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(35)]
        Descritivo3a = 85,

        [TraducaoTag(6255), TextoPadrao(6411), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(35)]
        Descritivo4a = 86,

        [TraducaoTag(6198), TextoPadrao(6412), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra1alinha = 19,

        [TraducaoTag(6199), TextoPadrao(6413), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra2alinha = 20,

        [TraducaoTag(6200), TextoPadrao(6414), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra3alinha = 21,

        [TraducaoTag(6201), TextoPadrao(6415), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra4alinha = 22,

        [TraducaoTag(6202), TextoPadrao(6416), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra5alinha = 23,

        [TraducaoTag(6203), TextoPadrao(6417), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra6alinha = 24,

        [TraducaoTag(6204), TextoPadrao(6418), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra7alinha = 25,

        [TraducaoTag(6205), TextoPadrao(6419), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra8alinha = 26,

        [TraducaoTag(6206), TextoPadrao(6420), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra9alinha = 27,

        [TraducaoTag(6207), TextoPadrao(6421), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra10alinha = 28,

        [TraducaoTag(6239), TextoPadrao(6422), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra11alinha = 61,

        [TraducaoTag(6240), TextoPadrao(6423), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra12alinha = 62,

        [TraducaoTag(6241), TextoPadrao(6424), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra13alinha = 63,

        [TraducaoTag(6242), TextoPadrao(6425), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra14alinha = 64,

        [TraducaoTag(6243), TextoPadrao(6426), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra15alinha = 65,

        [TraducaoTag(6256), TextoPadrao(6427), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra16alinha = 87,

        [TraducaoTag(6257), TextoPadrao(6428), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra17alinha = 88,

        [TraducaoTag(6258), TextoPadrao(6429), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra18alinha = 89,

        [TraducaoTag(6259), TextoPadrao(6430), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra19alinha = 90,

        [TraducaoTag(6260), TextoPadrao(6431), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        InformacaoExtra20alinha = 91,

        /// <summary>
        /// The five Fornecedor lines use the consecutive values 39 to 43.
        /// </summary>
        [TraducaoTag(6217), TextoPadrao(6432), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fornecedor1alinha = 39,

        [TraducaoTag(6218), TextoPadrao(6433), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fornecedor2alinha = 40,

        [TraducaoTag(6219), TextoPadrao(6434), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fornecedor3alinha = 41,

        [TraducaoTag(6220), TextoPadrao(6435), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fornecedor4alinha = 42,

        [TraducaoTag(6221), TextoPadrao(6436), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fornecedor5alinha = 43,

        [TraducaoTag(6244), TextoPadrao(6437), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fracionador1aLinha = 66,

        [TraducaoTag(6245), TextoPadrao(6438), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fracionador2aLinha = 67,

        [TraducaoTag(6246), TextoPadrao(6439), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fracionador3aLinha = 68,

        [TraducaoTag(6268), TextoPadrao(6440), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fracionador4aLinha = 99,

        [TraducaoTag(6269), TextoPadrao(6441), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Fracionador5aLinha = 100,

        /// <summary>
        /// The six TextoGenerico lines sit contiguously at 29 to 34.
        /// </summary>
        [TraducaoTag(6208), TextoPadrao(6442), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        TextoGenerico1alinha = 29,

        [TraducaoTag(6209), TextoPadrao(6443), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        TextoGenerico2alinha = 30,

        [TraducaoTag(6210), TextoPadrao(6444), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        TextoGenerico3alinha = 31,

        [TraducaoTag(6211), TextoPadrao(6445), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        TextoGenerico4alinha = 32,

        [TraducaoTag(6212), TextoPadrao(6446), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        TextoGenerico5alinha = 33,

        [TraducaoTag(6213), TextoPadrao(6447), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        TextoGenerico6alinha = 34,

        [TraducaoTag(6223), TextoPadrao(6448), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao1alinha = 45,

        [TraducaoTag(6224), TextoPadrao(6449), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao2alinha = 46,

        [TraducaoTag(6225), TextoPadrao(6450), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao3alinha = 47,

        [TraducaoTag(6261), TextoPadrao(6451), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao4alinha = 92,

        [TraducaoTag(6262), TextoPadrao(6452), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao5alinha = 93,

        [TraducaoTag(6263), TextoPadrao(6453), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao6alinha = 94,

        [TraducaoTag(6264), TextoPadrao(6454), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao7alinha = 95,

        [TraducaoTag(6265), TextoPadrao(6455), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao8alinha = 96,

        [TraducaoTag(6266), TextoPadrao(6456), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao9alinha = 97,

        [TraducaoTag(6267), TextoPadrao(6457), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        Conservacao10alinha = 98,

        /// <summary>
        /// Each CampoExtra block holds five lines. Blocks 1 and 2 split their values: block 1 has
        /// 69 to 71 and then 101 and 102, and block 2 has 72 to 74 and then 103 and 104.
        /// </summary>
        [TraducaoTag(6247), TextoPadrao(6458), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra1_1aLinha = 69,

        [TraducaoTag(6248), TextoPadrao(6459), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra1_2aLinha = 70,

        [TraducaoTag(6249), TextoPadrao(6460), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra1_3aLinha = 71,

        [TraducaoTag(6270), TextoPadrao(6461), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra1_4aLinha = 101,

        [TraducaoTag(6271), TextoPadrao(6462), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra1_5aLinha = 102,

        [TraducaoTag(6250), TextoPadrao(6463), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra2_1aLinha = 72,

        [TraducaoTag(6251), TextoPadrao(6464), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra2_2aLinha = 73,

        [TraducaoTag(6252), TextoPadrao(6465), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra2_3aLinha = 74,

        [TraducaoTag(6272), TextoPadrao(6466), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra2_4aLinha = 103,

        [TraducaoTag(6273), TextoPadrao(6467), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra2_5aLinha = 104,

        /// <summary>
        /// Blocks 3 and 4 are contiguous, at 105 to 109 and 110 to 114. From CampoExtra3_1aLinha to
        /// CampoExtra4_5aLinha, each line is the previous value plus one.
        /// </summary>
        [TraducaoTag(6274), TextoPadrao(6468), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra3_1aLinha = 105,

        [TraducaoTag(6275), TextoPadrao(6469), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra3_2aLinha = 106,

        [TraducaoTag(6276), TextoPadrao(6470), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra3_3aLinha = 107,

        [TraducaoTag(6277), TextoPadrao(6471), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra3_4aLinha = 108,

        [TraducaoTag(6278), TextoPadrao(6472), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra3_5aLinha = 109,

        [TraducaoTag(6279), TextoPadrao(6473), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra4_1aLinha = 110,

        [TraducaoTag(6280), TextoPadrao(6474), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra4_2aLinha = 111,

        [TraducaoTag(6281), TextoPadrao(6475), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra4_3aLinha = 112,

        [TraducaoTag(6282), TextoPadrao(6476), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra4_4aLinha = 113,

        [TraducaoTag(6283), TextoPadrao(6477), CampoTextoVariavel, TamanhoTextoPadraoPersonalizado(56)]
        CampoExtra4_5aLinha = 114,

        /// <summary>
        /// Linha sits in this region but carries only TraducaoTag. It has no CampoTextoVariavel, no
        /// TextoPadrao and no size, so code reading those attributes finds none on it.
        /// </summary>
        [TraducaoTag(6238)]
        Linha = 60,

        #endregion Textos alinha

        /// <summary>
        /// CodigoBarras has value 0, which makes it the enum's default. An unassigned field of this
        /// type, or default(EnumTipoCampoEtiqueta), reads as CodigoBarras.
        /// </summary>
        [TraducaoTag(6291)]
        CodigoBarras = 0,

        /// <summary>
        /// From here to the end, each member has only TraducaoTag. A lookup of CampoTextoFixo,
        /// CampoTextoVariavel, TextoPadrao or TamanhoTextoPadraoPersonalizado returns nothing for
        /// these members.
        /// </summary>
        [TraducaoTag(6197)]
        InformacaoNutricional = 18,

        [TraducaoTag(6190)]
        LupaAltoEm = 11,

        [TraducaoTag(6290)]
        DadosFlexiveis = 121,

        [TraducaoTag(6253)]
        AssinaturaEletronica = 84,

        /// <summary>
        /// NumeroSisp is 118, RotoloSisp 117 and CodigoItem 115. Together with DataProducao 116,
        /// HoraValidade 119, HoraProducao 120 and DadosFlexiveis 121, they fill the top values from
        /// 115 to 121.
        /// </summary>
        [TraducaoTag(6287)]
        NumeroSisp = 118,

        [TraducaoTag(6286)]
        RotoloSisp = 117,

        /// <summary>
        /// CodigoItem ends the list with a trailing comma, which C# allows, so a member can be
        /// appended below without editing this line.
        /// </summary>
        [TraducaoTag(6284)]
        CodigoItem = 115,
    }
}
