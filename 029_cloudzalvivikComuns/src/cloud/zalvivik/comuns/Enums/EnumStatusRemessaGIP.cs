/*
 * Lists the integration states of a GIP shipment using negative, zero and positive codes. The
 * first five states carry a translation tag and a description; the last three carry only a
 * description.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusRemessaGIP 
    {
        [TraducaoTag(TraducaoCloudTags.GIP_ESTADO_INTEGRADO)]
        [Description("Integrado")]
        Integrado = 1,

        /// <summary>
        /// -1 is the only negative value and marks a failed attempt, as opposed to 0 for not yet
        /// integrated.
        /// </summary>
        [TraducaoTag(TraducaoCloudTags.GIP_ESTADO_FALHA_INTEGRACAO)]
        [Description("Falha na integração")]
        FalhaIntegracao = -1,

        [TraducaoTag(TraducaoCloudTags.GIP_ESTADO_NAO_INTEGRADO)]
        [Description("Não integrado")]
        NaoIntegrado = 0,

        [TraducaoTag(TraducaoCloudTags.GIP_ESTADO_NAO_IDENTIFICADO)]
        [Description("Estado não identificado")]
        NaoIdentificado = 2,

        [TraducaoTag(TraducaoCloudTags.GIP_ESTADO_IGNORADO)]
        [Description("Ignorado")]
        Ignorado = 4,

        /// <summary>
        /// Codes 7 to 9 mark invalid weight, dimensions or barcode and have no TraducaoTag
        /// attribute; 3, 5 and 6 are unused.
        /// </summary>
        [Description("Peso invalido")]
        pesoInvalido = 7,
        [Description("Dimensões invalidas")]
        dimensoesInvalidas = 8,
        [Description("Código de barras invalido")]
        codBarraInvalido = 9

    }
}
