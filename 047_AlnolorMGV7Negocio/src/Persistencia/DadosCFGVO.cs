/*
 * Holds the two settings stored by CfgAppTelaNegocio: whether the screen refreshes automatically,
 * which is off by default, and the refresh time, which starts at 1.
 */
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class DadosCFGVO : EBase
    {



        private bool _GestaoTransacaoAtualizaTelaAutomaticamente;
        private int _GestaoTransacaoTempoParaAtualizarTela = 1;
        public int GestaoTransacaoTempoParaAtualizarTela { get => _GestaoTransacaoTempoParaAtualizarTela; set => _GestaoTransacaoTempoParaAtualizarTela = value; }

        public bool GestaoTransacaoAtualizaTelaAutomaticamente { get => _GestaoTransacaoAtualizaTelaAutomaticamente; set => _GestaoTransacaoAtualizaTelaAutomaticamente = value; }
    }
}
