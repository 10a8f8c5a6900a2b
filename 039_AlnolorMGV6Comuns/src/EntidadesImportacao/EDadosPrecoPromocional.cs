/*
 * Data-contract transfer object that adds a decimal PrecoPromocional to AbstractTO. Its
 * DescricaoTO returns the inherited Codigo and is kept out of serialization by IgnoreDataMember.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [DataContract]
    [Serializable]
    public class EDadosPrecoPromocional : AbstractTO
    {
        [DataMember]
        public decimal PrecoPromocional { get; set; }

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
