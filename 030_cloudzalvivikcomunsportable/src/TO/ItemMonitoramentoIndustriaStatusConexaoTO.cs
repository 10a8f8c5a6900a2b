namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// The JSON name is set explicitly in camelCase, so renaming the C# property does not change
    /// the wire format.
    /// </summary>
    public class ItemMonitoramentoIndustriaStatusConexaoTO : ItemMonitoramentoMAPBaseTO
    {
        /// <summary>
        /// This value is nullable: null means no indicator was sent. Only the value 1 counts as
        /// active.
        /// </summary>
        private int? indicadorSelecionado;

        /// <summary>
        /// Indica se a taktWireless está ativa (1) ou não (diferente de 1)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "indicadorSelecionado")]
        public int? IndicadorSelecionado { get => indicadorSelecionado; set => indicadorSelecionado = value; }

    }
}
