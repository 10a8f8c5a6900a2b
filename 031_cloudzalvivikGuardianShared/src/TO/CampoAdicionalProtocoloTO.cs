/*
 * A numbered extra field attached to a protocol. Both members are marked Required for
 * data-annotation validation, and the SwaggerSchema descriptions appear in the generated API
 * documentation.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class CampoAdicionalProtocoloTO
    {
        private int numeroField;

        private string valorField;

        [DataMember()]
        [Required()]
        [SwaggerSchema(Description = "Número do Campo Adicional.")]
        public int Numero
        {
            get
            {
                return numeroField;
            }
            set
            {
                numeroField = value;
            }
        }

        [DataMember()]
        [Required()]
        [SwaggerSchema(Description = "Valor do Campo Adicional.")]
        [StringLength(50)]
        public string Valor
        {
            get
            {
                return valorField;
            }
            set
            {
                valorField = value;
            }
        }
    }
}
