/*
 * Links one user to one profile through three integer keys: the link's own Sequencial, the user's
 * and the profile's. All three start at 0, and DescricaoTO is always empty.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class PerfisDoUsuarioTO : AbstractTO
    {
        #region Attributes

        private int FPusSequencial;
        private int FUsrSequencial;
        private int FPrfSequencial;

        #endregion

        #region Properties

        /// <summary>
        /// Exposed as Sequencial but backed by FPusSequencial.
        /// </summary>
        public int Sequencial
        {
            get { return FPusSequencial; }
            set { FPusSequencial = value; }
        }

        public int UserSequencial
        {
            get { return FUsrSequencial; }
            set { FUsrSequencial = value; }
        }

        public int PerfilSequencial
        {
            get { return FPrfSequencial; }
            set { FPrfSequencial = value; }
        }

        public override string DescricaoTO
        {
            get { return ""; }
        }

        #endregion

    }
}
