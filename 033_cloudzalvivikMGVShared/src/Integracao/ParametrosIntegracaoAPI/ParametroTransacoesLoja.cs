/*
 * Sends store transactions as a list of raw byte arrays in the older baseImportacao form; nothing
 * in this class reads or interprets the bytes.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTransacoesLoja : baseImportacao
    {
        
        public ParametroTransacoesLoja()
        {
        }

        List<byte[]> rh;
        public List<byte[]> transacoes
        {
            get { return this.rh; }
            set { this.rh = value; }
        }
    }    
}
