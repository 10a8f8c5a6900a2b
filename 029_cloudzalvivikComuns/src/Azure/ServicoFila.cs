/*
 * Sends text messages to an Azure Storage queue. A subclass sets Container to the queue name, and
 * the constructor reads the connection string once from the JSGIP_CONNECTIONSTRING_QUEUE
 * environment variable. Enfileira builds a queue client, makes sure the queue exists, and then
 * sends the message as Base64 of its UTF-8 bytes. TamanhoMaximoArquivo only holds a size that
 * subclasses may change.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Azure.Storage.Queues;

namespace cloud.zalvivik.comuns.Azure
{
    public abstract class ServicoFila
    {
        private string conexao;

        private string container;

        /// <summary>
        /// 5242880 bytes is 5 * 1024 * 1024, that is 5 MiB.
        /// </summary>
        private int tamanhoMaximoArquivo = 5242880;

        protected ServicoFila()
        {
            // If the variable is unset, GetEnvironmentVariable returns null, so Conexao is null.
            SetConexao(System.Environment.GetEnvironmentVariable("JSGIP_CONNECTIONSTRING_QUEUE"));
        }

        public string Conexao => conexao;
        private void SetConexao(string value) { conexao = value; }

        public string Container { get => container; protected set => container = value; }

        public int TamanhoMaximoArquivo { get => tamanhoMaximoArquivo; protected set => tamanhoMaximoArquivo = value; }

        /// <summary>
        /// Sends the text as Base64 of its UTF-8 bytes, so the reader must Base64-decode the
        /// message to get the text back.
        /// </summary>
        public async Task Enfileira(string mensagem)
        {
            QueueClient queueClient = new QueueServiceClient(Conexao).CreateQueue(Container);

            await queueClient.CreateIfNotExistsAsync();

            byte[] conteudoBytes = Encoding.UTF8.GetBytes(mensagem);
            await queueClient.SendMessageAsync(Convert.ToBase64String(conteudoBytes));
            await Task.FromResult(true);
        }

    }
}
