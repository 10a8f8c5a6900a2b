/*
 * Holds communication options, a list of scale ids, a retry count and a nullable Simultaneidade
 * flag; both lists are null until assigned.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    using System.Collections.Generic;

    #endregion

    public class SolicitaCargaTO
    {
        #region Propriedades

        public List<OpcaoSolicitacaoCargaTO> OpcoesDeComunicacao { get; set; }
        public List<int> Balancas { get; set; }
        public int TentativasDeComunicacao { get; set; }
        public bool? Simultaneidade { get; set; }

        #endregion
    }
}
