/*
 * Carries a long sequence number plus a string code and description as DataMember-marked
 * properties, with no behaviour beyond storing and returning the values.
 */
#region Usings

using System.Runtime.Serialization;
#endregion

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class TransportadoraTO
    {
        #region Atributos

        /// <summary>
        /// A 64-bit value, unlike the int Sequencial in SLDsTO; it defaults to 0 when unset.
        /// </summary>
        private long _sequencial;
        private string _codigo;
        private string _descricao;
        #endregion

        #region Contrutor
        public TransportadoraTO()
        {

        }
        #endregion

        #region Propriedades

        [DataMember]
        public long Sequencial
        {
            get { return _sequencial; }
            set { _sequencial = value; }
        }

        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        [DataMember]
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        #endregion
    }
}
