using System.Collections.Concurrent;
using System.Threading;

namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Classe com dados para o tratamento de dados recebidos
    /// </summary>
    class FilaThread
    {
        /// <summary>
        /// Coleção com os pacotes recebidos aguardando o tratamento
        /// </summary>
        public ConcurrentQueue<DadosRecebidos> FilaParaTratar { get; set; }
        /// <summary>
        /// Thread responsável por pegar os pacotes e tratá-los
        /// </summary>
        public Thread ThreadPDrabevio { get; set; }
    }
}
