using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Encapsula dados de um processo de envio de um ou mais arquivos para o FTP disparando eventos
    /// na interface para montar uma barra de evolução de processos da aplicação.
    /// </summary>
    public class EnviandoDadosFTPEvento : EventArgs
    {
        /// <summary>
        /// Progress values are set by whoever raises the event; nothing here keeps them consistent
        /// with each other.
        /// </summary>
        private long _tamanhoArquivo;
        private long _totalEnviado;
        /// <summary>
        /// Kept as its own field, not computed from the sizes, e.g. 512 of 2048 bytes is 25 only if
        /// the sender sets it that way.
        /// </summary>
        private int _porcentagemEnviada;
        private string _arquivo;
        private bool _referenteDownload;
        private bool _cancelarProcesso;

        public EnviandoDadosFTPEvento()
        {
        }

        /// <summary>
        /// Tamanho total do arquivo a ser enviado.
        /// </summary>
        public long TamanhoArquivo
        {
            get
            {
                return _tamanhoArquivo;
            }

            set
            {
                _tamanhoArquivo = value;
            }
        }

        /// <summary>
        /// Total de bytes já enviado do arquivo.
        /// </summary>
        public long TotalEnviado
        {
            get
            {
                return _totalEnviado;
            }

            set
            {
                _totalEnviado = value;
            }
        }

        /// <summary>
        /// Quanto porcento do arquivo que foi enviado.
        /// </summary>
        public int PorcentagemEnviada
        {
            get
            {
                return _porcentagemEnviada;
            }

            set
            {
                _porcentagemEnviada = value;
            }
        }

        /// <summary>
        /// Referencia ao arquivo atual em processo de envio ao FTP.
        /// </summary>
        public string Arquivo
        {
            get
            {
                return _arquivo;
            }

            set
            {
                _arquivo = value;
            }
        }

        /// <summary>
        /// Caso seja um envio de dados ao FTP a propriedade sera falsa, caso
        /// para recupear os dados do ftp, ou seja realize um download ao repositorio
        /// dever-se setar para true.
        /// </summary>
        public bool ReferenteDownload
        {
            get
            {
                return _referenteDownload;
            }

            set
            {
                _referenteDownload = value;
            }
        }

        /// <summary>
        /// A handler sets this to ask for the transfer to stop; it takes effect only if the sender
        /// checks it after raising the event.
        /// </summary>
        public bool CancelarProcesso
        {
            get
            {
                return _cancelarProcesso;
            }

            set
            {
                _cancelarProcesso = value;
            }
        }
    }
}
