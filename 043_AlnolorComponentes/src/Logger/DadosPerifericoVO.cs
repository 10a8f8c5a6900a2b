/*
 * Holds an integer Codigo and a Descricao text. Descricao starts as an empty string rather than
 * null, so reading it before assignment gives no null.
 */
namespace Alnolor.Componentes.Logger
{
	public class DadosPerifericoVO
	{
		private int codigo;

		private string descricao = string.Empty;

		public DadosPerifericoVO()
		{
		}

		public int Codigo
		{
			get
			{
				return codigo;
			}
			set
			{
				codigo = value;
			}
		}

		public string Descricao
		{
			get
			{
				return descricao;
			}
			set
			{
				descricao = value;
			}
		}
	}
}
