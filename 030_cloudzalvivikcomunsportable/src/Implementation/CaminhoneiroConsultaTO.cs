/*
 * Holds an email and a phone string; both start null and are stored without format checks.
 */
using cloud.zalvivik.comuns.portable.Enums;
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroConsultaTO
	{
		private string lsEmail;

		private string lsTelefone;

		public CaminhoneiroConsultaTO()
		{
		}

		public string Email
		{
			get => lsEmail;
			set => lsEmail = value;
		}

		public string Telefone
		{
			get => lsTelefone;
			set => lsTelefone = value;
		}
	}
}
