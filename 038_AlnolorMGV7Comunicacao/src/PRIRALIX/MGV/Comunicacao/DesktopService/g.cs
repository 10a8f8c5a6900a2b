/*
 * Declares static state of the partial class g and sets it up in the static constructor. The
 * constructor creates a concurrent dictionary from int to string, ORs 16 into ahp, and adds a
 * value derived from two constants to ahx. The nested class h keeps a stream and a 4-byte buffer.
 */
using SCC = System.Collections.Concurrent;
using SIO = System.IO;
using SRCS = System.Runtime.CompilerServices;

namespace PRIRALIX.MGV.Comunicacao.DesktopService;

internal static partial class g
{
	private static i ahp;

	private static int ahq;

	private static int ahr;

	private static byte[] ahs;

	private static byte[] aht;

	private static short ahu;

	private static h ahv;

	private static SCC.ConcurrentDictionary<int, string> ahw;

	private static int ahx;

	[SRCS.MethodImpl(SRCS.MethodImplOptions.NoInlining)]
	static g()
	{
		int offset;
		int seed = 567439070;
		offset = -1486247181 - seed;
		ahw = new SCC.ConcurrentDictionary<int, string>();
		ahp |= (i)16;
		ahx += ~-~-(-~~-~-~(1695296699 ^ seed ^ offset));
	}

	private class h
	{
		private SIO.Stream _stream;

		private byte[] _buffer;

		public h(SIO.Stream stream)
		{
			_stream = stream;
			_buffer = new byte[4];
		}
	}
}
