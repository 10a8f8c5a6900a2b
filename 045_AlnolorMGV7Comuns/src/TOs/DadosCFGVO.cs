namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Screen settings for transaction management.
    /// </summary>
    public class DadosCFGVO
    {
        /// <summary>
        /// S => Habilita a atualização automática da tela dos dados das transações;
        /// N => Desabilita a atualização automática da tela dos dados das transações;
        /// </summary>
        public bool GestaoTransacaoAtualizaTelaAutomaticamente { get => _GestaoTransacaoAtualizaTelaAutomaticamente; set => _GestaoTransacaoAtualizaTelaAutomaticamente = value; }
        private bool _GestaoTransacaoAtualizaTelaAutomaticamente = false;

        /// <summary>
        /// Indica o tempo em segundos para atualizar a tela de transações.
        /// Somente será utilizado esse parâmetro, se a informação de GestaoTransacaoAtualizaTelaAutomaticamente
        /// estiver ativa.
        /// </summary>
        public int GestaoTransacaoTempoParaAtualizarTela { get => _GestaoTransacaoTempoParaAtualizarTela; set => _GestaoTransacaoTempoParaAtualizarTela = value; }
        private int _GestaoTransacaoTempoParaAtualizarTela = 1;
    }
}
