/*
 * Holds a single Parametros string, null until set; its content is not parsed here.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroParametrosTO
	{
		private string lsParametros;

		public CaminhoneiroParametrosTO()
		{

		}

		public string Parametros
		{
			get => lsParametros;
			set => lsParametros = value;
		}
	}
}
