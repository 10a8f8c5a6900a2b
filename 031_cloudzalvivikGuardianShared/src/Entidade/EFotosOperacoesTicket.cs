using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Metadata for one photo taken during a ticket operation. The file itself lives at
    /// CaminhoArquivoImagem under the name in NomeArquivoImagem.
    /// </summary>
    [DataContract]
    public class EFotosOperacoesTicket
    {
        /// <summary>
        /// SequenciaFotoTicket orders the photos of one ticket and is also carried by
        /// EIntegracaoOCR, which ties a plate reading to a photo.
        /// </summary>
        int _sequencialOperacaoTicket, _sequenciaFotoTicket;
        /// <summary>
        /// Null when the photo did not come from a registered capture device.
        /// </summary>
        int? _sequencialPeriferico;
        string _nomeArquivo;
        /// <summary>
        /// Path and name are kept separately, so callers must join them to reach the file.
        /// </summary>
        string _caminhoArquivo;
        DateTime _dataImagem;
        /// <summary>
        /// Inicializa a Classe.
        /// </summary>
        public EFotosOperacoesTicket()
            : base()
        {
        }

        /// <summary>
        /// Código da operação do ticket para salvar esse registro.
        /// </summary>
        [DataMember]
        public int SequencialOperacaoTicket
        {
            get { return _sequencialOperacaoTicket; }
            set { _sequencialOperacaoTicket = value; }
        }

        /// <summary>
        /// Código do dispositivo de captura de fotos ou imagens. Câmera.
        /// </summary>
        [DataMember]
        public int? SequencialPeriferico
        {
            get { return _sequencialPeriferico; }
            set { _sequencialPeriferico = value; }
        }

        /// <summary>
        /// Nome do arquivo de imagem.
        /// </summary>
        [DataMember]
        public string NomeArquivoImagem
        {
            get { return _nomeArquivo; }
            set { _nomeArquivo = value; }
        }

        /// <summary>
        /// Local de armazenamento da imagem.
        /// </summary>
        [DataMember]
        public string CaminhoArquivoImagem
        {
            get { return _caminhoArquivo; }
            set { _caminhoArquivo = value; }
        }

        /// <summary>
        /// Data da imagem.
        /// </summary>
        [DataMember]
        public DateTime DataImagem
        {
            get { return _dataImagem; }
            set { _dataImagem = value; }
        }

        /// <summary>
        /// Sequência da foto do ticket.
        /// </summary>
        [DataMember]
        public int SequenciaFotoTicket
        {
            get { return _sequenciaFotoTicket; }
            set { _sequenciaFotoTicket = value; }
        }
    }
}
