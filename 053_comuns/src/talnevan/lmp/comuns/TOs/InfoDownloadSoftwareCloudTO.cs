/*
 * Collects the outcome of downloading a software file from the cloud, with one flag per stage (API
 * call, saving to the database, file check, CRC check), the file's size and name, the raw API
 * response, an error message or exception, and the time taken. All flags start false and nothing
 * here derives one from another, so the code that runs each stage must set its own flag.
 */
using System;

namespace talnevan.lmp.comuns.TOs
{
    public class InfoDownloadSoftwareCloudTO
    {
        /// <summary>
        /// Auto-property that defaults to false; it is not computed from the stage flags below.
        /// </summary>
        public bool Sucesso { get; set; }

        private bool sucessoAPI = false;

        public bool SucessoAPI
        {
            get { return sucessoAPI; }
            set { sucessoAPI = value; }
        }

        private bool sucessoSalvarBanco = false;
        public bool SucessoSalvarBanco
        {
            get { return sucessoSalvarBanco; }
            set { sucessoSalvarBanco = value; }
        }

        private bool arquivoOk = false;

        public bool ArquivoOk
        {
            get { return arquivoOk; }
            set { arquivoOk = value; }
        }

        private bool cRC_OK = false;
        public bool CRC_OK
        {
            get { return cRC_OK; }
            set { cRC_OK = value; }
        }

        private double tamanhoArquivo;
        public double TamanhoArquivo
        {
            get { return tamanhoArquivo; }
            set { tamanhoArquivo = value; }
        }

        private string nomeArquivo;

        public string NomeArquivo
        {
            get { return nomeArquivo; }
            set { nomeArquivo = value; }
        }

        private string retornoStringAPI;

        public string RetornoStringAPI
        {
            get
            {
                return retornoStringAPI;
            }

            set
            {
                retornoStringAPI = value;
            }
        }

        private string msgErro;
        public string MsgErro
        {
            get { return msgErro; }
            set { msgErro = value; }
        }

        /// <summary>
        /// Starts null and stays null unless a caller stores an exception.
        /// </summary>
        private Exception erro = null;
        public Exception Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        private long tempoDownload = 0;
        /// <summary>
        /// Tempo em segundos
        /// </summary>
        public long TempoDownload
        {
            get { return tempoDownload; }
            set { tempoDownload = value; }
        }
    }
}
