using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar se estípo de Midia utiliza imagem nativa(TipoMidiaEnum.SimplifiedChinese)
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ImagemNativaAttribute : Attribute
	{
		#region Propriedades
		public bool UtilizaImagemNativa { get; set; }
		#endregion

		#region Construtores
		/// <summary>
		/// Construtor que obriga a passar o valor do atributo em sua inicialização.
		/// </summary>
		/// <param name="utilizaImagemNativa">Valor booleano do atributo.</param>
		public ImagemNativaAttribute(bool utilizaImagemNativa)
			: base()
		{
			this.UtilizaImagemNativa = utilizaImagemNativa;
		}

		/// <summary>
		/// This private constructor makes callers supply the flag explicitly.
		/// </summary>
		private ImagemNativaAttribute()
			: base()
		{ }
		#endregion
	}
}
