/*
 * Data contract for an emissor: a long Sequencial, a string Codigo and a Descricao.
 * EmissorTransportadoraTO carries an emissor by both of these keys, as EmissorSequencial and
 * EmissorCodigo.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class EmissorTO
    {
        /// <summary>
        /// A long that defaults to 0 until assigned.
        /// </summary>
        private long sequencialField;

        private string codigoField;

        private string descricaoField;

        [System.Runtime.Serialization.DataMember()]
        public long Sequencial
        {
            get
            {
                return this.sequencialField;
            }
            set
            {
                this.sequencialField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Codigo
        {
            get
            {
                return this.codigoField;
            }
            set
            {
                this.codigoField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Descricao
        {
            get
            {
                return this.descricaoField;
            }
            set
            {
                this.descricaoField = value;
            }
        }
    }
}
