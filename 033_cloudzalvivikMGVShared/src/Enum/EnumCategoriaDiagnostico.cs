/*
 * Groups diagnostic tests into three categories with fixed values 0 to 2. Each category carries a
 * fixed Description text, a translation tag, and a ProdutosParaExecutar list of
 * EnumProdutoTALNEVAN values.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System.ComponentModel;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumCategoriaDiagnostico
{
    /// <summary>
    /// All three categories list the same two products, ServidorComunicacao and ServidorScanAndGo,
    /// in the same order.
    /// </summary>
    [Description("Testes de ComunicaçãoXX")]
    [ProdutosParaExecutar(
        EnumProdutoTALNEVAN.ServidorComunicacao,
        EnumProdutoTALNEVAN.ServidorScanAndGo
        )]
    [TraducaoTag(124258)]
    TesteComunicacao = 0,

    [Description("Testes de SistemaXX")]
    [ProdutosParaExecutar(
        EnumProdutoTALNEVAN.ServidorComunicacao,
        EnumProdutoTALNEVAN.ServidorScanAndGo
        )]
    [TraducaoTag(124259)]
    TesteSistema = 1,

    [Description("Testes de IntegraçãoXX")]
    [ProdutosParaExecutar(
        EnumProdutoTALNEVAN.ServidorComunicacao,
        EnumProdutoTALNEVAN.ServidorScanAndGo
        )]
    [TraducaoTag(124260)]
    TesteIntegracao = 2,

}
