using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa a tabela PRIRALIX_PERIFERICO_PONTO_DE_CONTROLE no banco de dados.
    /// </summary>
    public class EPerifericoPontoDeControle : EBase
    {

        #region Atributos

        /// <summary>
        /// Holds the whole peripheral entity, including its image server credentials, so
        /// serializing this link also serializes them.
        /// </summary>
        EPeriferico periferico;
        #endregion Atributos

        #region Construtor

        /// <summary>
        /// Instancia um novo elemento de EPerifericoPontoDeControle.
        /// </summary>
        public EPerifericoPontoDeControle()
        {
           
        }
        #endregion Construtor

        #region Propriedades

        /// <summary>
        /// Periferico do PDC.
        /// <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        /// Representa o sequencial da Tabela PRIRALIX.PERIFERICO
        /// </value>
        [DataMember]
        public EPeriferico Periferico { get => periferico; set => periferico = value; }

        #endregion Propriedades
    }
}
