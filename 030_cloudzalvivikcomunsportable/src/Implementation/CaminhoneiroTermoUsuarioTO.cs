/*
 * Carries a terms URL string and its int id; the URL is stored without validation.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroTermoUsuarioTO
	{
		private string lsUrl;

		private int lyIdTermo;

		public CaminhoneiroTermoUsuarioTO()
		{
		}

		public string Url
		{
			get => lsUrl;
			set => lsUrl = value;
		}

		public int IdTermo
		{
			get => lyIdTermo;
			set => lyIdTermo = value;
		}
	}
}
