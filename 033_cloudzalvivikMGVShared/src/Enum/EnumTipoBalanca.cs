/*
 * Numbers scale models with explicit integers and attaches attributes to some of them. These give
 * firmware version strings for the board or Wi-Fi module, accepted media types, dotted firmware
 * versions, training models and automatic firmware update. Models without attributes carry only
 * their number.
 */
using cloud.zalvivik.MGV.Shared.Attributes;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoBalanca
    {
        /// <summary>
        /// Numbering starts at 4; 5 is unassigned, and 38 is skipped between Prix7T and Prix4UnoV9.
        /// </summary>
        Prix4N = 4,
        Prix4Flex = 6,
        Prix4SFlex = 7,
        Prix5 = 8,
        Prix5SelfService30 = 9,
        PrixII = 10,
        PrixIII = 11,
        TB2090 = 12,
        TB2124 = 13,
        TB2180 = 14,
        Prix5SelfService40 = 15,
        Prix4Plus = 16,
        Prix4W = 17,
        Prix4WPlus = 18,
        Prix4Uno = 19,

        /// <summary>
        /// In these version strings a pipe separates alternatives and a hyphen joins two values, so
        /// Prix5Plus gives one board pair and two Wi-Fi pairs.
        /// </summary>
        [VersaoMinimaFirmwarePlacaBalanca("86LN-86ZZ")]
        [VersaoMinimaWifiBalanca("6.41-6.99|7.19-7.99")]
        Prix5Plus = 20,

        Prix4Due = 21,
        Prix5_20k = 22,

        [UtilizaPontoNaVesaoFirmware]
        Prix6_Touch = 23,

        [VersaoMinimaFirmwarePlacaBalanca("89DX-89ZZ|896J-899Z")]
        [MidiasAceitas(EnumTipoMidia.imagemItemColorida, EnumTipoMidia.imagemConsumidor)]
        Prix6 = 24,

        /// <summary>
        /// Dotted version strings go with UtilizaPontoNaVesaoFirmware, as on Prix7T, while Prix6
        /// uses undotted strings without that attribute.
        /// </summary>
        [VersaoMinimaFirmwarePlacaBalanca("1.1.98-1.5.999")]
        [UtilizaPontoNaVesaoFirmware]
        [MidiasAceitas(EnumTipoMidia.imagemItemColorida,
            EnumTipoMidia.imagemConsumidor,
            EnumTipoMidia.imagemBotaoIniciarOperacaoAA,
            EnumTipoMidia.imagemCrossSelling,
            EnumTipoMidia.imagemPromocional,
            EnumTipoMidia.imagemPromocionalAA,
            EnumTipoMidia.imagemTecladoColorida)]
        Prix6_Middle = 25,
        Prix6DuploDisplay = 26,
        Prix4WDue = 27,
        Prix4UnoExportacao = 28,
        Prix4UnoLight1Linha = 29,
        Prix4UnoLight2Linhas = 30,
        AclasTS5X = 31,

        [VersaoMinimaFirmwarePlacaBalanca("87DJ-89ZZ")]
        Prix5PlusLC = 32,

        Prix4DueV8 = 33,
        Prix5PlusV88 = 34,

        [VersaoMinimaFirmwarePlacaBalanca("87DJ-87ZZ")]
        Prix5WV87 = 35,

        Prix5WV88 = 36,

        /// <summary>
        /// The only model with videoConsumidor among its media, ModeloTreinamento or
        /// AtualizacaoAutomaticaFirmware; its version string is a single value with no hyphen.
        /// </summary>
        [VersaoMinimaFirmwarePlacaBalanca("1.1.00")]
        [MidiasAceitas(EnumTipoMidia.imagemItemColorida,
            EnumTipoMidia.imagemConsumidor,
            EnumTipoMidia.imagemBotaoIniciarOperacaoAA,
            EnumTipoMidia.imagemCrossSelling,
            EnumTipoMidia.imagemPromocional,
            EnumTipoMidia.imagemPromocionalAA,
            EnumTipoMidia.imagemTecladoColorida,
            EnumTipoMidia.videoConsumidor)]
        [ModeloTreinamento(EnumProdutoTALNEVAN.Prix5TOUCH_INTEGRADO, EnumProdutoTALNEVAN.Prix7TOUCH_INTEGRADO)]
        [UtilizaPontoNaVesaoFirmware]
        [AtualizacaoAutomaticaFirmware]
        Prix7T = 37,

        Prix4UnoV9 = 39,
        Prix5V89 = 40,
        Prix5WV89 = 41,
        Prix4Trend = 42,

        Prix4UnoV9Exportacao = 43,

        Prix4DueV9 = 44,

        /// <summary>
        /// Accepts the same two media as Prix6 but has no firmware version attribute.
        /// </summary>
        [MidiasAceitas(EnumTipoMidia.imagemItemColorida,
            EnumTipoMidia.imagemConsumidor)]
        Prix7E = 45
    }
}
