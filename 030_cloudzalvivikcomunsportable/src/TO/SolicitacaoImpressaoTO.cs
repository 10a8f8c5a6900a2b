using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto de Solicitação de Impressão de Manufatura.
    /// </summary>
    public class SolicitacaoImpressaoTO
    {
        /// <summary>
        /// This is a print request and carries its target printer by value in Periferico.
        /// </summary>
        long id;
        DateTime data;
        string solicitante;
        int status;
        /// <summary>
        /// Periferico may be null when the printer was not sent. Readers must check it before using
        /// the connection settings.
        /// </summary>
        PerifericoManufaturaTO periferico;
        /// <summary>
        /// IdPeca is null when the request is not tied to a specific piece, so it must not be
        /// treated as 0.
        /// </summary>
        long? idPeca;
        int programaImpressao;
        /// <summary>
        /// CodigoSAP is free text kept as received.
        /// </summary>
        string codigoSAP;
        /// <summary>
        /// TipoCriacao is nullable, so "no creation type" is distinct from code 0.
        /// </summary>
        int? tipoCriacao;
        /// <summary>
        /// JsonData is opaque here and is passed through as a string without parsing. Only the
        /// print service interprets its contents, so its shape can change without touching this
        /// class.
        /// </summary>
        string jsonData;

        /// <summary>
        /// Construtor da Impressão
        /// </summary>
        public SolicitacaoImpressaoTO()
        {
        }

        /// <summary>
        /// Id da Solilitação da Impressão.
        /// </summary>
        public long Id
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// Data da Solicitação da Impressão.
        /// </summary>
        public DateTime Data
        {
            get => data;
            set => data = value;
        }

        /// <summary>
        /// Quem solicitou a Impressão.
        /// </summary>
        public string Solicitante
        {
            get => solicitante;
            set => solicitante = value;
        }


        /// <summary>
        /// Status da Solicitação da Impressão.
        /// </summary>
        public int Status
        {
            get => status;
            set => status = value;
        }

        /// <summary>
        /// Periférico de Manufatura associado a Solicitação de Impressão.
        /// </summary>
        public PerifericoManufaturaTO Periferico
        {
            get => periferico;
            set => periferico = value;
        }

        /// <summary>
        /// Id da Peça caso seja associado a peça em específico.
        /// </summary>
        public long? IdPeca
        {
            get => idPeca;
            set => idPeca = value;
        }

        /// <summary>
        /// Programa do CV que solicitou a impressão.
        /// </summary>
        public int ProgramaImpressao
        {
            get => programaImpressao;
            set => programaImpressao = value;
        }

        /// <summary>
        /// Código da Peça informado pela SAP ao enviar alguma criação de ótica.
        /// </summary>
        public string CodigoSAP
        {
            get => codigoSAP;
            set => codigoSAP = value;
        }

        /// <summary>
        /// Flag para indicar o tipo de criação que será feito o processo de viewing na peça via MQTT
        /// </summary>
        public int? TipoCriacao
        {
            get => tipoCriacao;
            set => tipoCriacao = value;
        }

        /// <summary>
        /// Campo da Solicitação com informações que podem ser passadas para o serviço de impressão.
        /// Esse campo só pode ser interpretado pelo próprio serviço de impressão.
        /// Por isso é usado o padrão Json para comunicação.
        /// </summary>
        public string JsonData
        {
            get => jsonData;
            set => jsonData = value;
        }
    }
}
