/*
 * Abstract TO base that adds a row count. Binary serialization skips the count through
 * [NonSerialized], and data-contract serialization skips it through [IgnoreDataMember], so after
 * either round trip it holds zero.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable, DataContract]
    public abstract class EntidadeComLinhasAbstractTO : AbstractTO
    {
        #region Declaração dos membros

        [NonSerialized]
        private Int32 FNumeroLinhas = 0;

        #endregion

        #region Declaração das propriedades

        [IgnoreDataMember]
        public Int32 NumeroLinhas
        {
            get { return FNumeroLinhas; }
            set { this.FNumeroLinhas = value; }
        }

        #endregion
    }
}
