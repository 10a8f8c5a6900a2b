/*
 * Feedback payload listing the lot identifiers to be received, as long values; the list starts
 * null.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackImportacaoLotesTBRVO : ConteudoFeedbackGuardian
    {

        List<long> _lotesAReceber;

        public List<long> LotesAReceber { get => _lotesAReceber; set => _lotesAReceber = value; }
    }
}
