/*
 * Login request data: email, password, a remember-me flag, whether the version supports MFA, and a
 * code.
 */
namespace talnevan.lmp.comuns.TOs
{
    public class LoginTO
    {
        private string email;

        public string Email
        {
            get => email;
            set => email = value;
        }

        /// <summary>
        /// The password is kept as an ordinary string in this object.
        /// </summary>
        private string password;

        public string Password
        {
            get => password;
            set => password = value;
        }

        private bool rememberMe;

        public bool RememberMe
        {
            get => rememberMe;
            set => rememberMe = value;
        }
        
        /// <summary>
        /// False by default, so a new login object reports no MFA support until a caller sets it.
        /// </summary>
        private bool versaoPossuiMfa;

        public bool VersaoPossuiMfa
        {
            get => versaoPossuiMfa;
            set => versaoPossuiMfa = value;
        }

        private string code;

        public string Code
        {
            get => code;
            set => code = value;
        }
    }
}
