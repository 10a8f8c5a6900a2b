/*
 * Average OCR time statistics, grouped as EPontoCamerasOCR entries under Pontos. The list starts
 * empty.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class EstatisticaTempoMedioOcrTO
    {
        /// <summary>
        /// The setter replaces the list outright and does not merge.
        /// </summary>
        private IList<cloud.zalvivik.Guardian.Shared.Entidade.EPontoCamerasOCR> pontosField = new List<cloud.zalvivik.Guardian.Shared.Entidade.EPontoCamerasOCR>();

        public IList<cloud.zalvivik.Guardian.Shared.Entidade.EPontoCamerasOCR> Pontos
        {
            get
            {
                return this.pontosField;
            }
            set
            {
                this.pontosField = value;
            }
        }
    }
}
