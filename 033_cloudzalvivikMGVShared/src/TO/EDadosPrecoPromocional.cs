using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable,DataContract]
    public class EDadosPrecoPromocional : AbstractTO
    {
        [DataMember]
        public decimal PrecoPromocional { get; set; }
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }
    }
}
