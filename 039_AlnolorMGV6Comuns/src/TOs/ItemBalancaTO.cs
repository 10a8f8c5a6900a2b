/*
 * Holds a pairing of a scale code and an item code with a state and a manual flag, laid out for
 * serialization. The class is [Serializable] and [DataContract], and each of its four settable
 * properties is a [DataMember]. A data contract serializer therefore writes exactly those four.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class ItemBalancaTO : AbstractTO
    {
        private int FCodigoBalanca;
        private int FCodigoItem;
        /// <summary>
        /// No initializer, so Estado starts at the EstadoItemBalancaEnum value 0 and Manual starts
        /// false.
        /// </summary>
        private EstadoItemBalancaEnum FEstado;
        private Boolean FManual;
        [DataMember]
        public int CodigoBalanca
        {
            get { return FCodigoBalanca; }
            set { FCodigoBalanca = value; }
        }
        [DataMember]
        public int CodigoItem
        {
            get { return FCodigoItem; }
            set { FCodigoItem = value; }
        }
        [DataMember]
        public EstadoItemBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }
        [DataMember]
        public Boolean Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
