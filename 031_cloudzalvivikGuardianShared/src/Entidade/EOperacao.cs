
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Operation done at a control point. Estado and TipoOperacao are plain ints rather than enums,
    /// so any integer is accepted and serialized as a number.
    /// </summary>
    public class EOperacao : EBase
    {

        #region atributos

        /// <summary>
        /// Holds the whole control point entity rather than its key, so serializing an operation
        /// also serializes its control point graph.
        /// </summary>
        EPontoDeControle ponto;

        /// <summary>
        /// Estado (EnumEstadoOperacao) [PRIRALIX_NR_ESTADO]
        /// </summary>
        int estado;

        /// <summary>
        /// TipoOperacao (EnumTiposOperacao) [PRIRALIX_NR_TIPO]
        /// </summary>
        int tipoOperacao;

        /// <summary>
        /// Descricao do Tipo Operacao [PRIRALIX_NM_TIPO_OPERACAO] [OP + Nome Tipo de Operacao]
        /// </summary>
        string tipoOperacaoDescricao;

        /// <summary>
        /// Condigo da configuracao da operacao que foi utilizada
        /// </summary>
        EConfiguracaoOperacao configuracaoOperacaoEntidade;

        #endregion atributos

        #region Construtores

        /// <summary>
        /// Instancia um novo elemento de EOperacao.
        /// </summary>
        public EOperacao()
        {

        }

        #endregion Construtores

        #region Propriedades

        /// <summary>
        /// Representa a Entidade de Ponto de Controle no qual a Operação é realizada.
        /// </summary>
        /// <value>
        /// Aceita valores de tipo EPontoDeControle.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public EPontoDeControle PontoDeControle { get => ponto; set => ponto = value; }

        /// <summary>
        /// Representa o Tipo de Estado da Operação.
        /// <para>Aceita um valor inteiro referente ao Enum EnumEstadoOperacao.</para>
        /// </summary>
        /// <value>
        /// Aceita os valores do Enum EnumEstadoOperacao.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public int Estado { get => estado; set => estado = value; }

        /// <summary>
        /// Representa o Tipo de Operação.
        /// <para>Aceita um valor inteiro referente ao Enum TipoOperacao.</para>
        /// </summary>
        /// <value>
        /// Aceita os valores do Enum TipoOperacao.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public int TipoOperacao { get => tipoOperacao; set => tipoOperacao = value; }

        /// <summary>
        /// Representa a Descrição do Tipo de Operação.
        /// <para>Ex: OP + Nome da Operação</para>
        /// </summary>
        /// <value>Aceita Texto.</value>
        [System.Runtime.Serialization.DataMember]
        public string TipoOperacaoDescricao { get => tipoOperacaoDescricao; set => tipoOperacaoDescricao = value; }


        /// <summary>
        /// Configuration that was applied when the operation ran. It is null until assigned, and
        /// consumers must handle that.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public EConfiguracaoOperacao ConfiguracaoOperacaoEntidade { get => configuracaoOperacaoEntidade; set => configuracaoOperacaoEntidade = value; }



        #endregion Propriedades
    }
}
