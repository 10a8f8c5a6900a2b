using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa a tabela PRIRALIX_PERFIS_DO_USUARIO no banco de dados.
    /// </summary>
    [DataContract]
    public class EPerfisDoUsuario : EBase
    {

        #region Atributos

        /// <summary>
        /// Join between a user and a profile, both held as raw int keys. Nothing here prevents the
        /// same pair from appearing twice.
        /// </summary>
        int usuario;
        int perfilUsuario;

        #endregion Atributos

        #region Construtor

        /// <summary>
        ///     Instancia um novo elemento de EPerfisDoUsuario.
        /// </summary>
        public EPerfisDoUsuario()
        {

        }
        #endregion Construtor

        #region Propriedades

        /// <summary>
        ///     Código Sequencial do Usuário.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o Código Sequencial do Usuário.
        /// </value>
        [DataMember]
        public int Usuario { get => usuario; set => usuario = value; }

        /// <summary>
        ///     Código Sequencial do Perfil de Usuário.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o Código Sequencial do Perfil de Usuário.
        /// </value>
        [DataMember]
        public int PerfilUsuario { get => perfilUsuario; set => perfilUsuario = value; }
        #endregion Propriedades
    }
}
