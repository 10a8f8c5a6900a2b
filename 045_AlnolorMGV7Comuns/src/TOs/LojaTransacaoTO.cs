/*
 * Data contract pairing a store code with a scale transaction sequence number, both integers.
 */
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [DataContract]
    public class LojaTransacaoTO
    {
        #region Prorpedades
        [DataMember]
        public int LojaCodigo { get; set; }
        [DataMember]
        public int SequencialTransacaoBalanca { get; set; }
        #endregion
    }
}
