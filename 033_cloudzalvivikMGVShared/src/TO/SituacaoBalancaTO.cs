/*
 * Records a scale id, an integer situation code, a status URL and an optional timestamp that stays
 * null when unset.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class SituacaoBalancaTO
    {
        #region Propriedades

        public int BalancaId { get; set; }
        public int SituacaoBalanca { get; set; }
        public string UrlSituacao { get; set; }
        public DateTime? DataSituacao { get; set; }

        #endregion
    }
}
