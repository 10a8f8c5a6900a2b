/*
 * Serializable parameter set for an LED strip holding its list of LED events; the description is
 * always empty.
 */
using cloud.zalvivik.comuns.portable;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class ParametrosFitaLedTO : AbstractTO
    {
        #region Propriedades
        [IgnoreDataMember]
        public override string DescricaoTO{ get { return string.Empty; } }
        [DataMember]
        public List<TOs.EventoLedTO> EventosLed {get; set;}
        #endregion
    }
       
}
