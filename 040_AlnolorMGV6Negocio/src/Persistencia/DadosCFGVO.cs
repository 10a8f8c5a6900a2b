/*
 * Holds the two transaction-management screen settings stored by CfgAppTelaNegocio; a new object
 * carries the defaults 1 and false, which ObtemCFG returns when no single stored row exists.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class DadosCFGVO : EBase
    {
        private int  _GestaoTransacaoTempoParaAtualizarTela = 1;
        public int GestaoTransacaoTempoParaAtualizarTela
        {
            get { return _GestaoTransacaoTempoParaAtualizarTela; }
            set { _GestaoTransacaoTempoParaAtualizarTela = value; }
        }

        private bool _GestaoTransacaoAtualizaTelaAutomaticamente = false;
        public bool GestaoTransacaoAtualizaTelaAutomaticamente
        {
            get { return _GestaoTransacaoAtualizaTelaAutomaticamente; }
            set { _GestaoTransacaoAtualizaTelaAutomaticamente = value; }
        }
    }
}
