using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe que armazena a solicitação de atualização do mit
    /// </summary>
    public class AtualizacaoMITTO
    {
        /// <summary>
        /// Every field starts at its type default, so an unset DataAtualizacao reads as
        /// DateTime.MinValue rather than null, and UltimaVersao and CaminhoArquivo read as null.
        /// </summary>
        int _id;
        string _ultimaversao;
        int _tipoHardware;
        string _caminhoArquivo;
        DateTime _dataAtualizacao;

        /// <summary>
        /// Construtor
        /// </summary>
        public AtualizacaoMITTO() { }

        /// <summary>
        /// Id do arquivo na tabela
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Versão do pacote
        /// </summary>
        public string UltimaVersao
        {
            get { return _ultimaversao; }
            set { _ultimaversao = value; }
        }

        /// <summary>
        /// Tipo de hardware do MIT
        /// </summary>
        public int TipoHardware
        {
            // Kept as a plain int, so no range check is made here; any hardware code the caller
            // sets is stored as given.
            get { return _tipoHardware; }
            set { _tipoHardware = value; }
        }

        /// <summary>
        /// Caminho do arquivo
        /// </summary>
        public string CaminhoArquivo
        {
            get { return _caminhoArquivo; }
            set { _caminhoArquivo = value; }
        }

        /// <summary>
        /// Data que a atualização foi feita
        /// </summary>
        public DateTime DataAtualizacao
        {
            get { return _dataAtualizacao; }
            set { _dataAtualizacao = value; }
        }
    }
}
