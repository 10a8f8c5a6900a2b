using System.Collections.Generic;

using Newtonsoft.Json;

using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO.Integracao
{
    /// <summary>
    /// OptIn means only members marked JsonProperty are written or read, so the Codigo and
    /// DescricaoTO overrides below never appear in the JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ConfiguracaoBalCargaTO : AbstractTO
    {
        /// <summary>
        /// When a property is missing from the incoming JSON, it keeps the enum's default value
        /// (the member backed by zero).
        /// </summary>
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada TodosItens { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Configuracoes { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Itens { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada TextoGenerico { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Mensagens { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Teclados { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada LimparImagens { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Imagens { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada InformacoesExtras { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada InformacoesNutricionais { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Fornecedores { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Fracionadores { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Taras { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Conservacoes { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada CamposExtras1 { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada CamposExtras2 { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada CamposExtras3 { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada CamposExtras4 { get; set; }
        [JsonProperty]
        public EnumOpcaoCargaPersonalizada Midias { get; set; }

        /// <summary>
        /// This list has no initializer, so it stays null unless it is set in code or present in
        /// the JSON.
        /// </summary>
        [JsonProperty]
        public List<int> ListaBalancas { get; set; }

        /// <summary>
        /// These overrides have their own auto-property storage, so reads and writes here do not
        /// pass through the AbstractTO accessors.
        /// </summary>
        public override string Codigo { get; set; }
        public override string DescricaoTO { get; set; }
    }
}
