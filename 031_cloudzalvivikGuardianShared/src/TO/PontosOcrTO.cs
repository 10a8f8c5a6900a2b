/*
 * Transports EPontoOCR entities under Pontos. The list starts empty, and the setter stores any
 * list, null included.
 */
using System.Collections.Generic;
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class PontosOcrTO
    {
        private List<EPontoOCR> pontosField = new List<EPontoOCR>();
        public List<EPontoOCR> Pontos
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
