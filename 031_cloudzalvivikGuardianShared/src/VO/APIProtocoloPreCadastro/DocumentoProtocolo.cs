using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro
{
    /// <summary>
    /// Representa um VO. Faz parte da comunicação da API Cloud
    /// </summary>
    public class DocumentoProtocolo
    {
        /// <summary>
        /// A document attached to a pre-registration. Both fields are Required and limited in
        /// length.
        /// </summary>
        private string _Descricao;
        /// <summary>
        /// The weight is kept as text up to 13 characters, so it is not parsed or range-checked
        /// here.
        /// </summary>
        private string _PesoOrigem;

        public DocumentoProtocolo() { }

        /// <summary>
        /// Descricao do documento
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(40)]
        [SwaggerSchema(Description = "Descrição ou número do documento.")]
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        /// <summary>
        /// Peso Origem do documento
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(13)]
        [SwaggerSchema(Description = "Peso descrito do documento.")]
        public string PesoOrigem
        {
            get { return _PesoOrigem; }
            set { _PesoOrigem = value; }
        }

    }
}
