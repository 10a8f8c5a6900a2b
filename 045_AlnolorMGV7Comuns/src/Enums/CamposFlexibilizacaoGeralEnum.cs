/*
 * Numbers 91 fields from 0 to 90 in declaration order with no gaps, giving each member a
 * Description and a TraducaoTag whose number is the value plus 2002128, so PrecoTotal (23) carries
 * 2002151. The CampoFlexivel group takes 0 to 11, the single label fields follow, then runs of
 * numbered lines, texts and offsets. TraducaoTag here is imported from a different namespace than
 * the one the other enums here use.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum CamposFlexibilizacaoGeralEnum
{
    /// <summary>
    /// CampoFlexivelImagemCabecalho opens the CampoFlexivel block at 0, which is also the value a
    /// zero-initialized field of this type holds.
    /// </summary>
    [Description("Campo Flexivel Imagem CabecalhoXX")]
    [TraducaoTag(2002128)]
    CampoFlexivelImagemCabecalho = 0,
    [Description("Campo Flexivel Informacoes ExtrasXX")]
    [TraducaoTag(2002129)]
    CampoFlexivelInformacoesExtras = 1,
    [Description("Campo Flexivel FornecedoresXX")]
    [TraducaoTag(2002130)]
    CampoFlexivelFornecedores = 2,
    [Description("Campo Flexivel FracionadorXX")]
    [TraducaoTag(2002131)]
    CampoFlexivelFracionador = 3,
    [Description("Campo Flexivel ConservacoesXX")]
    [TraducaoTag(2002132)]
    CampoFlexivelConservacoes = 4,
    /// <summary>
    /// The four extras map as value = k + 4 for Campo Extra k, so CampoFlexivelCampoExtra3 is 7.
    /// </summary>
    [Description("Campo Flexivel Campo Extra 1XX")]
    [TraducaoTag(2002133)]
    CampoFlexivelCampoExtra1 = 5,
    [Description("Campo Flexivel Campo Extra 2XX")]
    [TraducaoTag(2002134)]
    CampoFlexivelCampoExtra2 = 6,
    [Description("Campo Flexivel Campo Extra 3XX")]
    [TraducaoTag(2002135)]
    CampoFlexivelCampoExtra3 = 7,
    [Description("Campo Flexivel Campo Extra 4XX")]
    [TraducaoTag(2002136)]
    CampoFlexivelCampoExtra4 = 8,
    /// <summary>
    /// CampoFlexivelImagemItem (9) sits between the extras and InformacaoNutricional, apart from
    /// ImagemCabecalho (0) and ImagemRodape (11).
    /// </summary>
    [Description("Campo Flexivel Imagem ItemXX")]
    [TraducaoTag(2002137)]
    CampoFlexivelImagemItem = 9,
    [Description("Campo Flexivel Informacao NutricionalXX")]
    [TraducaoTag(2002138)]
    CampoFlexivelInformacaoNutricional = 10, // 0x0000000A
    [Description("Campo Flexivel Imagem RodapeXX")]
    [TraducaoTag(2002139)]
    CampoFlexivelImagemRodape = 11, // 0x0000000B
    /// <summary>
    /// CodigoBarras at 12 is the first member outside the CampoFlexivel block; its Description
    /// drops the Campo Flexivel prefix.
    /// </summary>
    [Description("Código BarrasXX")]
    [TraducaoTag(2002140)]
    CodigoBarras = 12, // 0x0000000C
    [Description("Peso/QuantidadeXX")]
    [TraducaoTag(2002141)]
    PesoQuantidade = 13, // 0x0000000D
    /// <summary>
    /// The four descriptive lines run 14 to 17, so the nth line is n + 13.
    /// </summary>
    [Description("1ª linha descritivoXX")]
    [TraducaoTag(2002142)]
    PrimeiraLinhaDescritivo = 14, // 0x0000000E
    [Description("2ª linha descritivoXX")]
    [TraducaoTag(2002143)]
    SegundaLinhaDescritivo = 15, // 0x0000000F
    [Description("3ª linha descritivoXX")]
    [TraducaoTag(2002144)]
    TerceiraLinhaDescritivo = 16, // 0x00000010
    [Description("4ª linha descritivoXX")]
    [TraducaoTag(2002145)]
    QuartaLinhaDescritivo = 17, // 0x00000011
    [Description("Endereço BalançaXX")]
    [TraducaoTag(2002146)]
    CopiaEnderecoBalanca = 18, // 0x00000012
    [Description("Departamento/OperadorXX")]
    [TraducaoTag(2002147)]
    DepartamentoOperador = 19, // 0x00000013
    /// <summary>
    /// Prices and their texts interleave: PrecoUnitario 20, TextoPrecoUnitario 21, TextoPrecoTotal
    /// 22, PrecoTotal 23, then the promotional pair at 24 and 25.
    /// </summary>
    [Description("Preço unitárioXX")]
    [TraducaoTag(2002148)]
    PrecoUnitario = 20, // 0x00000014
    [Description("Texto do preço unitárioXX")]
    [TraducaoTag(2002149)]
    TextoPrecoUnitario = 21, // 0x00000015
    [Description("Texto do preço totalXX")]
    [TraducaoTag(2002150)]
    TextoPrecoTotal = 22, // 0x00000016
    [Description("Preço totalXX")]
    [TraducaoTag(2002151)]
    PrecoTotal = 23, // 0x00000017
    [Description("Texto preço promocionalXX")]
    [TraducaoTag(2002152)]
    TextoPrecoPromocional = 24, // 0x00000018
    [Description("Preço promocionalXX")]
    [TraducaoTag(2002153)]
    PrecoPromocional = 25, // 0x00000019
    [Description("Unidade monetáriaXX")]
    [TraducaoTag(2002154)]
    UnidadeMonetaria = 26, // 0x0000001A
    /// <summary>
    /// The three dates take 27 to 29; TextoDataEmbalagem and TextoDataValidade come much later at
    /// 61 and 62, and no Texto member exists for DataSacrificio.
    /// </summary>
    [Description("Data sacrifícioXX")]
    [TraducaoTag(2002155)]
    DataSacrificio = 27, // 0x0000001B
    [Description("Data embalagemXX")]
    [TraducaoTag(2002156)]
    DataEmbalagem = 28, // 0x0000001C
    [Description("Data validadeXX")]
    [TraducaoTag(2002157)]
    DataValidade = 29, // 0x0000001D
    /// <summary>
    /// Lote (30) and Tara (31) pair by name with TextoLote (64) and TextoTara (65), each 34
    /// positions later.
    /// </summary>
    [Description("LoteXX")]
    [TraducaoTag(2002158)]
    Lote = 30, // 0x0000001E
    [Description("TaraXX")]
    [TraducaoTag(2002159)]
    Tara = 31, // 0x0000001F
    [Description("Imprime TXX")]
    [TraducaoTag(2002160)]
    ImprimeT = 32, // 0x00000020
    [Description("Imprime LXX")]
    [TraducaoTag(2002161)]
    ImprimeL = 33, // 0x00000021
    [Description("GlaciamentoXX")]
    [TraducaoTag(2002162)]
    Glaciamento = 34, // 0x00000022
    /// <summary>
    /// Drenado (35) has its Texto member at TextoPesoDrenado (63).
    /// </summary>
    [Description("DrenadoXX")]
    [TraducaoTag(2002163)]
    Drenado = 35, // 0x00000023
    /// <summary>
    /// HoraAtual (36) has its Texto member at TextoHora (66), 30 positions later.
    /// </summary>
    [Description("Hora atualXX")]
    [TraducaoTag(2002164)]
    HoraAtual = 36, // 0x00000024
    [Description("Texto genéricoXX")]
    [TraducaoTag(2002165)]
    TextoGenerico = 37, // 0x00000025
    /// <summary>
    /// Linha1 to Linha20 fill 38 to 57 contiguously, so Linha n is n + 37 and carries tag n +
    /// 2002165; Linha15 is 52 with tag 2002180.
    /// </summary>
    [Description("Linha 1XX")]
    [TraducaoTag(2002166)]
    Linha1 = 38, // 0x00000026
    [Description("Linha 2XX")]
    [TraducaoTag(2002167)]
    Linha2 = 39, // 0x00000027
    [Description("Linha 3XX")]
    [TraducaoTag(2002168)]
    Linha3 = 40, // 0x00000028
    [Description("Linha 4XX")]
    [TraducaoTag(2002169)]
    Linha4 = 41, // 0x00000029
    [Description("Linha 5XX")]
    [TraducaoTag(2002170)]
    Linha5 = 42, // 0x0000002A
    [Description("Linha 6XX")]
    [TraducaoTag(2002171)]
    Linha6 = 43, // 0x0000002B
    [Description("Linha 7XX")]
    [TraducaoTag(2002172)]
    Linha7 = 44, // 0x0000002C
    [Description("Linha 8XX")]
    [TraducaoTag(2002173)]
    Linha8 = 45, // 0x0000002D
    [Description("Linha 9XX")]
    [TraducaoTag(2002174)]
    Linha9 = 46, // 0x0000002E
    [Description("Linha 10XX")]
    [TraducaoTag(2002175)]
    Linha10 = 47, // 0x0000002F
    [Description("Linha 11XX")]
    [TraducaoTag(2002176)]
    Linha11 = 48, // 0x00000030
    [Description("Linha 12XX")]
    [TraducaoTag(2002177)]
    Linha12 = 49, // 0x00000031
    [Description("Linha 13XX")]
    [TraducaoTag(2002178)]
    Linha13 = 50, // 0x00000032
    [Description("Linha 14XX")]
    [TraducaoTag(2002179)]
    Linha14 = 51, // 0x00000033
    [Description("Linha 15XX")]
    [TraducaoTag(2002180)]
    Linha15 = 52, // 0x00000034
    [Description("Linha 16XX")]
    [TraducaoTag(2002181)]
    Linha16 = 53, // 0x00000035
    [Description("Linha 17XX")]
    [TraducaoTag(2002182)]
    Linha17 = 54, // 0x00000036
    [Description("Linha 18XX")]
    [TraducaoTag(2002183)]
    Linha18 = 55, // 0x00000037
    [Description("Linha 19XX")]
    [TraducaoTag(2002184)]
    Linha19 = 56, // 0x00000038
    [Description("Linha 20XX")]
    [TraducaoTag(2002185)]
    Linha20 = 57, // 0x00000039
    /// <summary>
    /// The Texto members from 58 to 66 are named after fields declared earlier, for example
    /// TextoPesoQuantidade 58 for PesoQuantidade 13.
    /// </summary>
    [Description("Texto peso/quantidadeXX")]
    [TraducaoTag(2002186)]
    TextoPesoQuantidade = 58, // 0x0000003A
    [Description("Texto preço promocional peso/quantidadeXX")]
    [TraducaoTag(2002187)]
    TextoUnitarioPrecoPromocional = 59, // 0x0000003B
    /// <summary>
    /// UnidadeMonetariaUnitaria (60) is a separate value from UnidadeMonetaria (26).
    /// </summary>
    [Description("Unidade monetária p/kg ou p/unidadeXX")]
    [TraducaoTag(2002188)]
    UnidadeMonetariaUnitaria = 60, // 0x0000003C
    [Description("Texto data embalagemXX")]
    [TraducaoTag(2002189)]
    TextoDataEmbalagem = 61, // 0x0000003D
    [Description("Texto data validadeXX")]
    [TraducaoTag(2002190)]
    TextoDataValidade = 62, // 0x0000003E
    [Description("Texto peso drenadoXX")]
    [TraducaoTag(2002191)]
    TextoPesoDrenado = 63, // 0x0000003F
    [Description("Texto loteXX")]
    [TraducaoTag(2002192)]
    TextoLote = 64, // 0x00000040
    [Description("Texto taraXX")]
    [TraducaoTag(2002193)]
    TextoTara = 65, // 0x00000041
    [Description("Texto horaXX")]
    [TraducaoTag(2002194)]
    TextoHora = 66, // 0x00000042
    /// <summary>
    /// The offset members run 67 to 70 in the order cabeçalho, rodapé, item, código de barras.
    /// </summary>
    [Description("Offset imagem cabecalhooXX")]
    [TraducaoTag(2002195)]
    OffsetCabecalho = 67, // 0x00000043
    [Description("Offset imagem rodapéXX")]
    [TraducaoTag(2002196)]
    OffsetRodape = 68, // 0x00000044
    [Description("Offset imagem itemXX")]
    [TraducaoTag(2002197)]
    OffsetImagemItem = 69, // 0x00000045
    [Description("Offset código de barrasXX")]
    [TraducaoTag(2002198)]
    OffsetBarcode = 70, // 0x00000046
    /// <summary>
    /// PrecoUnitario3 (71) and PrecoTotal3 (72) are values of their own, not aliases of
    /// PrecoUnitario (20) or PrecoTotal (23).
    /// </summary>
    [Description("Preço unitário 3XX")]
    [TraducaoTag(2002199)]
    PrecoUnitario3 = 71, // 0x00000047
    [Description("Preço total 3XX")]
    [TraducaoTag(2002200)]
    PrecoTotal3 = 72, // 0x00000048
    /// <summary>
    /// LupaAltoEm is 73, the single member between the price-3 pair and the TextoGeral run.
    /// </summary>
    [Description("Lupa de Alto EmXX")]
    [TraducaoTag(2002201)]
    LupaAltoEm = 73, // 0x00000049
    /// <summary>
    /// TextoGeral13 to TextoGeral22 run 74 to 83, so TextoGeral n is n + 61; TextoGeral17 is 78
    /// with tag 2002206.
    /// </summary>
    [Description("Texto geral 13XX")]
    [TraducaoTag(2002202)]
    TextoGeral13 = 74, // 0x0000004A
    [Description("Texto geral 14XX")]
    [TraducaoTag(2002203)]
    TextoGeral14 = 75, // 0x0000004B
    [Description("Texto geral 15XX")]
    [TraducaoTag(2002204)]
    TextoGeral15 = 76, // 0x0000004C
    [Description("Texto geral 16XX")]
    [TraducaoTag(2002205)]
    TextoGeral16 = 77, // 0x0000004D
    [Description("Texto geral 17XX")]
    [TraducaoTag(2002206)]
    TextoGeral17 = 78, // 0x0000004E
    [Description("Texto geral 18XX")]
    [TraducaoTag(2002207)]
    TextoGeral18 = 79, // 0x0000004F
    [Description("Texto geral 19XX")]
    [TraducaoTag(2002208)]
    TextoGeral19 = 80, // 0x00000050
    [Description("Texto geral 20XX")]
    [TraducaoTag(2002209)]
    TextoGeral20 = 81, // 0x00000051
    [Description("Texto geral 21XX")]
    [TraducaoTag(2002210)]
    TextoGeral21 = 82, // 0x00000052
    [Description("Texto geral 22XX")]
    [TraducaoTag(2002211)]
    TextoGeral22 = 83, // 0x00000053
    /// <summary>
    /// AssinaturaEletronica (84) through HoraProducao (90) close the list; to continue both runs a
    /// new member takes 91 and tag 2002219.
    /// </summary>
    [Description("Assinatura eletrônicaXX")]
    [TraducaoTag(2002212)]
    AssinaturaEletronica = 84, // 0x00000054
    [Description("Código do itemXX")]
    [TraducaoTag(2002213)]
    CodigoDoItem = 85, // 0x00000055
    /// <summary>
    /// DataDeProducao (86) stands apart from the other dates at 27 to 29.
    /// </summary>
    [Description("Data produçãoXX")]
    [TraducaoTag(2002214)]
    DataDeProducao = 86, // 0x00000056
    [Description("RótuloXX")]
    [TraducaoTag(2002215)]
    Rotulo = 87, // 0x00000057
    [Description("Número rótuloXX")]
    [TraducaoTag(2002216)]
    NumeroRotulo = 88, // 0x00000058
    /// <summary>
    /// HoraValidade and HoraProducao (89, 90) join HoraAtual (36) as the Hora fields, with 90 the
    /// highest value.
    /// </summary>
    [Description("Hora validadeXX")]
    [TraducaoTag(2002217)]
    HoraValidade = 89, // 0x00000059
    [Description("Hora produçãoXX")]
    [TraducaoTag(2002218)]
    HoraProducao = 90, // 0x0000005A
}
