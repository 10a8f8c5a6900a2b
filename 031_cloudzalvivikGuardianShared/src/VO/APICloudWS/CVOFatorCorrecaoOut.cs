/*
 * Output counterpart of CVOFatorCorrecao, with the same three fields. It has no validation or
 * Swagger attributes, and its list uses CVOListaFatorCorrecaoOut.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOFatorCorrecaoOut
    {
        [DataMember]
        public int TipoFatorCorrecao { get; set; }

        [DataMember]
        public string CodigoTabela { get; set; }

        [DataMember]
        public List<CVOListaFatorCorrecaoOut> ListaFatorCorrecao { get; set; }
    }
}
