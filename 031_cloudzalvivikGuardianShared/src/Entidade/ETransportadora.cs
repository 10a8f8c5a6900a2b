/*
 * Describes a Transportadora record as an EBase subclass whose properties carry serialization,
 * validation and API-schema metadata. The DataAnnotations attributes (Required, StringLength,
 * EmailAddress, Range) are checked only when a validator runs over the object, such as ASP.NET
 * Core model validation or Validator.TryValidateObject. The setters themselves accept any value.
 * The SwaggerSchema descriptions feed the schema Swashbuckle generates, and each property only
 * wraps its field.
 */
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ETransportadora : EBase
    {

        private String razaoSocial;
        private String cnpj;
        private String inscricaoEstadual;
        private String endereco;
        private String complemento;
        private String municipio;
        private Int32 uF;
        private String cep;
        private String telefone;
        private String observacao;
        private DateTime data;
        private String email;
        private Int32 estado;
        private Int32 tipoDocumento;

        public ETransportadora() { }

        /// <summary>
        /// Required with default settings rejects null, empty and whitespace-only strings.
        /// StringLength(50) then rejects a 51-character value, and both are reported only when
        /// validation runs.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        [SwaggerSchema(Description = "Razão Social da Transportadora Pessoa jurídica.")]
        public String RazaoSocial
        {
            get { return razaoSocial; }
            set { razaoSocial = value; }
        }
        /// <summary>
        /// StringLength passes null, so a record without a document is valid at this level. The
        /// uniqueness named in the description is not checked in this class.
        /// </summary>
        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "CNPJ ou CPF da Transportadora. Não permite documento duplicado.")]
        public String Cnpj
        {
            get { return cnpj; }
            set { cnpj = value; }
        }

        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Inscrição Estadual da Transportadora Pessoa jurídica.")]
        public String InscricaoEstadual
        {
            get { return inscricaoEstadual; }
            set { inscricaoEstadual = value; }
        }
        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Endereço da Transportadora.")]
        public String Endereco
        {
            get { return endereco; }
            set { endereco = value; }
        }
        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Complemento do Endereço da Transportadora.")]
        public String Complemento
        {
            get { return complemento; }
            set { complemento = value; }
        }
        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Município da Transportadora.")]
        public String Municipio
        {
            get { return municipio; }
            set { municipio = value; }
        }

        /// <summary>
        /// No Range is declared, so any Int32 passes validation.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Unidade Federativa ou Estado da União.")]
        public Int32 UF
        {
            get { return uF; }
            set { uF = value; }
        }
        [DataMember]
        [StringLength(10)]
        [SwaggerSchema(Description = "CEP da Transportadora.")]
        public String Cep
        {
            get { return cep; }
            set { cep = value; }
        }
        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Telefone da Transportadora.")]
        public String Telefone
        {
            get { return telefone; }
            set { telefone = value; }
        }
        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Observação sobre a Transportadora.")]
        public String Observacao
        {
            get { return observacao; }
            set { observacao = value; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Data de criação da Transportadora.")]
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// EmailAddress treats null as valid, so the field is optional. A non-empty value such as
        /// "abc" fails, and StringLength caps it at 50 characters.
        /// </summary>
        [DataMember]
        [EmailAddress]
        [StringLength(50)]
        [SwaggerSchema(Description = "Endereço de e-mail da Transportadora.")]
        public String Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Range(0, 1) rejects values such as 2 or -1 on validation. A new object starts at 0
        /// because the constructor assigns nothing, so the 1 named in the description must come
        /// from the caller or the input.
        /// </summary>
        [DataMember]
        [Range(0, 1)]
        [SwaggerSchema(Description = "Estado da Transportadora. 0=Desativado, 1=Ativado (Valor Padrão).")]
        public Int32 Estado { get => estado; set => estado = value; }
        /// <summary>
        /// Unlike Estado, no Range is declared, so any integer passes validation.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Tipo do Documento para pessoa física (CPF) ou jurídica (CNPJ).")]
        public Int32 TipoDocumento { get => tipoDocumento; set => tipoDocumento = value; }
    }
}
