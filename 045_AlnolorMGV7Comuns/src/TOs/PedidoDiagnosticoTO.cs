/*
 * Describes a diagnostic request with version, start date, optional end date and status.
 */
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class PedidoDiagnosticoTO : AbstractTO
    {
        [DataMember]
        public int CodigoInt { get { return Convert.ToInt32(Codigo); } }

        [DataMember]
        public string Versao { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public DateTime? DataTermino { get; set; }

        [DataMember]
        public EnumStatusDiagnostico Status { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO { get { return ""; } }
    }
}
