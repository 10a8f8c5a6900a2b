using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Nenhum is the zero default. The other codes are the same values as the members of
    /// EnumTipoPlacaOCR, for example ArquivoCarreta is 303712 in both, so a cast between the two
    /// keeps the meaning. ProblemaNoSistemaOCR is declared first but has the highest of the 3037xx
    /// values.
    /// </summary>
    public enum EnumOCRTipoArquivo
    {
    
        /// <summary>
        /// Ticket sem arquivo cadastrado.
        /// Ou as imagens foram processadas.
        /// </summary>
        [EnumMember]
        Nenhum = 0,
        
        /// <summary>
        /// Arquivo não identificado pela Placa OCR
        /// </summary>
        [EnumMember]
        ProblemaNoSistemaOCR = 303715,

        /// <summary>
        /// Arquivo da Carreta
        /// </summary>
        [EnumMember]
        ArquivoCarreta = 303712,

        /// <summary>
        /// Arquivo do Veículo
        /// </summary>
        [EnumMember]
        ArquivoVeiculo = 303713,

        /// <summary>
        /// Arquivo do Vagão
        /// </summary>
        [EnumMember]
        ArquivoVagao = 303714,

        /// <summary>
        /// Arquivo do Conteiner.
        /// </summary>
        [EnumMember]
        ArquivoConteiner = 306772
    }
}
