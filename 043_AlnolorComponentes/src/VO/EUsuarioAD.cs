/*
 * Holds a user's login, name and email as three plain string properties with no validation; each
 * stays null until set.
 */
namespace Alnolor.Componentes.VO
{
    public class EUsuarioAD
    {
        private string usuarioLogin;
        private string usuarioNome;
        private string usuarioEmail;

        public EUsuarioAD() { }

        public string UsuarioLogin
        {
            get{ return usuarioLogin; }
            set{ usuarioLogin = value; }
        }

        public string UsuarioNome
        {
            get { return usuarioNome; }
            set { usuarioNome = value; }
        }

        public string UsuarioEmail
        {
            get { return usuarioEmail; }
            set { usuarioEmail = value; }
        }
    }
}
