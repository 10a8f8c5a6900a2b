namespace cloud.zalvivik.CRP.Shared.TO
{
    using System;

    /// <summary>
    /// TO para armazenar uma chave ou peça que precisa continuar em processamento na nuvem
    /// </summary>
    public class ContainerCRPData
    {
        /// <summary>
        /// Sequencial do Pedido
        /// </summary>
        public long SequencialPedido { get; set; }

        public string Id { get; set; }

        public int TipoPeca { get; set; }

        /// <summary>
        /// Holds the order's key or plate part that still has to be processed in the cloud;
        /// TipoPeca tells which kind of part it is.
        /// </summary>
        public string Chave { get; set; }

        public DateTime DataUTC { get; set; }
    }
}
