using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Classe serializada com informações para integração com o OCR.
    /// </summary>
    [DataContract]
    [Serializable]
    public class EIntegracaoOCR : EBase
    {
		/// <summary>
		/// Get e Set da Sequencial do OCR.
		/// </summary>
		[DataMember]
        public int SequencialOcr { get; set; }

		/// <summary>
		/// Get e Set do Momento do OCR.
		/// </summary>
		[DataMember]
        public int MomentoOcr { get; set; }

		/// <summary>
		/// Get e Set da Placa do OCR.
		/// </summary>
		[DataMember]
        public string PlacaOcr { get; set; }

		/// <summary>
		/// Get e Set do Tipo da Placa do OCR.
		/// </summary>
		[DataMember]
        public int TipoPlacaOcr { get; set; }

		/// <summary>
		/// Get e Set da Informação adicional 1 do OCR.
		/// </summary>
		[DataMember]
        public string InformacaoAdicional1 { get; set; }

		/// <summary>
		/// Get e Set da Informação adicional 2 do OCR.
		/// </summary>
		[DataMember]
        public string InformacaoAdicional2 { get; set; }

		/// <summary>
		/// Get e Set da Informação adicional 3 do OCR.
		/// </summary>
		[DataMember]
        public string InformacaoAdicional3 { get; set; }

		/// <summary>
		/// Get e Set do Caminho da foto do OCR.
		/// </summary>
		[DataMember]
        public string CaminhoFoto { get; set; }

		/// <summary>
		/// Get e Set do nome da imagem do OCR.
		/// </summary>
		[DataMember]
        public string NomeImagem { get; set; }

        /// <summary>
        /// Informa a data deste registro.
        /// </summary>
        [DataMember]
        public DateTime Data { get; private set; }

		/// <summary>
		/// Get e Set do Resultado da validação do OCR.
		/// </summary>
		[DataMember]
        public int ResultadoValidacao { get; set; }

		/// <summary>
		/// Get e Set do Sequencial do Ticket do OCR.
		/// </summary>
		[DataMember]
        public int SequencialTicket { get; set; }

		/// <summary>
		/// Get e Set do Sequencial do pondo de controle do OCR.
		/// </summary>
		[DataMember]
        public int SequencialPontoControle { get; set; }

		/// <summary>
		/// Get e Set do Sequencial do Operador do OCR.
		/// </summary>
		[DataMember]
        public int SequencialOperacao { get; set; }

		/// <summary>
		/// Get e Set do Lado do OCR.
		/// </summary>
		[DataMember]
        public int Lado { get; set; }

		/// <summary>
		/// Get e Set da regra do OCR.
		/// </summary>
		[DataMember]
        public int RegraOCR { get; set; }

		/// <summary>
		/// Get e Set do Sequencial da foto do ticket do OCR.
		/// </summary>
		[DataMember]
        public int SequenciaFotoTicket { get; set; }

		/// <summary>
		/// Get e Set da placa do Guardian do OCR.
		/// </summary>
		[DataMember]
        public string PlacaGuardian { get; set; }

		/// <summary>
		/// Get e Set do identificador do associado ao OCR.
		/// </summary>
		[DataMember]
        public string IdentificadorAssociado { get; set; }

		/// <summary>
		/// Get e Set do Sequencial do Operador do ticket do OCR.
		/// </summary>
		[DataMember]
        public long? SequencialOperacaoTicket { get; set; }

		/// <summary>
		/// Get e Set do Tipo da Placa OCR Texto.
		/// </summary>
		public string TipoPlacaOcrTexto { get; set; }

		/// <summary>
		/// Get e Set do Resultado da validação do OCR Texto.
		/// </summary>
		public string ResultadoValidacaoTexto { get; set; }

        /// <summary>
        /// Inicializa a Classe.
        /// </summary>
        public EIntegracaoOCR()
            : base()
        {
        }

        /// <summary>
        /// Only path that sets Data, because its setter is private. The parameterless constructor
        /// leaves Data at DateTime.MinValue, and this one does not chain to : base() explicitly.
        /// </summary>
        public EIntegracaoOCR(DateTime data)
        {
            this.Data = data;
        }
    }
}
