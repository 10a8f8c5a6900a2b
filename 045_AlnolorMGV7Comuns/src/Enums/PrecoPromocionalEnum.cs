/*
 * Lists promotional price choices; the first three, 0 to 2, choose which price goes into the
 * barcode on labels with one or two prices, and only these carry a Description and a TraducaoTag.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum PrecoPromocionalEnum
    {
        [Description("Normal no código de barras em etiquetas com 1 ou 2 preços")]
        [TraducaoTag(1527)]
        precoNormal = 0,

        [Description("Promocional no código de barras em etiquetas com 1 preço")]
        [TraducaoTag(1528)]
        precoPromocional = 1,

        [Description("Promocional no código de barras em etiquetas com 2 preços")]
        [TraducaoTag(1529)]
        precoPromocionalNoCodigoBarras = 2,
        /// <summary>
        /// Members from here have no attributes and count on from 2: Ignora is 3, NenhumPreco is 18
        /// and ExportarPrecoPromocional is 38.
        /// </summary>
        Ignora,
        PromocionalFinalComAdesivo,
        Peso,
        DentroDoXML,
        Preco3,
        Utiliza,
        DESATIVADO,
        PrecoMenor,
        Preco4,
        PrecoPromocComparavelPrecoVista,
        PrecoPromocComparavelPrecoPrazo,
        PrecoPromocComparavelEncargos,
        ListaPrecoPromocional,
        Mensagem,
        ListasPromocionais,
        NenhumPreco,
        /// <summary>
        /// PrecoPromocional is 19, a separate value from precoPromocional's 1 even though the names
        /// differ only in case; DESATIVADO (9) and Desativado (24) are also separate values.
        /// </summary>
        PrecoPromocional,
        Desconto,
        DescontoSSD,
        PrecoPromocionalCom3Preco,
        PrecoPromocionalCom3PrecoeSSD,
        Desativado,
        PrecosCorteComDesconto,
        PrecosCorteEProgressivo,
        PrecosCorte,
        SemRetorno,
        Venda,
        Habilitada,
        Sim,
        Ativado,
        ModoFechado,
        SempreNaEtiqueta,
        SomentePeso,
        PRECO_PROMOCIONAL,
        PRECO_BASE,
        ExportarPrecoPromocional,
    }
}
