using cloud.zalvivik.comuns.portable.Enums;
using Microsoft.SemanticKernel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
	/// <summary>
	/// Base contract for image agents; the returned tuple holds the image, the raw body, a success
	/// flag, an error message and four token counts.
	/// </summary>
	public class GenericImageGeneratorAgent : GenericAgentIA
	{
		/// <summary>
		/// Executa o agente de geração de imagem. Deve ser sobrescrito nas classes filhas.
		/// </summary>
		/// <returns>Retorna a imagem gerada, a resposta bruta, o indicador de sucesso, a mensagem de erro e as contagens de tokens.</returns>
		public virtual async Task<(ImageContent, string, bool, string, int, int, int, int)> ExecutarAgente(EnumGPTImage1Quality quality,
			EnumGPTImage1Resolutions resolution, string acao = null, Dictionary<string, string> variaveisPrompt = null, string systemPrompt = null, TimeSpan? timeOut = null)
		{
			// Subclasses must override this; calling the base always throws.
			throw new NotSupportedException("Método ExecutarAgente deve ser implementado em classes filhas de GenericImageGeneratorAgent");
		}
	}
}
