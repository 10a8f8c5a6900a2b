/*
 * Serializable data-contract TO adding an Arquivo string to AbstractTO; DescricaoTO returns the
 * inherited Codigo and is not serialized.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class EMidiaBalanca : AbstractTO
    {
        [DataMember]
        public String Arquivo { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
