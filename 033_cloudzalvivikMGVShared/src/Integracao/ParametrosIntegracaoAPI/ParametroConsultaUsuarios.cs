/*
 * Holds user query parameters: a list of user strings added to the fields inherited from
 * ParametrosEntradaBase.
 */
using cloud.zalvivik.MGV.Shared;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConsultaUsuarios : ParametrosEntradaBase
    {

        public ParametroConsultaUsuarios() { }

        /// <summary>
        /// The constructor creates no list, so usuarios stays null until it is set.
        /// </summary>
        private System.Collections.Generic.List<string> usuarios1;
        public System.Collections.Generic.List<string> usuarios { get => usuarios1; set => usuarios1 = value; }
    }
}
