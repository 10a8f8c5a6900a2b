using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.comuns.Email ;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// E-mail format filled in for one ticket, holding the recipients, subject, body, attachments
    /// and the ticket and station it refers to.
    /// </summary>
    public class EFormatoMensagemDetalhe : EBase
    {
        private EnumTipoFormatoMensagem _tipoMensagem;
        /// <summary>
        /// One string with the recipients separated by commas, so consumers must split it and trim
        /// the entries. Null or empty means no fixed recipients.
        /// </summary>
        private string _destinatariosFixos;
        private string _assunto;
        private string _conteudo;
        /// <summary>
        /// 0 is also the default, so a format that does not use a cloud template cannot be told
        /// apart from one set to template 0.
        /// </summary>
        private int _codigoTemplateCloud;
        /// <summary>
        /// Keyed by int, so each attachment needs a distinct key, and assigning to an existing key
        /// replaces the earlier attachment. It is null until assigned.
        /// </summary>
        private Dictionary<int, EAnexoMail> _anexos;
        /// <summary>
        /// Int64, matching EFilaVeiculo.TicketSequencial.
        /// </summary>
        private Int64 _sequencialTicket;
        private EOperacaoEstacaoControle _operacaoEstacaoControle;
        /// <summary>
        /// Inicializa a classe.
        /// </summary>
        public EFormatoMensagemDetalhe() 
            : base () 
        {
        }

        /// <summary>
        /// Retorna ou indica o tipo de mensagem. Pré-requisitos.
        /// </summary>
        [DataMember]
        public EnumTipoFormatoMensagem TipoMensagem
        {
            get { return _tipoMensagem; }
            set { _tipoMensagem = value; }
        }
        /// <summary>
        /// Retorna ou indica os destinatários fixos do formato do e-mail. Ex: Gerencia, Financeiro... Separados por vírgula.
        /// </summary>
        [DataMember]
        public string DestinatariosFixos
        {
            get { return _destinatariosFixos; }
            set { _destinatariosFixos = value; }
        }
        /// <summary>
        /// Retorna ou indica o assunto de um e-mail.
        /// </summary>
        [DataMember]
        public string Assunto
        {
            get { return _assunto; }
            set { _assunto = value; }
        }
        /// <summary>
        /// Retorna ou indica o conteúdo de um e-mail. Totalmente personalizável e permite acesso a algumas váriaveis.
        /// </summary>
        [DataMember]
        public string Conteudo
        {
            get { return _conteudo; }
            set { _conteudo = value; }
        }
        /// <summary>
        /// Retorna ou indica o código de template da cloud. Quando utilizado o envio pela cloud.
        /// </summary>
        [DataMember]
        public int CodigoTemplateCloud
        {
            get { return _codigoTemplateCloud; }
            set { _codigoTemplateCloud = value; }
        }
        /// <summary>
        /// Retorna ou indica os anexoa do e-mail.
        /// </summary>
        [DataMember]
        public Dictionary<int, EAnexoMail> Anexos
        {
            get { return _anexos; }
            set { _anexos = value; }
        }
        /// <summary>
        /// Indica o sequencial do ticket que foi repassado para esse formato de e-mail.
        /// </summary>
        [DataMember]
        public Int64 SequencialTicket
        {
            get { return _sequencialTicket; }
            set { _sequencialTicket = value; }
        }
        /// <summary>
        /// Indica a operação/estação de controle atual do ticket que foi passado para o e-mail.
        /// </summary>
        [DataMember]
        public EOperacaoEstacaoControle OperacaoEstacaoControle
        {
            get { return _operacaoEstacaoControle; }
            set { _operacaoEstacaoControle = value; }
        }
    }
}
