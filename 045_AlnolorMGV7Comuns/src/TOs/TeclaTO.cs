/*
 * Represents one key of a keyboard layout: its image, keyboard code and layer, position index,
 * linked item code, reserved flag and label. Three constructors let a caller seed only the label,
 * only the index, or nothing, and every other field keeps its type default (null, zero or false).
 */
namespace Alnolor.MGV7.Comuns.TOs
{
	public class TeclaTO : AbstractTO
	{
		private byte[] FImagem;

		private int FCodTeclado;

		private int FLayerTeclado;

		private int FIndice;

		private int _CodItem;

		private bool FReservada;

		private string FDescricao;

		public byte[] Imagem
		{
			get
			{
				return this.FImagem;
			}
			set
			{
				this.FImagem = value;
			}
		}

		public int CodTeclado
		{
			get
			{
				return this.FCodTeclado;
			}
			set
			{
				this.FCodTeclado = value;
			}
		}

		public int LayerTeclado
		{
			get
			{
				return this.FLayerTeclado;
			}
			set
			{
				this.FLayerTeclado = value;
			}
		}

		public int Indice
		{
			get
			{
				return this.FIndice;
			}
			set
			{
				this.FIndice = value;
			}
		}

		public int CodItem
		{
			get
			{
				return _CodItem;
			}
			set
			{
				_CodItem = value;
			}
		}

		public bool Reservada
		{
			get
			{
				return this.FReservada;
			}
			set
			{
				this.FReservada = value;
			}
		}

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

		/// <summary>
		/// Always empty, unlike Descricao, which holds the key's own label.
		/// </summary>
		public override string DescricaoTO
		{
			get
			{
				return string.Empty;
			}
		}

		public TeclaTO(string descricao)
		{
			FDescricao = descricao;
		}

		public TeclaTO(int indice)
		{
			FIndice = indice;
		}

		public TeclaTO()
		{
		}
	}
}
