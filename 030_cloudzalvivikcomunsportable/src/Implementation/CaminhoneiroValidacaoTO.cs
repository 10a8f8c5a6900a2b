/*
 * Login and Password strings held as given, with no hashing, trimming or checks; both start null.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroValidacaoTO
	{
		private string lsLogin;

		private string lsPassword;

		public CaminhoneiroValidacaoTO()
		{
		}

		public string Login
		{
			get => lsLogin;
			set => lsLogin = value;
		}

		public string Password
		{
			get => lsPassword;
			set => lsPassword = value;
		}
	}
}
