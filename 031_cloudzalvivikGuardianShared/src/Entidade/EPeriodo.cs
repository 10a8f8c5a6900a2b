using System.ComponentModel.DataAnnotations.Schema;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa a Tabela PRIRALIX_PERIODO no banco de dados
    /// </summary>
    public class EPeriodo : EBase
    {
        #region Atributos
        /// <summary>
        /// Marked NotMapped, so it is never persisted. It only controls display order and has to be
        /// set by whoever builds the list.
        /// </summary>
        int ordenacao;
        #endregion Atributos

        #region Construtores

        /// <summary>
        /// Instancia um novo elemento EPeriodo.
        /// </summary>
        public EPeriodo()
        {

        }

        #endregion Construtores

        /// <summary>
        /// Representa a ordenação em que os Períodos aparecerão no modal de Produtividade do Guardian.Web.
        /// </summary>
        /// <value>
        /// Aceita valor do tipo inteiro.
        /// </value>
        [NotMapped]
        public int Ordenacao { get => ordenacao; set => ordenacao = value; }
    }
}
