using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa a Tabela PRIRALIX_OPERACAO_ESTACAO_CONTROLE no banco de dados
    /// </summary>
    [DataContract]
    public class EOperacaoEstacaoControle : EBase
    {
        #region Atributos

        /// <summary>
        /// Both references start null. The association is only meaningful when the station and the
        /// operation are both filled in.
        /// </summary>
        EEstacaoControle estacaoControle;
        /// <summary>
        /// The full EOperacao is nested, so serializing this entity carries the operation and its
        /// control point with it.
        /// </summary>
        EOperacao operacaoEntidade;

        #endregion Atributos

        #region Construtores

        /// <summary>
        ///     Instancia um novo elemento de EOperacaoEstacaoControle.
        /// </summary>
        public EOperacaoEstacaoControle()
        {

        }
        #endregion Construtores

        #region Propriedades

        /// <summary>
        ///     Estacao de Controle desta Operacao.
        ///     <para>(PRIRALIX_ESTACAO_CONTROLE)</para>
        /// </summary>
        /// <value>
        ///     Representa a Estacao de Controle.
        /// </value>
        [DataMember]
        public EEstacaoControle EstacaoControle { get => estacaoControle; set => estacaoControle = value; }

        /// <summary>
        ///     Operacao Utilzada para realizar o ticket.
        ///     <para>(PRIRALIX_OPERACAO)</para>
        /// </summary>
        /// <value>
        ///     Representa a Operacao.
        /// </value>
        [DataMember]
        public EOperacao OperacaoEntidade { get => operacaoEntidade; set => operacaoEntidade = value; }

        #endregion Propriedades
    }
}
