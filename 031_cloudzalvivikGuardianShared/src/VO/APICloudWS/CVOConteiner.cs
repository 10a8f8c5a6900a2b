/*
 * Describes one container for the API: Conteiner is marked Required for model validation, while
 * Descricao and Codigo are optional. SwaggerSchema attributes supply the descriptions shown in the
 * generated OpenAPI document.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOConteiner
    {
        #region [ Atributos ]

        private string _descricao;
        private string _conteiner;
        private string _codigo;

        #endregion

        #region [ Construtor ]

        public CVOConteiner()
        {
        }

        #endregion

        #region [ Propriedades ]

        [DataMember]
        [SwaggerSchema(Description = "Descrição do conteúdo do contêiner.")]
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// Required on a string rejects null and, by default, the empty string during model
        /// validation.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Código de identificação do contêiner.")]
        public string Conteiner
        {
            get { return _conteiner; }
            set { _conteiner = value; }
        }

        /// <summary>
        /// Read-only is stated only in the schema text; the property has a public setter like the
        /// others.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código de ordenação do contêiner. (Somente para leitura).")]
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        #endregion
    }
}
