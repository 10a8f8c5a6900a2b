namespace GerenciadorWeb.Controller
{
    /// <summary>
    /// Login state byte a scale reports (and BAL_SITUACAO_LOGIN keeps): '0' logged in, '1' logged off.
    /// </summary>
    internal enum EnumSituacaoLoginBalanca : byte
    {
        Logado = CONSTANTES.BALANCA_ESTADO_LOGIN,
        Deslogado = CONSTANTES.BALANCA_ESTADO_LOGOFF
    }

    /// <summary>
    /// Scale types whose login state byte comes inverted. Their tbTipoBalanca codes appear nowhere
    /// in the tree (TipoBalancaEnum lacks these models): numbered apart from every known code.
    /// </summary>
    internal enum EnumTipoBalanca
    {
        FormularioContinuo = 1001,
        FormularioContinuoComWtb050,
        MP9300
    }
}
