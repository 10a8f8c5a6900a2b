/*
 * Holds an email and a Cpf string, and the properties store both exactly as given, without format
 * checks.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroValidacaoEmailTO
	{
		private string lsEmail;

		private string lsCpf;

		public CaminhoneiroValidacaoEmailTO()
		{
		}

		public string Email
		{
			get
			{
				return lsEmail;
			}
			set
			{
				lsEmail = value;
			}
		}

		public string Cpf
		{
			get
			{
				return lsCpf;
			}
			set
			{
				lsCpf = value;
			}
		}
	}
}
