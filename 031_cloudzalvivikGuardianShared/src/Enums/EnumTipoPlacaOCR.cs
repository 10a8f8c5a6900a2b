using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Tipo de Placa OCR
    /// </summary>
    public enum EnumTipoPlacaOCR
    {
        /// <summary>
        /// ARQUIVO_NAO_IDENTIFICADO
        /// </summary>
        [TraducaoTag(371)]
        [Description("problema no sistema OCRXX")]
        ARQUIVO_NAO_IDENTIFICADO = 303715,

        /// <summary>
        /// ARQUIVO_ID_CAMINHAO_CARRETA
        /// </summary>
        [TraducaoTag(368)]
        [Description("Placa da carretaXX")]
        ARQUIVO_ID_CAMINHAO_CARRETA = 303712,

        /// <summary>
        /// ARQUIVO_ID_CAMINHAO_VEICULO
        /// </summary>
        [TraducaoTag(369)]
        [Description("Placa do veículoXX")]
        ARQUIVO_ID_CAMINHAO_VEICULO = 303713,

        /// <summary>
        /// ARQUIVO_ID_VAGAO
        /// </summary>
        [TraducaoTag(370)]
        [Description("Placa do vagãoXX")]
        ARQUIVO_ID_VAGAO = 303714,

        /// <summary>
        /// ARQUIVO_ID_CONTEINER
        /// </summary>
        [TraducaoTag(372)]
        [Description("ConteinerXX")]
        ARQUIVO_ID_CONTEINER = 306772,

        /// <summary>
        /// Carreta secundária.
        /// </summary>
        [TraducaoTag(891)]
        [Description("PlacaDaCarretaSecundariaXX")]
        ARQUIVO_ID_CAMINHAO_CARRETA_SECUNDARIA = 312818
    }
}
