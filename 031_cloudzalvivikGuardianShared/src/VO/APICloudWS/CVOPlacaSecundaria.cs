/*
 * Carries one secondary plate to link to a ticket or vehicle. Validation requires it, with at most
 * 24 characters.
 */
#region using

using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

#endregion

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
  public  class CVOPlacaSecundaria
    {
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Placa da Carreta a ser associada ao Ticket ou Veículo.")]
        [StringLength(24)]
        public string PlacaCarreta { get; set; }
    }
}
