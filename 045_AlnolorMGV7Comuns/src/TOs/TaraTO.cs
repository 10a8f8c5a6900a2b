/*
 * Describes a tare: its weight, description, maximum, type and associated items, shaped for both
 * data-contract and binary serialization. Only Tara, Descricao, TipoDeTaraInt and TaraMaxima are
 * data members. DescricaoCombo builds a display label from the inherited Codigo.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
	[DataContract, Serializable]
	public class TaraTO : AbstractTO
	{
		private decimal FTara = 0.1M;
		/// <summary>
		/// IsRequired makes data-contract deserialization fail when Tara is absent, so the 0.1
		/// default applies only to objects built in code.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Tara
		{
			get
			{
				return FTara;
			}
			set
			{
				FTara = value;
			}
		}

		private string FDescricao = string.Empty;
		[DataMember(IsRequired = true)]
		public string Descricao
		{
			get
			{
				return FDescricao;
			}
			set
			{
				FDescricao = value;
			}
		}

		[NonSerialized]
		private DateTime FData = DateTime.Now;
		[IgnoreDataMember]
		public DateTime Data
		{
			get
			{
				return FData;
			}
			set
			{
				FData = value;
			}
		}

		[IgnoreDataMember]
		public override string DescricaoTO
		{
			get
			{
				return Codigo;
			}
		}

		/// <summary>
		/// Kept out of binary serialization. Over the data contract the type travels as the int in
		/// TipoDeTaraInt, whose setter casts any int without checking that it is a defined member.
		/// </summary>
		[NonSerialized]
		private TipoDeTaraEnum _tipoDeTara;
		[DataMember]
		public int TipoDeTaraInt
		{
			get { return (int)_tipoDeTara; }
			set { _tipoDeTara = (TipoDeTaraEnum)value; }
		}

		[IgnoreDataMember]
		public TipoDeTaraEnum TipoDeTara
		{
			get { return _tipoDeTara; }
			set { _tipoDeTara = value; }
		}

		[NonSerialized]
		private string _TipoDeTaraDescricao;
		[IgnoreDataMember]
		public string TipoDeTaraDescricao
		{
			get { return _TipoDeTaraDescricao; }
			set { _TipoDeTaraDescricao = value; }
		}

		[DataMember]
		public decimal TaraMaxima { get; set; }

		[NonSerialized]
		private List<TaraItemTO> FListaDeItensAssociados = null;
		[IgnoreDataMember]
		public List<TaraItemTO> ListaDeItensAssociados
		{
			get
			{
				// The null check lets the getter hand back a usable empty list whenever the field
				// is unset.
				if (FListaDeItensAssociados == null)
				{
					FListaDeItensAssociados = new List<TaraItemTO>();
				}
				return FListaDeItensAssociados;
			}
			set { FListaDeItensAssociados = value; }
		}

		[IgnoreDataMember]
		public string DescricaoCombo
		{
			get
			{
				try
				{
					if (string.IsNullOrEmpty(Codigo) && !string.IsNullOrEmpty(Descricao))
					{
						return Descricao;
					}

					// For example, Codigo "7" with Descricao "Pote" gives "07 - Pote", while a
					// non-numeric Codigo throws in Convert.ToInt32 and the catch returns Codigo
					// alone.
					return string.Format("{0:00}", Convert.ToInt32(Codigo)) + " - " + Descricao;
				}
				catch
				{
					return Codigo;
				}
			}
		}
	}
}
