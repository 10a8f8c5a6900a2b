/*
 * Serializable data-contract TO adding one ExcluiArquivoFisico flag to AbstractTO; DescricaoTO
 * returns the inherited Codigo and is not serialized.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class EOpcoesMidia : AbstractTO
    {
        [DataMember]
        public bool ExcluiArquivoFisico { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
