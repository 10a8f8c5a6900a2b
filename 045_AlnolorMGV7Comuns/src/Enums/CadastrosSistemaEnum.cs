/*
 * Assigns fixed numbers to the CadastrosSistema entries; the values are listed out of numeric
 * order, start at 11 and leave gaps at 23 to 26, 30, 31 and 36.
 */
#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum CadastrosSistemaEnum
{
    InformacaoExtra = 11, // 0x0000000B
    InformacaoNutricional = 12, // 0x0000000C
    Fornecedor = 13, // 0x0000000D
    Fracionador = 14, // 0x0000000E
    Conservacao = 15, // 0x0000000F
    CampoExtra1 = 16, // 0x00000010
    /// <summary>
    /// CampoExtra2 is 29, not 17, so the CampoExtra members are not consecutive: 16, 29, 32, 33.
    /// </summary>
    CampoExtra2 = 29, // 0x0000001D
    Imagem = 17, // 0x00000011
    TextoGenerico = 18, // 0x00000012
    Tara = 19, // 0x00000013
    Som = 20, // 0x00000014
    MensagemPublicitaria = 21, // 0x00000015
    Teclado = 22, // 0x00000016
    Operadores = 27, // 0x0000001B
    Glaciamento = 28, // 0x0000001C
    CampoExtra3 = 32, // 0x00000020
    CampoExtra4 = 33, // 0x00000021
    Midias = 34, // 0x00000022
    AutoManager = 35, // 0x00000023
    ExclusaoItem = 37, // 0x00000025
    WebService = 38, // 0x00000026,
        /// <summary>
        /// From here values are implicit, counting on from WebService's 38: CampoExtraPLU is 39 and
        /// Balcao 59, so inserting a member here shifts every later value.
        /// </summary>
        CampoExtraPLU,
        CampoExtraPLU2,
        CampoExtraPLU3,
        CampoExtraPLU4,
        Operador,
        Produto,
        InformacoesCargaKilo,
        InformacoesCargaEstoque,
        Merchandising,
        Setor,
        Manuseio,
        RegistroCFOP,
        MerchDisplay,
        ProdutoPortaria,
        ProdutoCupom,
        ProdutoCoresEtiqueta,
        IntensidadesMedicao,
        Coberturas,
        MerchCondicional,
        TabelasMemoria,
        Balcao
    }
