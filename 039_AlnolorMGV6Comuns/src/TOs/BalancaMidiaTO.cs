namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade de balanca mídia
    /// </summary>
    public class BalancaMidiaTO : EntidadeAssociavelTO
    {
        /// <summary>
        /// Indica se a mídia foi alterada neste local de markup (uso do programa desktop)
        /// setar a propriedade como true somente quando for remover a cascata dos dados, caso
        /// contrário colocar como false (valor padrão)
        /// </summary>
        public bool MidiaAlterada { get { return FMidiaAlterada; } set { FMidiaAlterada = value; } }
        /// <summary>
        /// False by default; set true only when the cascade of media data is to be removed, as the
        /// property summary requires.
        /// </summary>
        private bool FMidiaAlterada = false;
    }
}
