/*
 * Extends the secondary plate with a Data timestamp and a Chave key visible only inside this
 * assembly.
 */
#region using

using System;
using System.Runtime.Serialization;

#endregion


namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
   public class CVOPlacaSecundariaOut:CVOPlacaSecundaria
    {
        [DataMember]
        internal int Chave { get; set; }

        [DataMember]
        public DateTime Data { get; set; }
    }
}
