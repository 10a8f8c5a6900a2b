/*
 * Wraps a single list of EServicoOCR entries behind a settable property.
 */
using System.Collections.Generic;
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class ServicosOcrTO
    {
        #region [ Atributos ]

        /// <summary>
        /// Created up front, so a new instance exposes an empty list; the setter replaces the
        /// reference outright and can store null.
        /// </summary>
        private List<EServicoOCR> _servicos = new List<EServicoOCR>();

        #endregion

        #region [ Construtor ]

        public ServicosOcrTO()
        {
        }

        #endregion

        #region [ Propriedades ]

        public List<EServicoOCR> Servicos
        {
            set { _servicos = value; }
            get { return _servicos; }
        }

        #endregion
    }
}
