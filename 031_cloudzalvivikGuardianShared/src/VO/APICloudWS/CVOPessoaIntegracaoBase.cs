/*
 * Holds the common person fields sent through the integration API. These are identity documents,
 * name, birth date, flags and contact data, with Swagger descriptions and DataAnnotations limits.
 * The attributes enforce nothing by themselves. Required and StringLength apply only when a
 * validator runs, such as ASP.NET Core model validation or Validator.TryValidateObject.
 */
using System;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOPessoaIntegracaoBase
    {
        #region Atributos de Serialização
        /// <summary>
        /// Required rejects null and, by default, an empty string. StringLength(20) rejects a
        /// 21-character code, for example.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Código da Pessoa.")]
        [StringLength(20)]
        public String Codigo { get; set; }

        /// <summary>
        /// No attribute makes this conditional rule automatic; a CPF-by-country check has to be
        /// done by the code that validates the payload.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "CPF da Pessoa. Obrigatório apenas se o país for o Brasil.")]
        public String Cpf { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Documento estrangeiro da pessoa não brasileira.")]
        [StringLength(20)]
        public String DocEstrangeiro { get; set; }

        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Nome da Pessoa.")]
        [StringLength(50)]
        public String Nome { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "RG da Pessoa brasileira.")]
        [StringLength(20)]
        public String Rg { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Orgão expedidor do RG da pessoa brasileira.")]
        public String OrgaoExpedidor { get; set; }

        /// <summary>
        /// Nullable, so the state may be absent; when present, the description maps the numbers,
        /// for example 26 to SP.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Unidade Federativa do RG da pessoa brasileira.[1 = AC, 2 = AL, 3 = AM, 4 = AP, 5 = BA, 6 = CE, 7 = DF, 8 = ES, 9 = GO, 10 = MA, 11 = MG, 12 = MS, 13 = MT, 14 = PA, 15 = PB, 16 = PE, 17 = PI, 18 = PR, 19 = RJ, 20 = RN, 21 = RO, 22 = RR, 23 = RS, 24 = SC, 25 = SE, 26 = SP, 27 = TO]")]
        public Int32? UFRG { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Data de nascimento.")]
        public DateTime? Nascimento { get; set; }

        /// <summary>
        /// A bool defaults to false, which matches the documented default when the field is
        /// omitted.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor padrão = false; indica que a Pessoa está Bloqueada se verdadeiro.")]
        public Boolean Bloqueado { get; set; }

        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Observação do cadastro de pessoa.")]
        public String Observacao { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Indica que a pessoa é motorista quando True.")]
        public Boolean Motorista { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Indica que a pessoa é um visitante quando True.")]
        public Boolean Visitante { get; set; }

        /// <summary>
        /// Raw image bytes with no size limit declared here.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Foto da pessoa (formato em bytes).")]
        public Byte[] Foto { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "CNH da pessoa Motorista.")]
        public String Cnh { get; set; }

        /// <summary>
        /// An integer code rather than a bool; the description defines only 0 and 1, and nothing
        /// here rejects other values.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Problemas da pessoa motorista (0 = Sem Problemas (default), 1 = Com Problemas).")]
        public Int32 Problemas { get; set; }

        [DataMember]
        [SwaggerSchema(Description = "Informação de acompanhantes da pessoa Motorista.")]
        public String InfoAcompanhantes { get; set; }

        /// <summary>
        /// Unlike the members around it, this property and LoginGuardianFacil carry no DataMember.
        /// </summary>
        [SwaggerSchema(Description = "Identificador do Motorista. (à partir da 6.20)")]
        public String Identificador { get; set; }

        [SwaggerSchema(Description = "Login do Guardian Fácil do motorista")]
        public String LoginGuardianFacil { get; set; }

        /// <summary>
        /// Raw integer code with no enum or allowed range declared in this class.
        /// </summary>
        [DataMember]
        public Int32 Tipo { get; set; }
        [DataMember]
        public String Cargo { get; set; }
        [DataMember]
        public String Celular { get; set; }
        [DataMember]
        public String Email { get; set; }
        [DataMember]
        public Boolean IncluiAtualiza { get; set; }
        #endregion

    }
}
