/*
 * Data-contract record carrying a promotional price; DescricaoTO returns the inherited Codigo and
 * is kept out of the contract by IgnoreDataMember.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    [Serializable,DataContract]
    public class EDadosPrecoPromocional : AbstractTO
    {
        #region Campos, Propriedades e Indexadores (Públicos)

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
        #endregion
    }
}
