/*
 * Control point data with a date, a boolean state and its peripherals. Perifericos is not
 * initialized, so it is null until assigned.
 */
using cloud.zalvivik.comuns;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EPontoDeControle:EBase
    {
        public EPontoDeControle()
        {

        }

        [DataMember]
        public DateTime Data { get; set; }
        [DataMember]
        public bool Estado { get; set; }
        [DataMember]
        public List<EPerifericoPontoDeControle> Perifericos { get; set; }
    }


}
