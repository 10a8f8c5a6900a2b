using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    /// <summary>
    /// Classe utilizada para transportar informações de item de transferência para a Integração.
    /// </summary>
    public class CVOItemIntegracao
    {
        /// <summary>
        /// Empty constructor kept so serializers and model binders can create the object before
        /// filling properties. Codigo and Nome are [Required] and cap at 20 and 50 characters.
        /// PesoUnitario and PodeConverter are value types, so [Required] never fails on them: an
        /// omitted value arrives as 0 or false. Tipo, QuantidadeViasRelatorioImpressas,
        /// FatorConversao, UtilizaContador and InicialObrigatoria likewise default to 0 or false
        /// when absent, so a caller cannot tell "not sent" from zero. The nullable counter fields
        /// (InicioContador, FinalContador, PrefixoContador) and Estado stay null when omitted,
        /// which separates "not informed" from a real value. The class has no [DataContract], so
        /// [DataMember] only matters to serializers that read it; string length limits are checked
        /// only where DataAnnotations validation runs.
        /// </summary>
        public CVOItemIntegracao()
        {
        }

        /// <summary>
        /// Código do Item.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Código do Item.")]
        [StringLength(20)]
        public string Codigo { get; set; }

        /// <summary>
        /// Tipo do Item.
        /// [1760=Matéria-Prima, 1761=Produto Industrializado, 1762=Produto Manufaturado, 1763=Outro tipo de item]
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Tipo do Item.[1760=Matéria-Prima, 1761=Produto Industrializado, 1762=Produto Manufaturado, 1763=Outro tipo de item]")]
        public int Tipo { get; set; }

        /// <summary>
        /// Nome do Item.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Nome do Item.")]
        [StringLength(50)]
        public string Nome { get; set; }

        /// <summary>
        /// Informações sobre o Item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Informações sobre o Item.")]
        [StringLength(400)]
        public string Informacao { get; set; }

        /// <summary>
        /// Peso unitário do Item.
        /// </summary>
        [DataMember]

        [Required]
        [SwaggerSchema(Description = "Peso unitário do Item.")]
        public decimal PesoUnitario { get; set; }

        /// <summary>
        /// Unidade de medida do Item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Unidade de medida do Item.")]
        [StringLength(10)]
        public string UnidadeMedida { get; set; }

        /// <summary>
        /// Se Verdadeiro (true), habilita da conversão de peso para esse item.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Se Verdadeiro (true), habilita da conversão de peso para esse item.")]
        public bool PodeConverter { get; set; }

        /// <summary>
        /// Fator de conversão.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Fator de conversão.")]
        public decimal FatorConversao { get; set; }

        /// <summary>
        /// Unidade de medida após a conversão.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Unidade de medida após a conversão.")]
        [StringLength(10)]
        public string UnidadeMedidaConversao { get; set; }

        /// <summary>
        /// Flag se utiliza o contador para o item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Flag se utiliza o contador para o item.")]
        public bool UtilizaContador { get; set; }

        /// <summary>
        /// Valor inicial do contador para o item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor inicial do contador para o item.")]
        public int? InicioContador { get; set; }

        /// <summary>
        /// Valor final do contador para o item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor final do contador para o item.")]
        public int? FinalContador { get; set; }

        /// <summary>
        /// Prefixo do contador.
        /// [0 = Dia, 2 = Mês, 3 = Ano]
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Prefixo do contador.[0 = Dia, 2 = Mês, 3 = Ano]")]
        public int? PrefixoContador { get; set; }

        /// <summary>
        /// Estado do item.
        /// Ativado = 1 (padrão)
        /// Desativado = 2
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Estado do item. Ativado = 1 (padrão) e Desativado = 2")]
        public int? Estado { get; set; }

        /// <summary>
        /// Código do Fator de Correção associado.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do Fator de Correção associado.")]
        [StringLength(20)]
        public string CodigoFatorCorrecao { get; set; }

        /// <summary>
        /// Código do Fluxo exclusivo do item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do Fluxo exclusivo do item.")]
        [StringLength(50)]
        public string CodigoFluxo { get; set; }

        /// <summary>
        /// Se verdadeiro (true) indica que os tickets que utilizam esse item devem fazer pesagem inicial.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Se verdadeiro (true) indica que os tickets que utilizam esse item devem fazer pesagem inicial.")]
        public bool InicialObrigatoria { get; set; }

        /// <summary>
        /// Quantidade máxima de vias do ticket.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Quantidade máxima de vias do ticket.")]
        public int QuantidadeViasRelatorioImpressas { get; set; }

        /// <summary>
        /// True para indicar que os dados passados podem ser incluídos ou alterados no
        /// cadastro.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "True para indicar que os dados passados podem ser incluídos ou alterados no cadastro."),]

            public bool IncluiAtualiza { get; set; }
    }
}
