/*
 * Carries a code string and a password string as plain properties, with no validation or hashing
 * here.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAlteraSenhaRecuperacaoTO
    {
        private string _Codigo;
        private string _Senha;

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Senha
        {
            get { return _Senha; }
            set { _Senha = value; }
        }
    }
}
