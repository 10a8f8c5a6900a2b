/*
 * Holds one news entry on top of AbstractTO, with a title, a type, an RSS address, a filter, text,
 * display settings and a location. Each property only reads or writes its own field. The int
 * counters start at 0 and IdArquivo starts null. Two members differ only in letter case and type,
 * so a maintainer must keep them apart.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
	public class NoticiaMITTO : AbstractTO
	{
		private string titulo;
		private int tipoNoticia;
		private string enderecoRSS;
		private string filtro;
		private string texto;
		private int intervaloAtualizacaoRSS;
		private int acentuacao;
		private int velocidade;
		private int? idArquivo;
		private string intervaloAtualizacao;
		private string intervaloAtualizacaoRss;
		private string uf;
		private string cidade;

		public NoticiaMITTO()
		{
		}

		public string Titulo
		{
			get
			{
				return this.titulo;
			}
			set
			{
				this.titulo = value;
			}
		}

		public int TipoNoticia
		{
			get
			{
				return this.tipoNoticia;
			}
			set
			{
				this.tipoNoticia = value;
			}
		}

		public string EnderecoRSS
		{
			get
			{
				return this.enderecoRSS;
			}
			set
			{
				this.enderecoRSS = value;
			}
		}

		public string Filtro
		{
			get
			{
				return this.filtro;
			}
			set
			{
				this.filtro = value;
			}
		}

		public string Texto
		{
			get
			{
				return this.texto;
			}
			set
			{
				this.texto = value;
			}
		}

		/// <summary>
		/// The int IntervaloAtualizacaoRSS is backed by intervaloAtualizacaoRSS. C# is
		/// case-sensitive, so it is a separate member from the string IntervaloAtualizacaoRss
		/// below.
		/// </summary>
		public int IntervaloAtualizacaoRSS
		{
			get
			{
				return this.intervaloAtualizacaoRSS;
			}
			set
			{
				this.intervaloAtualizacaoRSS = value;
			}
		}

		public int Acentuacao
		{
			get
			{
				return this.acentuacao;
			}
			set
			{
				this.acentuacao = value;
			}
		}

		public int Velocidade
		{
			get
			{
				return this.velocidade;
			}
			set
			{
				this.velocidade = value;
			}
		}

		public int? IdArquivo
		{
			get
			{
				return this.idArquivo;
			}
			set
			{
				this.idArquivo = value;
			}
		}

		/// <summary>
		/// Stored as a string, unlike the int IntervaloAtualizacaoRSS.
		/// </summary>
		public string IntervaloAtualizacao
		{
			get
			{
				return this.intervaloAtualizacao;
			}
			set
			{
				this.intervaloAtualizacao = value;
			}
		}

		/// <summary>
		/// The string IntervaloAtualizacaoRss is backed by intervaloAtualizacaoRss. Setting one of
		/// the two interval members never changes the other.
		/// </summary>
		public string IntervaloAtualizacaoRss
		{
			get
			{
				return this.intervaloAtualizacaoRss;
			}
			set
			{
				this.intervaloAtualizacaoRss = value;
			}
		}

		public string UF
		{
			get
			{
				return this.uf;
			}
			set
			{
				this.uf = value;
			}
		}

		public string Cidade
		{
			get
			{
				return this.cidade;
			}
			set
			{
				this.cidade = value;
			}
		}
	}
}
