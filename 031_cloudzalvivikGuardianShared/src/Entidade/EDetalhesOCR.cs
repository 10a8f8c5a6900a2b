/*
 * Gathers display data for one OCR result: title, plate, one photo URL plus a list of them, the
 * Guardian and OCR data strings, and the plate type.
 */
using System.Collections.Generic;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EDetalhesOCR
    {
        #region Construtor
        /// <summary>
        /// Starts the photo list empty, so callers can add to it without a null check.
        /// </summary>
        public EDetalhesOCR()
        {
            ListaUrlFoto = new List<string>();
        }
        #endregion

        #region Propriedades
        public string Titulo { get; set; }

        public string Placa { get; set; }

        public string UrlFoto { get; set; }

        public List<string> ListaUrlFoto { get; set; }

        public string DadosGuardian { get; set; }

        public string DadosOCR { get; set; }

        public EnumTipoPlacaOCR TipoPlacaOCR { get; set; }
        #endregion
    }
}
