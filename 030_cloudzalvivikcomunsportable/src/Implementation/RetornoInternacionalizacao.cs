/*
 * Has the same success flag, error text and string payload as RetornoAppCaminhoneiroAPI. Dados
 * stays raw text. Erro and Dados read null and Sucesso reads false until assigned.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RetornoInternacionalizacao
    {
        private bool sucesso;
        private string erro;
        private string dados;
        public RetornoInternacionalizacao() { }

        public bool Sucesso
        {
            get { return sucesso; }
            set { sucesso = value; }
        }

        public string Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        public string Dados
        {
            get { return dados; }
            set { dados = value; }
        }
    }
}
