/*
 * Person record used as a data model. The DataAnnotations attributes set validation rules and the
 * SwaggerSchema attributes describe each field in the generated API schema. There is no behaviour.
 * The empty constructor leaves strings, arrays and nullable dates null, flags false, integers zero
 * and Data at DateTime.MinValue.
 */
using cloud.zalvivik.comuns;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Enums;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EPessoa:EBase
    {

        public EPessoa()
        {

        }

        /// <summary>
        /// Required and limited to 50 characters. By default RequiredAttribute rejects a null,
        /// empty or whitespace-only name.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        [SwaggerSchema(Description = "Nome da Pessoa.")]
        public string Nome { get; set; }

        /// <summary>
        /// Required, but has no length limit, unlike Nome.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Documento da Pessoa.")]
        public string Documento { get; set; }

        /// <summary>
        /// Nullable, so a missing birth date stays null instead of taking DateTime.MinValue.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de Nascimento da Pessoa.")]
        public DateTime? Nascimento { get; set; }

        /// <summary>
        /// Raw bytes with no size limit; null when no photo is set.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Foto da Pessoa.")]
        public byte[] Foto { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Indica se a Pessoa é um Motorista.")]
        public bool Motorista { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Indica se a Pessoa é um Visitante.")]
        public bool Visitante { get; set; }

        /// <summary>
        /// Limited to 50 characters, like Nome, but optional.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Observação do cadastro da Pessoa.")]
        public string Observacao { get; set; }

        /// <summary>
        /// Limited to 20 characters.
        /// </summary>
        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "RG da Pessoa brasileira.")]
        public string Rg { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "CNH da Pessoa motorista.")]
        public string Cnh { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Informação de acompanhantes da Pessoa motorista.")]
        public string InfoAcompanhantes { get; set; }

        /// <summary>
        /// Plain int, so nothing here rejects values other than the 0 and 1 that the description
        /// lists.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Problemas da Pessoa motorista. 0 = Sem Problemas (default), 1 = Com Problemas.")]
        public int Problemas { get; set; }

        /// <summary>
        /// Plain int, not an enum. Only 0 (empty) and 519, 520 and 521 are described, and nothing
        /// here enforces that set.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Tipo da Pessoa visitante. 0 = Vazio (valor default), 519 = Fornecedor, 520 = Cliente, 521 = Outros.")]
        public int Tipo { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Cargo da Pessoa visitante.")]
        public string Cargo { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Indica se a Pessoa está Bloqueada.")]
        public bool Bloqueado { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de criação da Pessoa.")]
        public DateTime Data { get; set; }

        /// <summary>
        /// This is a separate property from InfoAcompanhantes, and the two names differ only in
        /// letter case. Each keeps its own value.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Informação de acompanhantes da Pessoa.")]
        public string Infoacompanhantes { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "País de Origem da Pessoa.")]
        public EPaisOrigem PaisOrigem { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Emissor da Pessoa visitante.")]
        public EEmissor Emissor { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Órgão expeditor da Pessoa brasileira.")]
        public string OrgaoExpedidor { get; set; }

        /// <summary>
        /// Nullable, and the description also gives 100 for empty. An unset state can therefore
        /// appear as either null or 100.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "UF do RG da Pessoa brasileira. 1 = AC, 2 = AL, ..., 27 = TO, 100 = vazio.")]
        public int? UFRG { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Identificador do usuário GuardianFacil.")]
        public string Identificador { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Email utilizado no Login do GuardianFacil.")]
        public string LoginGuardianFacil { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Celular do usuário GuardianFacil.")]
        public string Celular { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Email informado para a Pessoa no cadastro do Guardian Desktop.")]
        public string Email { get; set; }

        /// <summary>
        /// Stays null until a synchronization date is assigned.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data da última sincronização de dados do Guardian Desktop com a Cloud Zalvivik.")]
        public DateTime? DataSincronizacaoFenleLor { get; set; }

        /// <summary>
        /// Stays null until an anonymization date is assigned.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de anonimização dos dados.")]
        public DateTime? DataAnonimizacao { get; set; }

    }
}
