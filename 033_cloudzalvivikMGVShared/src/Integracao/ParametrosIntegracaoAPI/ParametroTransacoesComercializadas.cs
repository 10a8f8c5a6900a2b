/*
 * Carries ExportaTransacoesPendentesTO records in the older baseImportacao form, so it has the
 * import number and flag fields but no credentials, store or cache key.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTransacoesComercializadas : baseImportacao
    {
        
        public ParametroTransacoesComercializadas()
        {
        }

        
        List<ExportaTransacoesPendentesTO> rg;
        public List<ExportaTransacoesPendentesTO> lista
        {
            get { return this.rg; }
            set { this.rg = value; }
        }
        
    }
}
