/*
 * Extends EntidadeAssociavelTO with one flag, MidiaAlterada, which starts false and changes only
 * when a caller sets it.
 */
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Comuns.TOs {
    public class BalancaMidiaTO : EntidadeAssociavelTO {
        private bool FMidiaAlterada = false;
        public bool MidiaAlterada {
            get { return FMidiaAlterada; }
            set { FMidiaAlterada = value; }
        }
    }
}
