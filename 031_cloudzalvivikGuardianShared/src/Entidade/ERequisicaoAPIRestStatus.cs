using cloud.zalvivik.comuns;
using cloud.zalvivik.Guardian.Shared.Enums;
using System;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Tracks one request passed between the cloud and the desktop system, from arrival in the
    /// cloud to its result on the desktop. Codigo is overridden here to carry a copy of the cloud
    /// sequential number as a string. TicketSequencial has no DataMember, so it is left out of
    /// DataMember-based serialization and stays on the cloud side, as its own comment says.
    /// TicketCodigo is a string here but a long in EResultadoLiberacaoOCRTicket, so moving values
    /// between the two needs a conversion. DataChegadaCloud and DataUltimoStatus are non-nullable
    /// and default to DateTime.MinValue if never set. DataChegadaGuardian and DataConclusaoGuardian
    /// are nullable: null means the desktop has not received or finished the request yet.
    /// DadosRequisicao and DadosResultado hold JSON text, and callers serialize and parse them,
    /// since this type does not check them. Edicao is null when the action is not one of the online
    /// protocol APIs.
    /// </summary>
    public class ERequisicaoAPIRestStatus : EBase
    {

        public ERequisicaoAPIRestStatus()
        {

        }

        /// <summary>
        ///     Cópia do número (Sequencial) da requisição na Cloud Zalvivik.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Cópia do número (Sequencial) da requisição na Cloud Zalvivik.")]
        public override string Codigo { get; set; }

        /// <summary>
        ///     Identifica qual o status da requisição (recebida, processada, sucesso, falha, etc).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Identifica qual o status da requisição (recebida, processada, sucesso, falha, etc).")]
        public EnumStatusRequisicoesApiRest StatusRequisicao { get; set; }


        /// <summary>
        ///     Identifica qual o web método que está sendo utilizado.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Identifica qual o web método que está sendo utilizado.")]
        public EnumAcoesAPIRest AcaoAPI { get; set; }

        /// <summary>
        ///     Sequencial do ticket na Cloud, utilizado apenas para validações e facilitar preenchimento.Não é enviado nem recebido.
        /// </summary>
        [SwaggerSchema(Description = "Sequencial do ticket na Cloud, utilizado apenas para validações e facilitar preenchimento.Não é enviado nem recebido.")]
        public long? TicketSequencial { get; set; }

        /// <summary>
        ///     Código do ticket, enviado e recebido do Desktop para informar o ticket associado à requisição.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do ticket, enviado e recebido do Desktop para informar o ticket associado à requisição.")]
        public string TicketCodigo { get; set; }

        /// <summary>
        ///     Data de início da requisição (recebimento na Cloud).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de início da requisição (recebimento na Cloud).")]
        public DateTime DataChegadaCloud { get; set; }

        /// <summary>
        ///     Data de início da requisição (recebimento na Cloud).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de início da requisição (recebimento na Cloud).")]
        public DateTime? DataChegadaGuardian { get; set; }

        /// <summary>
        ///     Data de término com o resultado da ação da requisição (resultado no Guardian).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de término com o resultado da ação da requisição (resultado no Guardian).")]
        public DateTime? DataConclusaoGuardian { get; set; }

        /// <summary>
        ///     Data do último status recebido da requisição (alteração do status na Cloud).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data do último status recebido da requisição (alteração do status na Cloud).")]
        public DateTime DataUltimoStatus { get; set; }

        /// <summary>
        ///     Json com o objeto que foi enviado na requisição (ConteudoRequisicao).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Json com o objeto que foi enviado na requisição (ConteudoRequisicao).")]
        public string DadosRequisicao { get; set; }

        /// <summary>
        ///     Json com o objeto que foi enviado na requisição processada
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Json com o objeto que foi enviado na requisição processada")]
        public string DadosResultado { get; set; }

        /// <summary>
        ///     Sequencial do Usuário logado ao realizar a ação no Guardian / enviou a requisição para a Cloud
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Sequencial do Usuário logado ao realizar a ação no Guardian / enviou a requisição para a Cloud")]
        public int UsuarioSequencial { get; set; }

        /// <summary>
        ///     Nome do Usuário logado ao realizar a ação no Guardian / que enviou a requisição para a Cloud
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Nome do Usuário logado ao realizar a ação no Guardian / que enviou a requisição para a Cloud")]
        public string UsuarioNome { get; set; }

        /// <summary>
        ///  Indica se a ação da API é uma edição ou não (Utilizado nas API's de protocolo online).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Indica se a ação da API é uma edição ou não (Utilizado nas API's de protocolo online).")]
        public bool? Edicao { get; set; }

    }
}
