/*
 * Extends BaseNivel4VO with two string values, each exposed through a property whose JsonProperty
 * attribute sets its Newtonsoft.Json key.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
	public class SituacaoVO:BaseNivel4VO
	{

        #region Variaveis

        private string situacaoCor;
        private string link;

        #endregion Variaveis

        #region Propriedades


		/// <summary>
		/// The attribute fixes the JSON key as "situacaoCor" whatever the C# property is called.
		/// </summary>
		[JsonProperty(PropertyName="situacaoCor")]
		public string SituacaoCor {
			get {
				return situacaoCor;
			}
			set {
				situacaoCor = value;
			}
		}

		[JsonProperty(PropertyName="link")]
		public string Link {
			get {
				return link;
			}
			set {
				link = value;
			}
		}


		#endregion Propriedades
	}
}
