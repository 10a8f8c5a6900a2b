using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;


namespace cloud.zalvivik.Guardian.Shared.Enums
{
	/// <summary>
	/// Reasons start at 1, so zero is not a valid reason. The numbers are not in tag order: 5 to 8
	/// use tags 415 to 418, while 9 to 11 return to 394 to 396.
	/// </summary>
	public enum EnumMotivoErro
	{
		/// <summary>Erro no cadastro</summary>
		[Description("Erro no cadastro")]
		[TraducaoTituloTag(390, 0)]
		ErroNoCadastroDoVeiculo = 1,

		/// <summary>Placa amassada</summary>
		[Description("Placa amassada")]
		[TraducaoTituloTag(391, 0)]
		PlacaAmassada = 2,

		/// <summary>Placa com caractere apagado/ilegível</summary>
		[Description("Placa com caractere apagado/ilegível")]
		[TraducaoTituloTag(392, 0)]
		PlacaComCaractereApagadoOuIlegivel = 3,

		/// <summary>Placa suja</summary>
		[Description("Placa suja")]
		[TraducaoTituloTag(393, 0)]
		PlacaSuja = 4,

		/// <summary>Contêiner com caractere apagado/ilegível</summary>
		[Description("Contêiner com caractere apagado/ilegível")]
		[TraducaoTituloTag(415, 0)]
		ConteinerComCaractereApagadoOuIlegivel = 5,

		/// <summary>Contêiner sujo</summary>
		[Description("Contêiner sujo")]
		[TraducaoTituloTag(416, 0)]
		Conteinersujo = 6,

		/// <summary>Vagão com caractere apagado/ilegível</summary>
		[Description("Vagão com caractere apagado/ilegível")]
		[TraducaoTituloTag(417, 0)]
		VagaoComCaractereApagadoOuIlegivel = 7,

		/// <summary>Vagão sujo</summary>
		[Description("Vagão sujo")]
		[TraducaoTituloTag(418, 0)]
		VagaoSujo = 8,

		/// <summary>Outros (falha da operação)</summary>
		[Description("Outros (falha da operação)")]
		[TraducaoTituloTag(394, 0)]
		OutrosFalhaOperacao = 9,

		/// <summary>Outros (problema no veículo/vagão/contêiner)</summary>
		[Description("Outros (problema no veículo/vagão/contêiner)")]
		[TraducaoTituloTag(395, 0)]
		OutrosProblemaNoVeiculoOuVagaoOuConteiner = 10,

		/// <summary>Falha do sistema OCR (sensor, câmera, software)</summary>
		[Description("Falha do sistema OCR (sensor, câmera, software)")]
		[TraducaoTituloTag(396, 0)]
		FalhaDoSistemaOCRSensorCameraSoftware = 11
	}
}
