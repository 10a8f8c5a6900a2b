/*
 * Another success, error and payload wrapper in which Dados is an unparsed string left for the
 * caller to interpret. An untouched instance reads as failed, with null text.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RetornoLocalizacao
    {
        private bool sucesso;
        private string erro;
        private string dados;
        public RetornoLocalizacao() { }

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
