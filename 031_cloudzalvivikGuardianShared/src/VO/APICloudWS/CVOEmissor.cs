/*
 * Describes an issuer record that a client sends to the cloud web-service API. Validation
 * attributes mark which fields must be present and set a maximum length for each string. The
 * Swagger descriptions document the coded integer fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOEmissor
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings. StringLength(20) only caps the
        /// length and sets no minimum.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código do Emissor.")]
        public string Codigo { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)]
        [SwaggerSchema(Description = "Descrição ou nome do Emissor.")]
        public string Descricao { get; set; }

        /// <summary>
        /// Coded integer whose accepted codes are listed in its Swagger description.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Tipo do Emissor (519 = Fornecedor, 520 = Cliente, 521 = Outros).")]
        public int TipoEmissor { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)]
        [SwaggerSchema(Description = "Razão social do Emissor.")]
        public string RazaoSocial { get; set; }

        /// <summary>
        /// From here on most strings carry only StringLength. A null or omitted value passes
        /// validation, and only values longer than the limit are rejected.
        /// </summary>
        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "CNPJ ou CPF do Emissor.")]
        public string Cnpj { get; set; }

        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Inscrição Estadual do Emissor.")]
        public string InscricaoEstadual { get; set; }

        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Endereço do Emissor.")]
        public string Endereco { get; set; }

        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Complemento endereço do Emissor.")]
        public string Complemento { get; set; }

        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Município do Emissor.")]
        public string Municipio { get; set; }

        [DataMember]
        [StringLength(4)]
        [SwaggerSchema(Description = "Unidade Federativa ou Estado da União.")]
        public string UF { get; set; }

        [DataMember]
        [StringLength(10)]
        [SwaggerSchema(Description = "CEP do Emissor.")]
        public string Cep { get; set; }

        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Telefone do Emissor.")]
        public string Telefone { get; set; }

        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "E-mail do Emissor.")]
        public string Email { get; set; }

        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Observações do Emissor.")]
        public string Observacao { get; set; }

        /// <summary>
        /// Nullable and not required, so an omitted value stays null. The class itself assigns no
        /// default to this property.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Estado do Emissor. [0=Desativado, 1=Ativado(Valor Padrão)]")]
        public int? Estado { get; set; }

        /// <summary>
        /// Declared nullable so that Required can reject a missing value. A plain int would default
        /// to 0 and always pass.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Tipo do documento CPF ou CNPJ.[303404 = Física, 303405 = Jurídica]")]
        public int? TipoDocumento { get; set; }

        /// <summary>
        /// A new instance starts at true, so code that builds the object must set false explicitly
        /// to turn the flag off.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Indica que os dados passados podem ser incluídos ou alterados no cadastro.")]
        public bool IncluiAtualiza { get; set; } = true;
    }
}
