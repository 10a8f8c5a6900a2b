/*
 * Two JSON data shapes for electronic shelf labels, with wire names fixed by JsonProperty so they
 * stay independent of the C# property names. CfgIntegracaoESLTO's converters create a new
 * ItemIntegracaoESLTO per source record and set only the properties that have a mapping, passing
 * each through ConverterValoresPostagem. Any property left unmapped is sent with its initializer
 * value.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Service.Controller
{
    /// <summary>
    /// Representa o DTO individual de cada etiqueta formatado de acordo com o Swagger do MGVDevelopment.
    /// </summary>
    public class ItemIntegracaoESLTO
    {
        /// <summary>
        /// AttrCategory and AttrName start with fixed values rather than empty strings, so every
        /// item carries them even when no mapping targets them.
        /// </summary>
        [JsonProperty("attrCategory")]
        public string AttrCategory { get; set; } = "ProductCategory";

        [JsonProperty("attrName")]
        public string AttrName { get; set; } = "Category002";

        /// <summary>
        /// Text fields start as empty strings, so an unmapped field is serialized as "" rather than
        /// null.
        /// </summary>
        [JsonProperty("barCode")]
        public string BarCode { get; set; } = string.Empty;

        [JsonProperty("productCode")]
        public string ProductCode { get; set; } = string.Empty;

        [JsonProperty("productSku")]
        public string ProductSku { get; set; } = string.Empty;

        [JsonProperty("itemTitle")]
        public string ItemTitle { get; set; } = string.Empty;

        [JsonProperty("shortTitle")]
        public string ShortTitle { get; set; } = string.Empty;

        [JsonProperty("classLevel")]
        public string ClassLevel { get; set; } = string.Empty;

        [JsonProperty("productArea")]
        public string ProductArea { get; set; } = string.Empty;

        [JsonProperty("unit")]
        public string Unit { get; set; } = string.Empty;

        [JsonProperty("spec")]
        public string Spec { get; set; } = string.Empty;

        [JsonProperty("qrCode")]
        public string QrCode { get; set; } = string.Empty;

        [JsonProperty("nfcUrl")]
        public string NfcUrl { get; set; } = string.Empty;

        /// <summary>
        /// Prices and stock levels have no initializer, so an unmapped or unset value is sent as 0.
        /// </summary>
        [JsonProperty("originalPrice")]
        public decimal OriginalPrice { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("memberPrice")]
        public decimal MemberPrice { get; set; }

        [JsonProperty("stock1")]
        public decimal Stock1 { get; set; }

        [JsonProperty("stock2")]
        public decimal Stock2 { get; set; }

        [JsonProperty("stock3")]
        public decimal Stock3 { get; set; }

        [JsonProperty("promotionText")]
        public string PromotionText { get; set; } = string.Empty;

        [JsonProperty("custFeature1")]
        public string CustFeature1 { get; set; } = string.Empty;

        [JsonProperty("custFeature2")]
        public string CustFeature2 { get; set; } = string.Empty;

        [JsonProperty("custFeature3")]
        public string CustFeature3 { get; set; } = string.Empty;
    }

    /// <summary>
    /// Representa o bloco de propriedades adicionais caso o modelo de integração exija nomes dinâmicos por chave + valor.
    /// </summary>
    public class ItemPropAdicionalESLTO
    {
        /// <summary>
        /// Unlike the label item's fields, these have no initializer and stay null until assigned.
        /// </summary>
        [JsonProperty("additionalProp1")]
        public string AdditionalProp1 { get; set; }

        [JsonProperty("additionalProp2")]
        public string AdditionalProp2 { get; set; }

        [JsonProperty("additionalProp3")]
        public string AdditionalProp3 { get; set; }
    }
}
