/*
 * Carries a list of promotional price records for an import call, along with the import number and
 * the compression, manual, macro and text-file flags it inherits from baseImportacao.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPrecoPromocional : baseImportacao
    {        
        public ParametroPrecoPromocional()
        {
        }        

        List<EDadosPrecoPromocional> ql;
        public List<EDadosPrecoPromocional> dadosPromocionais
        {
            get { return this.ql; }
            set { this.ql = value; }
        }
    }
}
