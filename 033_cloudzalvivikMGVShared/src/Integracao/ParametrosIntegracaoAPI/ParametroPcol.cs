/*
 * Builds on ParametrosEntradaBaseImpV3 and carries a list of PcolZalvenexTO records. It also
 * carries an EnumEntidadeImportacao value that names the entity alongside the list.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPcol : ParametrosEntradaBaseImpV3
    {
        private List<PcolZalvenexTO> _lista;
        private EnumEntidadeImportacao _entidade;
        public ParametroPcol()
        {

        }

        public List<PcolZalvenexTO> lista { get => _lista; set => _lista = value; }
        /// <summary>
        /// Holds the enum's zero value when never set. The lista field stays null until assigned.
        /// </summary>
        public EnumEntidadeImportacao entidade { get => _entidade; set => _entidade = value; }
    }
}
