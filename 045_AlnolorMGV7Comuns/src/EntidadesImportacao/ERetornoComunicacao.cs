using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    /// <summary>
    /// Classe de entidade (modelo da tabela) que representa os dados de um registro
    /// </summary>
    [Serializable]
    [DataContract]
    public class ERetornoComunicacao 
    {
        #region Campos, Propriedades e Indexadores (Públicos)
        
        [DataMember]
        public string Codigo { get; set; }
        
        [DataMember]
        public string Data { get; set; }

        /// <summary>
        /// Tipo da transmissão.
        /// </summary>
        [DataMember]
        public int TipoDeTransmissao { get; set; }

        /// <summary>
        /// Lista de balancas
        /// </summary>
        [DataMember]
        public IEnumerable<EDetalheComunicacao> ListaBalancas{ get; set;}
        #endregion
}
}
