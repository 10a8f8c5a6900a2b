/*
 * Generic text import request in the older baseImportacao form: TextoGenericoTO records with the
 * import number and the compression, manual, macro and text-file flags.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTextoGenerico : baseImportacao
    {
        
        public ParametroTextoGenerico()
        {
        }

        List<TextoGenericoTO> qy;
        public List<TextoGenericoTO> textos
        {
            get { return this.qy; }
            set { this.qy = value; }
        }
    }    
}
