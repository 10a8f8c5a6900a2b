using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    /// <summary>
    /// Classe de entidade (modelo da tabela) que representa os dados de um registro
    /// </summary>
    [Serializable,DataContract]
    public class EOpcoesMidia : AbstractTO
    {
        #region Campos, Propriedades e Indexadores (Públicos)

        [DataMember]
        public bool ExcluiArquivoFisico { get; set; }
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
