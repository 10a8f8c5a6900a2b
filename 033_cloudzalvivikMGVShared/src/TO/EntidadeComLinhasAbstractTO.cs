/*
 * Abstract AbstractTO base that adds only a settable line count, NumeroLinhas. Its protected
 * constructor means it is built only through a derived type.
 */
using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public abstract class EntidadeComLinhasAbstractTO : AbstractTO
    {
        private int _numeroLinhas;

        protected EntidadeComLinhasAbstractTO()
        {
        }

        public int NumeroLinhas
        {
            get { return _numeroLinhas; }
            set { _numeroLinhas = value; }
        }
    }
}
