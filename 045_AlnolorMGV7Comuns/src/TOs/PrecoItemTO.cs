/*
 * Carries a price as its only data contract member, and DescricaoTO returns the Codigo that
 * identifies it.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [DataContract]
    [Serializable]
    public class PrecoItemTO: AbstractTO
    {
        [DataMember]
        public decimal Preco { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return this.Codigo;
            }
        }
    }
}
