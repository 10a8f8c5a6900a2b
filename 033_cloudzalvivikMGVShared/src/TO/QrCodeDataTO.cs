/*
 * Wraps a single string, conteudo, as a settable property.
 */
using cloud.zalvivik.comuns;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class QrCodeDataTO
    {
        #region Propriedades

        public string conteudo { get; set; }

        #endregion
    }
}
