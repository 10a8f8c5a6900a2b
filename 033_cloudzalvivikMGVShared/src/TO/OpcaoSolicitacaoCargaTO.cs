/*
 * Describes one load-request option as a data-type enum, a communication-option enum and a
 * simultaneity flag.
 */
using System.Text.Json.Serialization;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class OpcaoSolicitacaoCargaTO
	{
		private EnumTipoDadoSolicitacaoCarga _TipoDado;
		private EnumOpcoesComunicacao _OpcaoComunicacao;
		private bool _Simultaneidade;

		public OpcaoSolicitacaoCargaTO()
		{
		}

		public EnumTipoDadoSolicitacaoCarga TipoDeDadoInt
		{
			get
			{
				return this._TipoDado;
			}
			set
			{
				this._TipoDado = value;
			}
		}

		public EnumOpcoesComunicacao OpcoesComunicacaoInt
		{
			get
			{
				return this._OpcaoComunicacao;
			}
			set
			{
				this._OpcaoComunicacao = value;
			}
		}

		/// <summary>
		/// JsonIgnore keeps this flag out of System.Text.Json output. Because it is ignored on
		/// input too, a deserialized instance always has false here.
		/// </summary>
		[JsonIgnore]
		public bool Simultaneidade
		{
			get
			{
				return this._Simultaneidade;
			}
			set
			{
				this._Simultaneidade = value;
			}
		}
	}
}
