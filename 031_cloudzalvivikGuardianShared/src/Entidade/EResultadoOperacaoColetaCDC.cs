/*
 * Result of a CDC collection operation: the collection itself plus the validation codes raised for
 * it. The list starts empty, so codes can be added directly.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.Guardian.Shared.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EResultadoOperacaoColetaCDC:EBase
    {

        public EResultadoOperacaoColetaCDC()
        {

        }

        [DataMember]
        public ECDCColeta Coleta { get; set; }
        [DataMember]
        public List<EnumCDCValidacoes> Validacoes { get; set; } = new List<EnumCDCValidacoes>();

    }


}
