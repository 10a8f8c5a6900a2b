using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
	/// <summary>
	/// Ponto do fluxo, este Objeto é utilizado dentro da classe de pré-cadastro ( CVOPreCadastro ), dentro da 
	/// lista de pontos do fluxo ( PontosDoFluxo ).
	/// </summary>
    public class CVOPontoFluxo
    {
        #region Public Constructors

        /// <summary>
        /// Needs a parameterless constructor so serializers and model binding can create the object
        /// before setting the properties.
        /// </summary>
        public CVOPontoFluxo()
        {
		}

        #endregion Public Constructors

        #region Public Properties

		/// <summary>
		/// Sequência e agrupamento do ponto, repita este número para agrupar pontos alternativos.
		/// </summary>
		[DataMember()]
		[Required()]
		[SwaggerSchema(Description = "Sequência e agrupamento do ponto, repita este número para agrupar pontos alternativos.")]
		public int Sequencia { get; set; }

		/// <summary>
		/// Código da Operação
		/// </summary>
		[DataMember()]
		[Required()]
		[SwaggerSchema(Description = "Código da Operação.")]
		[StringLength(20)]
		public string CodigoOperacao { get; set; }

		/// <summary>
		/// Código da Estação de Controle
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Código da Estação de Controle.")]
		[StringLength(20)]
		public string EstacaoControle { get; set; }

		#endregion Public Properties
	}
}
