/*
 * Wraps an API reply as a success flag, an error text and a Dados payload kept as a plain string.
 * Any structured content in Dados must be deserialized by the caller. Sucesso defaults to false.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RetornoAppCaminhoneiroAPI
    {
        private bool sucesso;
        private string erro;
        private string dados;
        public RetornoAppCaminhoneiroAPI() { }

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
