/*
 * Extends AbstractTO with a data type, a communication option value and a configuration code. It
 * overrides DescricaoTO for display.
 */
using System.Text.Json.Serialization;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class OpcoesComunicacaoTO : AbstractTO
	{
		private EnumTipoDado tipoDado;
		private EnumOpcoesComunicacao valor;
		private int codConfComunicacao;

		public OpcoesComunicacaoTO()
		{
		}

		public EnumTipoDado TipoDado
		{
			get
			{
				return this.tipoDado;
			}
			set
			{
				this.tipoDado = value;
			}
		}

		public EnumOpcoesComunicacao Valor
		{
			get
			{
				return this.valor;
			}
			set
			{
				this.valor = value;
			}
		}

		public int CodConfComunicacao
		{
			get
			{
				return this.codConfComunicacao;
			}
			set
			{
				this.codConfComunicacao = value;
			}
		}

		/// <summary>
		/// Returns the inherited Codigo member, so the display text does not depend on TipoDado or
		/// Valor.
		/// </summary>
		public override string DescricaoTO
		{
			get
			{
				return this.Codigo;
			}
		}
	}
}
