using System;
using System.Text.Json.Serialization;
using cloud.zalvivik.MGV.Shared.Enum;
using static cloud.zalvivik.comuns.portable.Traducao.LeitorAtributo;

namespace cloud.zalvivik.MGV.Shared.TO
{
	[Serializable]
	public class OpcoesIgnorarArqTextoTO : AbstractTO
	{
		public OpcoesIgnorarArqTextoTO()
		{

		}

		public EnumTipoDado TipoDado { get; set; }

		/// <summary>
		/// Combo text is the raw enum name, not a translated text.
		/// </summary>
		public override string DescricaoTO => TipoDado.ToString();

		public bool Ignorar { get; set; }

		/// <summary>
		/// Looks up the translation tag and discards it, so this method always returns an empty
		/// string.
		/// </summary>
		public override string ToString()
		{
			RecuperaTraducaoTagAttribute(this.TipoDado).ToString();
			return string.Empty;
		}
	}
}
