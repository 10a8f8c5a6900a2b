using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable,DataContract]
    public class EOpcoesMidia : AbstractTO
    {
        [DataMember]
        public bool ExcluiArquivoFisico { get; set; }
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
