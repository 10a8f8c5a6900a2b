/*
 * Unlike ParametroConfirmaUsoTransacao, this request derives from ParametrosEntradaBase rather
 * than ParametrosEntradaBaseComLoja. It carries a list of LojaTransacaoTO entries instead of a
 * bare id sequence.
 */
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConfirmaUsoTransacaoTodasLojas : ParametrosEntradaBase
    {
        private List<LojaTransacaoTO> _transacoesLoja;
        public ParametroConfirmaUsoTransacaoTodasLojas()
        {

        }

        public List<LojaTransacaoTO> transacoesLoja { get => _transacoesLoja; set => _transacoesLoja = value; }
    }
}
