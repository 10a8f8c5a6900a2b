/*
 * Describes a transport company for the API. Each property is paired with a SwaggerSchema
 * description for the generated documentation and with DataAnnotations limits that apply when the
 * model is validated. Codigo, Descricao, RazaoSocial and IncluiAtualiza are marked Required, and
 * the string fields carry maximum lengths. Estado and TipoDocumento start with defaults set by
 * field initializers. The properties are pass-through and enforce nothing on assignment, so an
 * invalid value is caught only by a validation step.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOTransportadora
    {
        private string fCodigo;
        private string fDescricao;
        private string fRazaoSocial;
        private string fCnpj;
        private string fInscricaoEstadual;
        private string fEndereco;
        private string fComplemento;
        private string fMunicipio;
        private string fUF;
        private string fCep;
        private string fTelefone;
        private string fObservacao;
        private string fEmail;
        /// <summary>
        /// Estado starts at 1 and TipoDocumento at 0, matching the defaults named in their schema
        /// descriptions. A deserializer that sets only the properties present in the payload leaves
        /// these values in place. Because both are nullable, an explicit null in the payload
        /// replaces them.
        /// </summary>
        private int? fEstado = 1;
        private int? fTipoDocumento = 0;
        /// <summary>
        /// fIncluiAtualiza has no initializer, so it starts null and fails Required validation
        /// until a caller supplies true or false.
        /// </summary>
        private bool? fIncluiAtualiza;

        public CVOTransportadora()
        {
        }
        /// <summary>
        /// Required rejects a null, empty or whitespace-only code, and StringLength(20) rejects
        /// anything longer than 20 characters. For example, a 21-character code fails validation
        /// while a 20-character one passes, although the setter stores either.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Código da Transportadora.")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string Codigo
        {
            get
            {
                return this.fCodigo;
            }
            set
            {
                this.fCodigo = value;
            }
        }
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Descrição ou Nome da Transportadora.")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Descricao
        {
            get
            {
                return this.fDescricao;
            }
            set
            {
                this.fDescricao = value;
            }
        }
        /// <summary>
        /// Descricao and RazaoSocial follow the same rules as Codigo but with a 50-character
        /// maximum.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Razão social da Transportadora.")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string RazaoSocial
        {
            get
            {
                return this.fRazaoSocial;
            }
            set
            {
                this.fRazaoSocial = value;
            }
        }
        /// <summary>
        /// Without Required, a null Cnpj passes validation, because StringLength treats null as
        /// valid; only a value over 30 characters fails. The field takes a CPF as well as a CNPJ,
        /// and the class does not check the value's format against TipoDocumento.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "CNPJ ou CPF.")]
        [System.ComponentModel.DataAnnotations.StringLength(30)]
        public string Cnpj
        {
            get
            {
                return this.fCnpj;
            }
            set
            {
                this.fCnpj = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Inscrição Estadual.")]
        [System.ComponentModel.DataAnnotations.StringLength(30)]
        public string InscricaoEstadual
        {
            get
            {
                return this.fInscricaoEstadual;
            }
            set
            {
                this.fInscricaoEstadual = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Endereço.")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Endereco
        {
            get
            {
                return this.fEndereco;
            }
            set
            {
                this.fEndereco = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Complemento.")]
        [System.ComponentModel.DataAnnotations.StringLength(30)]
        public string Complemento
        {
            get
            {
                return this.fComplemento;
            }
            set
            {
                this.fComplemento = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Município.")]
        [System.ComponentModel.DataAnnotations.StringLength(30)]
        public string Municipio
        {
            get
            {
                return this.fMunicipio;
            }
            set
            {
                this.fMunicipio = value;
            }
        }
        /// <summary>
        /// UF allows up to 4 characters, and the attribute sets no minimum, so an empty or
        /// one-letter value also passes.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Unidade Federativa ou Estado da União.")]
        [System.ComponentModel.DataAnnotations.StringLength(4)]
        public string UF
        {
            get
            {
                return this.fUF;
            }
            set
            {
                this.fUF = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "CEP.")]
        [System.ComponentModel.DataAnnotations.StringLength(10)]
        public string Cep
        {
            get
            {
                return this.fCep;
            }
            set
            {
                this.fCep = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Telefone.")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string Telefone
        {
            get
            {
                return this.fTelefone;
            }
            set
            {
                this.fTelefone = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Observação a respeito da transportadora.")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Observacao
        {
            get
            {
                return this.fObservacao;
            }
            set
            {
                this.fObservacao = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Endereço de E-mail.")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Email
        {
            get
            {
                return this.fEmail;
            }
            set
            {
                this.fEmail = value;
            }
        }

        /// <summary>
        /// Values other than 0 and 1 are not rejected here. The range in the description is
        /// documentation only, since no Range attribute enforces it.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Estado da transportadora. 0 = Desativado, 1 = Ativado (Valor Padrão)")]
        public int? Estado
        {
            get
            {
                return this.fEstado;
            }
            set
            {
                this.fEstado = value;
            }
        }
        [DataMember]
        [SwaggerSchema(Description = "Tipo do Documento para pessoa física (CPF) ou jurídica (CNPJ). 0 = Física (Valor Padrão), 1 = Jurídica")]
        public int? TipoDocumento
        {
            get
            {
                return this.fTipoDocumento;
            }
            set
            {
                this.fTipoDocumento = value;
            }
        }
        /// <summary>
        /// Required on a bool? only checks for null, so false is as valid as true, and the setter
        /// itself still accepts null.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Indica que os dados passados podem ser incluídos ou alterados no cadastro")]
        public bool? IncluiAtualiza
        {
            get
            {
                return fIncluiAtualiza;
            }
            set
            {
                fIncluiAtualiza = value;
            }
        }
    }
}
