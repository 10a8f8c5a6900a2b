namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Reply carrying the GUID of a started operation, which is later polled with
    /// ConsultarStatusOperacaoTotemTO.
    /// </summary>
    public class RetornoOperacaoTotemTO
    {
        /// <summary>
        /// BUILDER
        /// </summary>
        public RetornoOperacaoTotemTO()
        {
        }
        /// <summary>
		/// INFORMA O CODIGO GUID DA OPERACAO REALIZADA
		/// </summary>
        public string GuidOperacao { get; set; }
    }
}
