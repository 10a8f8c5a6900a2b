/*
 * Carries a free-text entry with a note and a change timestamp. Only Observacao and TextoGenerico
 * are data members, while Data and DescricaoTO, which returns the inherited Codigo, stay out of
 * the contract.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [DataContract, Serializable]
    public class TextoGenericoTO : AbstractTO
    {
        [IgnoreDataMember]

        private string FObservacao = string.Empty;
        [DataMember]
        public string Observacao
        {
            get
            {
                return FObservacao;
            }
            set
            {
                FObservacao = value;
            }
        }

        [IgnoreDataMember]
        private string FTextoGenerico = string.Empty;
        [DataMember]
        public string TextoGenerico
        {
            get
            {
                return FTextoGenerico;
            }
            set
            {
                FTextoGenerico = value;
            }
        }

        /// <summary>
        /// Excluded from both binary and data-contract serialization, so its value is not carried
        /// across a serialization round trip.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;
        [IgnoreDataMember]
        public DateTime Data
        {
            get
            {
                return FData;
            }
            set
            {
                FData = value;
            }
        }

        #region - Propriedades Abstratas -

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }

        #endregion
    }
}
