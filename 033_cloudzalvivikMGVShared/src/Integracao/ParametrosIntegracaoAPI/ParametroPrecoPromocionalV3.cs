/*
 * Request body for the V3 promotional price import: the record list, plus the inherited
 * credentials, store, import number and a compressed-content field that JSON ignores.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPrecoPromocionalV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroPrecoPromocionalV3()
        {
        }

        List<EDadosPrecoPromocional> qm;
        public List<EDadosPrecoPromocional> lista
        {
            get { return this.qm; }
            set { this.qm = value; }
        }
    }
}
