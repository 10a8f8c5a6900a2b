/*
 * Carries an email, the current password and the new one as plain strings. Nothing here checks the
 * format or that NovaSenha differs from Senha.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAlteraSenhaUsuarioAppTO
    {
        private string _Email;
        private string _Senha;
        private string _NovaSenha;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string Senha
        {
            get { return _Senha; }
            set { _Senha = value; }
        }

        public string NovaSenha
        {
            get { return _NovaSenha; }
            set { _NovaSenha = value; }
        }
    }
}
