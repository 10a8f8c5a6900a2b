/*
 * Serializable data-contract record with a station string, a service name and description, and the
 * integers Situacao and Tarefa, all read-write and serialized.
 */
using System.Runtime.Serialization;
using System;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class ERetornoServico
    {
        #region Campos, Propriedades e Indexadores (Públicos)
        [DataMember]
        public string Estacao { get; set; }

        [DataMember]
        public string NomeServico { get; set; }

        [DataMember]
        public string DescricaoServico { get; set; }

        [DataMember]
        public int Situacao { get; set; }

        [DataMember]
        public int Tarefa { get; set; }
        #endregion
    }
}
