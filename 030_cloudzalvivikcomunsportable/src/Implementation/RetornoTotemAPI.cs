using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Classe que representa o retorno a requisicição relacionada a API de Integração do Totem
    /// </summary>
    public class RetornoTotemAPI
    {

        /// <summary>
        /// Construtor
        /// </summary>
        public RetornoTotemAPI()
        {

        }


        /// <summary>
        /// Flag que indica se a requisição foi bem sucedida ou não.(TRUE = Sucesso, FALSE = Erro)
        /// </summary>
        public bool Sucesso { get; set; }

        /// <summary>
        /// Mensagem de Erro.
        /// </summary>
        public string Erro { get; set; }

        /// <summary>
        /// Propriedade do tipo string com o retorno das informações.
        /// </summary>
        public string Dados { get; set; }
    }
}
