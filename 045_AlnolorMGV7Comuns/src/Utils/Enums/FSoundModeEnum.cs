/*
 * Sound mode bit values, declared on uint so the 2^31 entry fits.
 */
namespace Alnolor.MGV7.Comuns.Utils.Enums
{
	public enum FSoundModeEnum : uint
	{
		LoopOff = 1,
		LoopNormal = 2,
		OitoBits = 8,
		DesesseisBits = 16,
		Mono = 32,
		Stereo =64,
		Unsigned=128,
		Signed =256,
		Streamable=16384,
		CarregaNaMemoria = 32768,
		ForcaMono=262144,
		HabilitaEfeitos=1048576,
		MultiCanal = 67108864,
		InternetStream = 2147483648,
		/// <summary>
		/// 304 is Signed (256) + Mono (32) + DesesseisBits (16).
		/// </summary>
		Normal = 304
	}
}
