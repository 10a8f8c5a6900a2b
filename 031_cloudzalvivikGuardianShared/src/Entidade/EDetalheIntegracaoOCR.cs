/*
 * Pairs an OCR integration id with the plate read by OCR and the plate recorded in Guardian, side
 * by side.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EDetalheIntegracaoOCR
    {
        #region Construtor
        #endregion

        #region Propriedades
        public long IdIntegracaoOCR { get; set; }

        public string PlacaOCR { get; set; }

        public string PlacaGuardian { get; set; }
        #endregion
    }
}
