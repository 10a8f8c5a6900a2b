#pragma warning disable CS1591

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Raw measurements of one transfer to a scale. No rate is stored. For example, 4000 Bytes over
    /// 2000 Milissegundos works out to 2 bytes per millisecond, and Milissegundos equal to 0 must
    /// be guarded before dividing.
    /// </summary>
    public class TaxaTransmisaoTO
    {
        private IdentificadorTO Identificador_F;

        /// <summary>
        /// Public fields, not properties. Serializers that handle only properties will skip them.
        /// </summary>
        public int CodigoBalanca;

        public long Milissegundos;

        public long Bytes;

        public long TotalCaracteres;

        public TaxaTransmisaoTO()
            : base()
        {
        }

        public IdentificadorTO Identificador
        {
            get
            {
                return this.Identificador_F;
            }
            set
            {
                this.Identificador_F = value;
            }
        }
    }
}
