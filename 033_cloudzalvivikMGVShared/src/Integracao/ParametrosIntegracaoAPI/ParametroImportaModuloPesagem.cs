/*
 * Builds on ParametrosEntradaBaseComLoja and carries a list of ModuloPesagemTO records. Modulos is
 * null until assigned, and the reference is stored as given.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroImportaModuloPesagem : ParametrosEntradaBaseComLoja
    {
        List<ModuloPesagemTO > _Modulos;
        public ParametroImportaModuloPesagem() : base()
        {
        }

        public List<ModuloPesagemTO> Modulos { get => _Modulos; set => _Modulos = value; }
    }
}
