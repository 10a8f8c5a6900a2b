/*
 * Carries one int, CaminhoneiroSequencial, which is 0 until set.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroConsultaNotificacaoTO
	{
		private int lyCaminhoneiroSequencial;

		public CaminhoneiroConsultaNotificacaoTO()
		{
		}

		public int CaminhoneiroSequencial
		{
			get => lyCaminhoneiroSequencial;
			set => lyCaminhoneiroSequencial = value;
		}
	}
}
