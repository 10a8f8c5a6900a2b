/*
 * Holds one int, CaminhoneiroSequencial, which is 0 until set; it has no other state or behavior.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroExclusaoTO
	{
		private int lyCaminhoneiroSequencial;

		public CaminhoneiroExclusaoTO()
		{ 
		}

		public int CaminhoneiroSequencial
		{
			get => lyCaminhoneiroSequencial;
			set => lyCaminhoneiroSequencial = value;
		}
	}
}
