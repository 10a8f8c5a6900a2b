/*
 * Carries one sound record: its type, slot count, raw byte content, a note and a timestamp.
 * DescricaoTO reports the inherited Codigo.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
	
	public class SomTO : AbstractTO
	{
		private string FObservacao = string.Empty;
		public string Observacao
		{
			get
			{
				return this.FObservacao;
			}
			set
			{
				this.FObservacao = value;
			}
		}

		private Enums.TipoSomEnum FTipo;
		public Enums.TipoSomEnum Tipo
		{
			get
			{
				return this.FTipo;
			}
			set
			{
				this.FTipo = value;
			}
		}

		private int FSlots;
		public int Slots
		{
			get
			{
				return this.FSlots;
			}
			set
			{
				this.FSlots = value;
			}
		}

		/// <summary>
		/// Starts as a one-byte array rather than null, so a new instance has Dados until a caller
		/// replaces it.
		/// </summary>
		private byte[] FDados = new byte[1];
		public byte[] Dados
		{
			get
			{
				return this.FDados;
			}
			set
			{
				this.FDados = value;
			}
		}

		private DateTime FData = DateTime.Now;
		public System.DateTime Data
		{
			get
			{
				return this.FData;
			}
			set
			{
				this.FData = value;
			}
		}

		public override string DescricaoTO
		{
			get
			{
				return Codigo;
			}
		}
	}
}
