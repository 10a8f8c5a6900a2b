/*
 * Adds a string comando to the parameters inherited from ParametrosIntegracaoAPI.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ParametrosSolicitaTCZP : ParametrosIntegracaoAPI
    {
        private string _comando;

        /// <summary>
        /// The attribute is only metadata and assigns nothing, so comando stays null until set.
        /// </summary>
        [DefaultValue("T")]
        public string comando
        {
            get { return _comando; }
            set { _comando = value; }
        }
    }
}
