using System;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum Momento da validação da OCR.
    /// </summary>
    public enum EnumMomentoValidacaoOCR
    {
        /// <summary>
        /// Zero matches no option. The real options are large fixed codes, so they must be stored
        /// as given and not renumbered. Their order is not contiguous: 304192 comes after 303633.
        /// </summary>
        Zero = 0,

        NAO_VALIDAR_OCR = 303631,

        VALIDAR_OCR_ANTE_IDENTIFICACAO = 303632,

        VALIDAR_OCR_ANTES_REGISTRAR_PESAGEM = 303633,

        /// <summary>
        /// Validar OCR quando o veículo for posicionado.
        /// </summary>
        VALIDAR_OCR_QUANDO_VEICULO_POSICIONADO = 304192
    }
}
