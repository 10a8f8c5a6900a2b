/*
 * Lists CODE-128 layouts 0 to 14, each with a translation tag, a description and a DataValidadeMGV
 * flag. Code that reads the flag gets true for every member except EAN_LOJA_OPERADOR_DV. The
 * member values are set explicitly and increase by one, so the stored number and the member order
 * agree.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoCode128
    {
        /// <summary>
        /// Tags 214 to 224 follow the member values 0 to 10 in step. For example, EAN_DATA_LOTE = 3
        /// carries 217, and 217 minus 3 gives 214.
        /// </summary>
        [TraducaoTag(214)]
        [Description("EAN_DATAXX")]
        [DataValidadeMGV(true)]
        EAN_DATA = 0,

        [TraducaoTag(215)]
        [Description("EAN_DATA_HORAXX")]
        [DataValidadeMGV(true)]
        EAN_DATA_HORA = 1,

        [TraducaoTag(216)]
        [Description("EAN_DATA_HORA_BALANCA_SEQUENCIALXX")]
        [DataValidadeMGV(true)]
        EAN_DATA_HORA_BALANCA_SEQUENCIAL = 2,

        [TraducaoTag(217)]
        [Description("EAN_DATA_LOTEXX")]
        [DataValidadeMGV(true)]
        EAN_DATA_LOTE = 3,

        /// <summary>
        /// This is the only member whose DataValidadeMGV argument is false.
        /// </summary>
        [TraducaoTag(218)]
        [Description("EAN_LOJA_OPERADOR_DVXX")]
        [DataValidadeMGV(false)]
        EAN_LOJA_OPERADOR_DV = 4,

        [TraducaoTag(219)]
        [Description("EAN_PRECO_TOTAL_PESO_QTDE_DATA_HORA_BALXX")]
        [DataValidadeMGV(true)]
        EAN_PRECO_TOTAL_PESO_QTDE_DATA_HORA_BAL = 5,

        [TraducaoTag(220)]
        [Description("EAN_PRECO_TOTAL_PESO_QTDE_DATA_BAL_SEQUENCIALXX")]
        [DataValidadeMGV(true)]
        EAN_PRECO_TOTAL_PESO_QTDE_DATA_BAL_SEQUENCIAL = 6,

        [TraducaoTag(221)]
        [Description("EAN_PRECOTOTAL_DATA_VALIDADE_00_DVXX")]
        [DataValidadeMGV(true)]
        EAN_PRECOTOTAL_DATA_VALIDADE_00_DV = 7,

        [TraducaoTag(222)]
        [Description("EAN_PRECO_TOTAL_PESO_QTDE_DATA_VALIDADEXX")]
        [DataValidadeMGV(true)]
        EAN_PRECO_TOTAL_PESO_QTDE_DATA_VALIDADE = 8,

        [TraducaoTag(223)]
        [Description("EAN_13_PESO_QTDE_DATA_VALIDADE_00_DVXX")]
        [DataValidadeMGV(true)]
        EAN_13_PESO_QTDE_DATA_VALIDADE_00_DV = 9,

        [TraducaoTag(224)]
        [Description("EAN_13_PRECOTOTAL_PRECOPROMO_PESO_QTDA_DATAVALIDADEXX")]
        [DataValidadeMGV(true)]
        EAN_13_PRECOTOTAL_PRECOPROMO_PESO_QTDA_DATAVALIDADE = 10,

        /// <summary>
        /// From here on the tags stop following the values. They jump to 84101, 84102, 84239 and
        /// 123172, so a tag cannot be worked out from the value.
        /// </summary>
        [TraducaoTag(84101)]
        [Description("EAN_13_SEMDV_DATAVALIDADE")]
        [DataValidadeMGV(true)]
        EAN_13_SEMDV_DATAVALIDADE = 11,

        [TraducaoTag(84102)]
        [Description("EAN_13_DATAVALIDADE_OPERADOR")]
        [DataValidadeMGV(true)]
        EAN_13_DATAVALIDADE_OPERADOR = 12,

        [TraducaoTag(84239)]
        [Description("EAN_13_PRECOTOTAL_PESO_QTDE_DATAVALIDADE_OPERADOR")]
        [DataValidadeMGV(true)]
        EAN_13_PRECOTOTAL_PESO_QTDE_DATAVALIDADE_OPERADOR = 13,

        /// <summary>
        /// PERSONALIZADO = 14 is the highest value. It carries DataValidadeMGV(true), like most of
        /// the other members.
        /// </summary>
        [TraducaoTag(123172)]
        [Description("PERSONALIZADO")]
        [DataValidadeMGV(true)]
        PERSONALIZADO = 14
    }
}
