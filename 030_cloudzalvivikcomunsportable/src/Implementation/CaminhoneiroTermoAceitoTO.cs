/*
 * Pairs a user sequence number with a policy code; both are int and 0 until set, exposed through
 * plain get/set properties.
 */
using cloud.zalvivik.comuns.portable.Enums;
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroTermoAceitoTO
	{
		private int lyUserSequencial;

		private int lyCodPolitica;


		public CaminhoneiroTermoAceitoTO()
		{
		}

		public int UserSequencial
		{
			get => lyUserSequencial;
			set => lyUserSequencial = value;
		}


		public int CodPolitica
		{
			get => lyCodPolitica;
			set => lyCodPolitica = value;
		}
	}
}
