/*
 * Wraps an int Balanca, an OpcoesComunicacaoEnum and a BalancaPrix object; the constructor fills
 * all three, and the setters can change them later.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System.Runtime.CompilerServices;
	using Alnolor.MGV6.Comunicacao.Balancas;
	using Alnolor.MGV6.Comuns.Enums;

	public class PedidoMessage
	{
		private int _Balanca;

		private OpcoesComunicacaoEnum _OpcaoComunicacao;

		private BalancaPrix _ObjBalanca;

		/// <summary>
		/// valorOpcaoComunicacao is taken by ref but only read. The enum value is copied into the
		/// field, so the caller must pass an assignable variable, and later changes to that
		/// variable do not reach this object.
		/// </summary>
		public PedidoMessage(int valorBalanca, ref OpcoesComunicacaoEnum valorOpcaoComunicacao, BalancaPrix objBalanca)
		{
			this._Balanca = valorBalanca;
			this._OpcaoComunicacao = valorOpcaoComunicacao;
			this.ObjBalanca = objBalanca;
		}

		public int Balanca
		{
			get
			{
				return this._Balanca;
			}
			set
			{
				this._Balanca = value;
			}
		}

		public OpcoesComunicacaoEnum OpcaoComunicacao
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

		public BalancaPrix ObjBalanca
		{
			get
			{
				return this._ObjBalanca;
			}
			set
			{
				this._ObjBalanca = value;
			}
		}
	}
}
