using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Pseudo-Campos - Pensado para ser usado/exibido no Editor da Etiqueta
    /// São campos que nas configurações de firmware tem conversão, por isso os Value são sempre números negativos. 
    /// </summary>
    public enum EnumPseudoCampoEditorEtiqueta
    {
        /// <summary>
        /// Values are negative so they cannot collide with regular field type values.
        /// </summary>
        DadoFlexivel = -2,

        /// <summary>
        /// Container
        /// </summary>
        Container = -3,
        /// <summary>
        /// Texto do preço por unidade - Preço 2. Fixed text, replaced by a general text field; the
        /// default text matches TextoDoPrecoPorUnidadePreco3.
        /// </summary>
        [TraducaoTag(8150)]
        [CampoTextoFixo]
        [SubstituiPorTextoGeral]
        [TextoPadrao(6383)]
        [CampoEquivalente(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoDoPrecoPorUnidadePreco2 = -4,
        /// <summary>
        /// Campo variável - Texto do preço por peso - Preço 2
        /// </summary>
        [TraducaoTag(8151)]
        [CampoTextoFixo]
        [SubstituiPorTextoGeral]
        [TextoPadrao(6382)]
        [CampoEquivalente(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoDoPrecoPorPesoPreco2 = -5,
        /// <summary>
        /// Campo variável - Texto do preço por unidade - Preco 3
        /// </summary>
        [TraducaoTag(8302)]
        [CampoTextoFixo]
        [SubstituiPorTextoGeral]
        [TextoPadrao(6383)]
        [CampoEquivalente(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoDoPrecoPorUnidadePreco3 = -6,
        /// <summary>
        /// Campo variável - Texto do preço por peso - Preco 3
        /// </summary>
        [TraducaoTag(8301)]
        [CampoTextoFixo]
        [SubstituiPorTextoGeral]
        [TextoPadrao(6382)]
        [CampoEquivalente(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoDoPrecoPorPesoPreco3 = -7,
        /// <summary>
        /// Campo variável - Peso médio por peça
        /// </summary>
        [TraducaoTag(9402)]
        [CampoTextoVariavel]
        [TextoPadrao(9407)]
        PesoMedioPorPeca = -8,
        /// <summary>
        /// Campo variável - Quantidade de peças
        /// </summary>
        [TraducaoTag(9403)]
        [CampoTextoVariavel]
        [TextoPadrao(9406)]
        QuantidadeDePecas = -9,
        /// <summary>
        /// Campo variável - Peso bruto
        /// </summary>
        [TraducaoTag(9404)]
        [CampoTextoVariavel]
        [TextoPadrao(9405)]
        PesoBruto = -10,
    }
}
