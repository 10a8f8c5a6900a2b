/*
 * Pairs a general flexibilization field with an optional order number. There is no parameterless
 * constructor, so the field must be given when an instance is created.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
	[Serializable]
	public class OrdemFlexibilizacaoTotalTO : AbstractTO
	{
		/// <summary>
		/// Ordem stays null with this constructor.
		/// </summary>
		public OrdemFlexibilizacaoTotalTO(EnumCamposFlexibilizacaoGeral campo)
		{
			this.Campo = campo;
		}

		public OrdemFlexibilizacaoTotalTO(EnumCamposFlexibilizacaoGeral campo, int? ordem)
		{
			this.Campo = campo;
			this.Ordem = ordem;
		}

		public EnumCamposFlexibilizacaoGeral Campo { get; set; }

		public int? Ordem { get; set; }
	}
}
