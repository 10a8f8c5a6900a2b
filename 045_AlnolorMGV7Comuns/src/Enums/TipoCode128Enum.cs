/*
 * Lists barcode layouts, mostly EAN variants that add date, time, scale, lot, operator, price or
 * weight data. Members 0 to 13 have explicit values, a TraducaoTag and a Description that repeats
 * the member name. The members after them have no attributes and count on from 13.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// DefaultValue names EAN_DATA, which is 0 and so also matches default(TipoCode128Enum).
    /// </summary>
    [DefaultValue(EAN_DATA)]
    public enum TipoCode128Enum
    {
        [TraducaoTag(1545)]
        [Description("EAN_DATA")]
        EAN_DATA = 0,
        [TraducaoTag(1546)]
        [Description("EAN_DATA_HORA")]
        EAN_DATA_HORA = 1,
        [TraducaoTag(1547)]
        [Description("EAN_DATA_HORA_BALANCA_SEQUENCIAL")]
        EAN_DATA_HORA_BALANCA_SEQUENCIAL = 2,
        [TraducaoTag(1548)]
        [Description("EAN_DATA_LOTE")]
        EAN_DATA_LOTE = 3,
        [TraducaoTag(1550)]
        [Description("EAN_LOJA_OPERADOR_DV")]
        EAN_LOJA_OPERADOR_DV = 4,
        [TraducaoTag(1551)]
        [Description("EAN_PRECO_TOTAL_PESO_QTDE_DATA_HORA_BAL")]
        EAN_PRECO_TOTAL_PESO_QTDE_DATA_HORA_BAL = 5,
        [TraducaoTag(1552)]
        [Description("EAN_PRECO_TOTAL_PESO_QTDE_DATA_BAL_SEQUENCIAL")]
        EAN_PRECO_TOTAL_PESO_QTDE_DATA_BAL_SEQUENCIAL = 6,
        [TraducaoTag(1554)]
        [Description("EAN_PRECOTOTAL_DATA_VALIDADE_00_DV")]
        EAN_PRECOTOTAL_DATA_VALIDADE_00_DV = 7,
        [TraducaoTag(1555)]
        [Description("EAN_PRECO_TOTAL_PESO_QTDE_DATA_VALIDADE")]
        EAN_PRECO_TOTAL_PESO_QTDE_DATA_VALIDADE = 8,

        [TraducaoTag(1239)]
        [Description("EAN_13_PESO_QTDE_DATA_VALIDADE_00_DV")]
        EAN_13_PESO_QTDE_DATA_VALIDADE_00_DV = 9,

        [TraducaoTag(1241)]
        [Description("EAN_13_PRECOTOTAL_PESO_QTDE_DATAVALIDADE_PRECOPROMO")]
        EAN_13_PRECOTOTAL_PESO_QTDE_DATAVALIDADE_PRECOPROMO = 10,

        [TraducaoTag(1243)]
        [Description("EAN_13_SEMDV_DATAVALIDADE")]
        EAN_13_SEMDV_DATAVALIDADE = 11,

        [TraducaoTag(1244)]
        [Description("EAN_13_DATAVALIDADE_OPERADOR")]
        EAN_13_DATAVALIDADE_OPERADOR = 12,

        [TraducaoTag(1245)]
        [Description("EAN_13_PRECOTOTAL_PESO_QTDE_DATAVALIDADE_OPERADOR")]
        EAN_13_PRECOTOTAL_PESO_QTDE_DATAVALIDADE_OPERADOR = 13,
        /// <summary>
        /// Implicit values continue from 13, so Personalizado is 14, P is 15 and EAN13 is 19. These
        /// members have no Description or TraducaoTag to read.
        /// </summary>
        Personalizado,
        P,
        ComposicaoLivreGPFC14digitosPC6digitos,
        Desativado,
        DigitoAntesCodigoBarrasCodePersonalizado,
        /// <summary>
        /// EAN13 (19) is a separate value from the EAN_13_* members, which hold 9 to 13.
        /// </summary>
        EAN13,
    }
}
