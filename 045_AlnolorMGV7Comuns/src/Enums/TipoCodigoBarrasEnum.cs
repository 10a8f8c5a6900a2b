/*
 * Defines the barcode types an item can use, each stored as an integer. Only the first eight
 * members carry a translation key and display text through attributes; the rest carry neither.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Tipo codigo do item
    /// </summary>
    [DefaultValue(Tradicional)]
    public enum TipoCodigoBarrasEnum
    {
        /// <summary>
        /// Tradicional is the default; the digit in each TipoN name equals its stored value.
        /// </summary>
        [TraducaoTag(1160)]
        [Description("Código de Barras TradicionalXX")]
        Tradicional = 0,

        /// <summary>
        /// Each TipoN has translation key 1160 plus N, so Tipo1 is 1161 and Tipo6 is 1166; Tipo7 is
        /// the one exception.
        /// </summary>
        [TraducaoTag(1161)]
        [Description("Código de Barras do Tipo 1XX")]
        Tipo1 = 1,

        [TraducaoTag(1162)]
        [Description("Código de Barras do Tipo 2XX")]
        Tipo2 = 2,

        [TraducaoTag(1163)]
        [Description("Código de Barras do Tipo 3XX")]
        Tipo3 = 3,

        [TraducaoTag(1164)]
        [Description("Código de Barras do Tipo 4XX")]
        Tipo4 = 4,

        [TraducaoTag(1165)]
        [Description("Código de Barras do Tipo 5XX")]
        Tipo5 = 5,

        [TraducaoTag(1166)]
        [Description("Código de Barras do Tipo 6XX")]
        Tipo6 = 6,

        /// <summary>
        /// Its translation key comes from a different range than the other members'.
        /// </summary>
        [TraducaoTag(12300)]
        [Description("Código de Barras do Tipo 7XX")]
        Tipo7 = 7,
        /// <summary>
        /// From here on, members have no explicit value, so each takes the previous value plus one:
        /// this one is 8, ValorFixo is 9, and so on up to EAN13 at 31. Inserting or reordering a
        /// member here shifts every later stored value.
        /// </summary>
        CodEan13StandardValorEspecif,
        ValorFixo,
        CodEan8Pr,
        ConfirmaUltimoDigitoConformeNormaIndustria,
        ProdutoVariavelConjuntoDigitadoPeloOperador,
        Balanca,
        NaoUsaDigitoVerificador,
        PaddEAN,
        naoEnviaBalanca,
        indicadorUso,
        Digite6UsePluItem,
        TCB_CODIGO_INTERNO,
        Ean13Personalizado,
        TipoCodigoBarrasEspeciEAN13,
        E13LojaComplemento,
        EAN13_20PLU55PESO50Valor,
        EAN13_21PLU55PESO60Valor,
        EAN13_22PLU70PESO59Valor,
        EAN13_23PLU55PESO59Valor,
        EAN13_20VendaQtdeVendaPeso,
        EAN13_21Qtde50VALORPESO,
        EAN13_22Qtde50VALORQTDE,
        EAN13_23VendaQTDEPreco,
        /// <summary>
        /// New members added after EAN13 leave all existing values unchanged.
        /// </summary>
        EAN13,
    }
}
