/*
 * Tare import request in the older form: a list of TaraTO records plus baseImportacao's import
 * number, compression and flag fields, with no credentials or store.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTara : baseImportacao
    {
        
        public ParametroTara()
        {
        }

        List<TaraTO> qu;
        public List<TaraTO> taras
        {
            get { return this.qu; }
            set { this.qu = value; }
        }
    }    
}
