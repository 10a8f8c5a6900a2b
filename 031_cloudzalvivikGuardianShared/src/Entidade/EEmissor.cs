/*
 * Defines the issuer record exposed through the API. DataAnnotations attributes mark the required
 * fields and cap string lengths for model validation, and SwaggerSchema supplies the field
 * descriptions shown in the generated API docs. Besides name, tax, address and contact data, the
 * record holds integer keys for issuer type, state, UF and document type, a creation timestamp,
 * and the carriers linked to the issuer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Entidade;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.Entidade {
  public class EEmissor : EBase
  {
    #region Construtores

    #endregion

    #region Propriedades

    [DataMember]
    [Required]
    [SwaggerSchema(Description = "Chave interna do tipo do Emissor.")]
    public int TipoEmissor { get; set; }

    /// <summary>
    /// Required and capped at 50 characters, whereas Municipio below has no length cap.
    /// </summary>
    [DataMember]
    [Required]
    [StringLength(50)]
    [SwaggerSchema(Description = "Razão Social do Emissor.")]
    public string RazaoSocial { get; set; }

    /// <summary>
    /// Holds either a CNPJ or a CPF, and TipoDocumento tells which one is stored.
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
    [SwaggerSchema(Description = "Complemento do endereço do Emissor.")]
    public string Complemento { get; set; }

    [DataMember]
    [SwaggerSchema(Description = "Município do Emissor.")]
    public string Municipio { get; set; }

    /// <summary>
    /// An internal key for the federative unit, not its two-letter abbreviation.
    /// </summary>
    [DataMember]
    [SwaggerSchema(Description = "Chave interna da Unidade Federativa ou Estado da União.")]
    public int UF { get; set; }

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
    [SwaggerSchema(Description = "Endereço de e-mail do Emissor.")]
    public string Email { get; set; }

    [DataMember]
    [StringLength(50)]
    [SwaggerSchema(Description = "Observação sobre o Emissor.")]
    public string Observacao { get; set; }

    [DataMember]
    [SwaggerSchema(Description = "Data e hora da criação do registro.")]
    public DateTime Data { get; set; }

    [DataMember]
    [SwaggerSchema(Description = "Estado do Emissor.")]
    public int Estado { get; set; }

    [DataMember]
    [SwaggerSchema(Description = "Tipo de documento para pessoa física (CPF) ou jurídica (CNPJ).")]
    public int TipoDocumento { get; set; }

    /// <summary>
    /// Initialised to an empty list, so a newly created issuer has no null carrier list unless one
    /// is assigned.
    /// </summary>
    [DataMember]
    public List<ETransportadora> Transportadoras { get; set; } = new List<ETransportadora>();

    #endregion
  }
}
