/*
 * Input shape that describes how a correction factor is configured. It holds a mode code, an
 * optional table code and a list of factor entries.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOFatorCorrecao
    {
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Tipo de fator de correção configurado no Guardian.[0 = Unico, 1 = Modo Soma, 2 = Modo Sequencial, 3 = Modo Grãos]")]
        public int TipoFatorCorrecao { get; set; }

        /// <summary>
        /// No attribute enforces the per-mode requirement given in the description. Only the
        /// 20-character limit is checked.
        /// </summary>
        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código da tabela cadastrada no Guardian. [Obrigatório para modos: Soma, Sequencial e Grãos]")]
        public string CodigoTabela { get; set; }

        /// <summary>
        /// Not required and not initialized, so the list may arrive null or empty.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Informações do fator de correção.")]
        public List<CVOListaFatorCorrecao> ListaFatorCorrecao { get; set; }
    }
}
