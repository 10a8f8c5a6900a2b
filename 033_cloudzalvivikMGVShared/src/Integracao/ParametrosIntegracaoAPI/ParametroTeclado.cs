/*
 * Keyboard import request in the older baseImportacao form: TecladoTO records plus the import
 * number and the compression, manual and macro flags, without credential or store fields.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTeclado : baseImportacao
    {
        
        public ParametroTeclado()
        {
        }

        List<TecladoTO> qw;
        public List<TecladoTO> teclados
        {
            get { return this.qw; }
            set { this.qw = value; }
        }

    }    
}
