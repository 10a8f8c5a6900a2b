using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa a tabela PRIRALIX_PATIO no banco de dados
    /// </summary>
    public class EPatio : EBase
    {
        #region Atributos

        /// <summary>
        /// tempo da Aferição.
        /// </summary>
        DateTime data;

        /// <summary>
        /// Foto do Patio.
        /// </summary>
        byte[] fotoPatio;

        /// <summary>
        /// Limite das Vagas no Patio.
        /// </summary>
        int limiteVagas;

        /// <summary>
        /// Estado do Patio.
        /// </summary>
        int estado = 1;


        #endregion Atributos

        #region Construtor

        /// <summary>
        ///     Instancia um novo elemento de EPatio.
        /// </summary>
        public EPatio()
        {
        }

        #endregion Construtor

        #region Propriedades

        /// <summary>
        /// Data em que o Pátio é Liberado.
        /// </summary>
        /// <value>
        ///     Representa Data em que o Pátio é Liberado.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }

        /// <summary>
        ///     Foto do Patio.
        /// </summary>
        /// <value>
        ///     Representa o Foto do Patio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public byte[] FotoPatio { get => fotoPatio; set => fotoPatio = value; }

        /// <summary>
        ///     Limite das Vagas no Patio.
        /// </summary>
        /// <value>
        ///     Representa o Limite das Vagas no Patio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public int LimiteVagas { get => limiteVagas; set => limiteVagas = value; }

        /// <summary>
        ///     Estado do Patio.
        /// </summary>
        /// <value>
        ///     Representa o Estado do Patio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public int Estado { get => estado; set => estado = value; }

        #endregion Propriedades
    }
}
