using System.Runtime.Serialization;
using System;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    /// <summary>
    /// Classe de entidade (modelo da tabela) que representa os dados de um registro
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDetalheComunicacao
    {
        #region Campos, Propriedades e Indexadores (Públicos)
        
        [DataMember]
        public int CodigoBalanca { get; set; }
        /// <summary>
        /// Endereço IP da balança associada.
        /// </summary>
        [DataMember]
        public string EnderecoIp { get; set; }

        /// <summary>
        /// Estado da comunicação com a balança.
        /// </summary>
        [DataMember]
        public int EstadoComunicacao { get; set; }

        /// <summary>
        /// Percentual de itens transmitidos para a balança.
        /// </summary>
        [DataMember]
        public int PercentualConcluido { get; set; }

        /// <summary>
        /// Tentativa de comunicação atual.
        /// </summary>
        [DataMember]
        public int Tentativa { get; set; }

        /// <summary>
        /// Tempo que demorou a transmissão para a balança em questão.
        /// </summary>
        [DataMember]
        public int TempoTransmissao { get; set; }
        #endregion
    }
}
