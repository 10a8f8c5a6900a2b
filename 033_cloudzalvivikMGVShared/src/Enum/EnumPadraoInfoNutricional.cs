/*
 * Nutrition-table layouts, each flagged by PadraoInternacionalINAttribute; only the two
 * ANVISA_RDC_429 layouts carry field dimensions.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Padrões de Informação Nutricional que o MGV suporta.
    /// </summary>
    public enum EnumPadraoInfoNutricional
    {

        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no member;
        /// PadraoInternacionalINAttribute.RecuperaAtributo then finds no field named "0" and
        /// returns false.
        /// </summary>
        [PadraoInternacionalIN(false)]
        [TraducaoTag(84515)]
        ANVISA_RDC_359_360_VERTICAL = 1,

        [PadraoInternacionalIN(true)]
        [TraducaoTag(123238)]
        Colombia_RES_333_2011 = 2,

        [PadraoInternacionalIN(false)]
        [TraducaoTag(84514)]
        ANVISA_RDC_359_360_LINEAR = 3,

        /// <summary>
        /// LarguraCampoEtiqueta.RecuperaAtributo returns 436 here and 433 for the linear variant,
        /// but 0 for layouts without the attribute.
        /// </summary>
        [PadraoInternacionalIN(false)]
        [TraducaoTag(84665)]
        [AlturaCampoEtiqueta(538)]
        [LarguraCampoEtiqueta(436)]
        ANVISA_RDC_429_VERTICAL = 4,

        [PadraoInternacionalIN(false)]
        [TraducaoTag(84666)]
        [AlturaCampoEtiqueta(353)]
        [LarguraCampoEtiqueta(433)]
        ANVISA_RDC_429_LINEAR = 5,

        [PadraoInternacionalIN(true)]
        [TraducaoTag(85019)]
        URUGUAI_PADRAO_272_018_VERTICAL = 6,

        [PadraoInternacionalIN(true)]
        [TraducaoTag(123105)]
        URUGUAI_PADRAO_272_018_LINEAR = 7
    }
}
