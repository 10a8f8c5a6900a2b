/*
 * Extends ScanAndGoTCZPApiTO with one string, palavraChave, which every subclass then carries.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ParametrosIntegracaoAPI : ScanAndGoTCZPApiTO
    {
        private string _palavraChave;

        public string palavraChave
        {
            get { return _palavraChave; }
            set { _palavraChave = value; }
        }
    }
}
