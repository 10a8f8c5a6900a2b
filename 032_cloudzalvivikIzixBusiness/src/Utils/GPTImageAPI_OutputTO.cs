using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.Izix.Business.Utils
{
	/// <summary>
	/// Response body of the image-generation call; property names follow the service's snake_case
	/// JSON fields.
	/// </summary>
	public class GPTImageAPI_OutputTO
	{

		[JsonProperty("created")]
		public long Created { get; set; }
		[JsonProperty("background")]
		public string Background { get; set; }
		/// <summary>
		/// The agent reads only the first entry, so a 200 response with an empty or null list fails
		/// there.
		/// </summary>
		[JsonProperty("data")]
		public List<GPTImageAPI_OutputDataTO> Data { get; set; }
		/// <summary>
		/// Used by the agent to build both the data URI prefix and the MIME type, so a null value
		/// yields "image/" with no subtype.
		/// </summary>
		[JsonProperty("output_format")]
		public string OutputFormat { get; set; }
		[JsonProperty("quality")]
		public string Quality { get; set; }
		[JsonProperty("size")]
		public string Size { get; set; }
		/// <summary>
		/// Must be present on success: the agent dereferences Usage and InputTokensDetails without
		/// null checks.
		/// </summary>
		[JsonProperty("usage")]
		public GPTImageAPI_OutputUsageTO Usage { get; set; }
	}

	public class GPTImageAPI_OutputDataTO
	{
		[JsonProperty("b64_json")]
		public string B64Json { get; set; }
	}

	/// <summary>
	/// Token counts as reported by the service; missing fields deserialize as zero.
	/// </summary>
	public class GPTImageAPI_OutputUsageTO
	{

		[JsonProperty("input_tokens")]
		public int InputTokens { get; set; }
		[JsonProperty("input_tokens_details")]
		public GPTImageAPI_InputTokensDetailsTO InputTokensDetails { get; set; }
		[JsonProperty("output_tokens")]
		public int OutputTokens { get; set; }
		[JsonProperty("total_tokens")]
		public int TotalTokens { get; set; }
	}

	public class GPTImageAPI_InputTokensDetailsTO
	{
		[JsonProperty("image_tokens")]
		public int ImageTokens { get; set; }
		[JsonProperty("text_tokens")]
		public int TextTokens { get; set; }
	}

	/// <summary>
	/// Request body for image generation; defaults give one 1024x1024 medium-quality jpeg at
	/// compression 100.
	/// </summary>
	public class GPTImageAPI_PayloadTO
	{
		/// <summary>
		/// Obtém ou define o prompt de texto usado para gerar a imagem ou instrução de edição de imagem.
		/// </summary>
		[JsonProperty("prompt")]
		public string Prompt { get; set; }

		/// <summary>
		/// Obtém ou define o tamanho da imagem a ser gerada (por exemplo, 1024x1024).
		/// Opções padrão: 1024x1024, 1024x1536, 1536x1024
		/// </summary>
		[JsonProperty("size")]
		public string Size { get; set; } = "1024x1024";

		/// <summary>
		/// Obtém ou define a qualidade exigida para a imagem (por exemplo, Basic, Medium, High).
		/// </summary>
		[JsonProperty("quality")]
		public string Quality { get; set; } = "medium";

		/// <summary>
		/// Obtém ou define o nível de compressão para imagens de saída (por exemplo, 100 para qualidade máxima).
		/// </summary>
		[JsonProperty("output_compression")]
		public int Output_compression { get; set; } = 100;

		/// <summary>
		/// Obtém ou define o formato da imagem de saída (por exemplo, PNG, JPEG).
		/// </summary>
		[JsonProperty("output_format")]
		public string Output_format { get; set; } = "jpeg";

		/// <summary>
		/// Obtém ou define o número de imagens geradas
		/// </summary>
		[JsonProperty("n")]
		public int N { get; set; } = 1;
	}
}
