/*
 * OCR accuracy statistics split into three EAcuraciaOCR lists, named Rodoviario, Ferroviario and
 * Conteiner. Each starts as a new empty List, so a fresh instance can be serialized or appended to
 * at once.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class EstatisticaAcuraciaOcrTO
    {
        /// <summary>
        /// Typed as IList. A setter given an array accepts it, but a later Add on that array throws
        /// NotSupportedException.
        /// </summary>
        private IList<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR> rodoviarioField = new List<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR>();

        private IList<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR> ferroviarioField = new List<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR>();

        private IList<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR> conteinerField = new List<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR>();

        public IList<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR> Rodoviario
        {
            get
            {
                return this.rodoviarioField;
            }
            set
            {
                this.rodoviarioField = value;
            }
        }

        public IList<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR> Ferroviario
        {
            get
            {
                return this.ferroviarioField;
            }
            set
            {
                this.ferroviarioField = value;
            }
        }

        /// <summary>
        /// As with the other two lists, assigning null here replaces the empty list the field
        /// started with.
        /// </summary>
        public IList<cloud.zalvivik.Guardian.Shared.Entidade.EAcuraciaOCR> Conteiner
        {
            get
            {
                return this.conteinerField;
            }
            set
            {
                this.conteinerField = value;
            }
        }

    }
}
