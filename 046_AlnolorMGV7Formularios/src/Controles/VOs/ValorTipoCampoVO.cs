/*
 * One option of a field: stored value, translation tag and display text.
 */
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Controles.VOs
{
	public class ValorTipoCampoVO
	{
		private string FDescricao;
		private int FTag;
		private string FValorReal;

		public string Descricao
		{
			get { return FDescricao; }
			set { FDescricao = value; }
		}

		public int Tag
		{
			get { return FTag; }
			set { FTag = value; }
		}

		public string ValorReal
		{
			get { return FValorReal; }
			set { FValorReal = value; }
		}

		public override string ToString()
		{
			// When no description was given, the translated text of Tag is fetched once and cached
			// in FDescricao.
			if (FDescricao == default(string))
			{
				FDescricao = string.Empty;
				FDescricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(Tag);
			}

			return FDescricao;
		}
	}
}
