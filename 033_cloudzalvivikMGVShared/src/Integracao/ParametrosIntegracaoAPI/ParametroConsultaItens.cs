/*
 * Holds item query parameters: a list of integer item codes added to the fields inherited from
 * ParametrosEntradaBaseComLoja.
 */
using cloud.zalvivik.MGV.Shared;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{

    public class ParametroConsultaItens : ParametrosEntradaBaseComLoja
    {

        public ParametroConsultaItens() { }

        /// <summary>
        /// No list is created, so codItens stays null until a caller assigns one.
        /// </summary>
        private System.Collections.Generic.List<int> codItens1;
        public System.Collections.Generic.List<int> codItens { get => codItens1; set => codItens1 = value; }
    }
}
