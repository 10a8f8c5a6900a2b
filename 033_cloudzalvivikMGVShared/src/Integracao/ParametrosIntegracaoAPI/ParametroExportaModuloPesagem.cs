/*
 * Builds on ParametrosEntradaBaseComLoja and adds a list of integer Gerenciadores ids.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroExportaModuloPesagem : ParametrosEntradaBaseComLoja
    {
        List<int> _Gerenciadores;
        public ParametroExportaModuloPesagem() : base()
        {
        }

        /// <summary>
        /// Null until assigned; the reference is stored as given.
        /// </summary>
        public List<int> Gerenciadores { get => _Gerenciadores; set => _Gerenciadores = value; }

    }
}
