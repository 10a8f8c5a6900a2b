/*
 * Links one user to one profile by their sequence numbers. Both numbers start at 0, and any int is
 * accepted.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class PerfisDoUsuarioVO : PadraoVO
    {
        #region declaracao de variaveis
        private int FUsrSequencial = 0;
        private int FPrfSequencial = 0;
        #endregion

        #region propriedades sobrecarregadas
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
        #endregion

    }
}
