/*
 * Holds one diagnostic test record: request code, test type, store code, status, and the result
 * both as a serialized string and as an object. In data-contract serialization only the DataMember
 * properties are written. Resultado is excluded, so only ResultadoSerializado carries the result.
 */
using System;
using System.Runtime.Serialization;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO.Diagnostico;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class TesteDiagnosticoTO : AbstractTO
    {
        /// <summary>
        /// Parses the inherited string Codigo on every read. Convert.ToInt32 returns 0 for null and
        /// throws FormatException for non-numeric text such as "A1".
        /// </summary>
        [DataMember]
        public int CodigoInt
        {
            get { return Convert.ToInt32(Codigo); }
        }
        [DataMember]
        public int CodigoPedidoDiagnostico { get; set; }

        [DataMember]
        public EnumTesteDiagnostico TipoTeste { get; set; }

        [DataMember]
        public int CodigoLoja { get; set; }

        [DataMember]
        public EnumStatusDiagnostico Status { get; set; }

        [DataMember]
        public string ResultadoSerializado { get; set; }

        /// <summary>
        /// Set independently of ResultadoSerializado; nothing here keeps the two in sync.
        /// </summary>
        [IgnoreDataMember]
        public ResultadoDiagnosticoTO Resultado { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return ""; }
        }

         
    }
}
