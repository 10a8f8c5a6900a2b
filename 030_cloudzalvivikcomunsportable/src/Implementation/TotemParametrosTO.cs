namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Parameters travel as one serialized string, so the caller must deserialize it into its own
    /// type in a second step.
    /// </summary>
    public class TotemParametrosTO
    {
        /// <summary>
		/// TO de retorno de parametros TOTEM( TotemParametros). Essa TO atua como wrapper para evitar erro de deserialização dos objetos
		/// </summary>
        public string Parametros { get; set; }
    }
}
