namespace Alnolor.MIT.Comuns.Enumerates {

    /// <summary>
    /// Possíveis retornos da chamada da senha do novo MIT.
    /// </summary>
    public enum EnumRetornoMitNovo {

        /// <summary>
        /// Only Sucesso is 0. Every failure is non-zero.
        /// </summary>
        Sucesso = 0,
        FalhaGenerica = 1,
        FalhaMensagemRecusada = 2,
        FalhaFilaVazia = 3,
        FalhaBalancaNaoEncontrada = 4
    }
}
