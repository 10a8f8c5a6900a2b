/*
 * Looks up text by integer ID and decodes it from a manifest resource stream of the executing
 * assembly, keeping decoded strings in a dictionary. The public GetString takes the lock and
 * serves cached entries; everything else goes to the private overload. On its first call, or after
 * the reader has been released, that overload opens the resource, reads the header, derives a
 * session key and takes the assembly's public key token. For each entry it then positions the
 * stream, reads a header word, reverses up to two XOR layers, optionally expands the data with
 * Decompress and builds the string. The reader, keys and state are static and shared by every
 * call, so reads depend on the stream position set just before them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

/// <summary>
/// Classe de deciframento de strings por chave dinâmica
/// </summary>
static internal partial class EmbeddedTextResources
{
	static private LoaderOptions options;
	static private byte[] decipherKey;
	static private ResourceStreamReader reader;
	static private int state;
	static private byte[] notCache;
	static private int sessionKey;
	/// <summary>
	/// Holds decoded strings by ID; it is the lock object for every lookup, so only one decode
	/// touches the shared reader at a time.
	/// </summary>
	static private Dictionary<int, string> cache;
	static private short notCacheVal;
	static private int keyA;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static EmbeddedTextResources()
	{
		// The static constructor sizes the cache from these constants and sets the Initialized
		// flag; GetString later tests that flag when it chooses state.
		int k1 = 1125373682;
		int k2 = k1 ^ 75774343;
		cache = new Dictionary<int, string>(75766132 + k1 - k2);
		options |= LoaderOptions.Initialized;
		keyA += ~-~-(-~~-~(1668746736 - k1 + k2));
	}

	/// <summary>
	/// Retorna string decifrada da posição ID informada
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static internal string GetString(int ID)
	{
		// The lock is needed because decoding moves reader.GetStream().Position and mutates static
		// key fields; calls running in parallel would interleave seeks and reads.
		lock (cache)
		{
			string value;

			if (cache.TryGetValue(ID, out value))
				return value;

			// newSession is true here, so the decoded result may be stored in the cache.
			return GetString(ID, true);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static private string GetString(int ID, bool newSession)
	{
		int select = -1737945038;
		int A = 1236428217 ^ select;
		string result = null;
		bool redirected = false;

		for (;;)
		{
			// After a redirect, ID holds the target entry; if that target was decoded earlier, the
			// cached copy is returned without reading again.
			if (redirected && cache.TryGetValue(ID, out result))
				return result;

			int key;
			// A null reader means the session is not set up yet, or it was torn down after the
			// cache filled; later calls reuse sessionKey.
			if (reader == null)
			{
				Assembly executing = Assembly.GetExecutingAssembly();
				Assembly calling = Assembly.GetCallingAssembly();
				state |= 1781331771 - select ^ A;

				// The resource name is built from integers that each carry two characters, taken
				// from the high and low 16 bits in the order each Append pair shows.
				StringBuilder builder = new StringBuilder();
				int chars = (-699549108 ^ select) + A;
				builder.Append((char)(chars >> 16)).Append((char)chars);
				chars = -1974557240 - select - A;
				builder.Append((char)(chars >> 16)).Append((char)chars);
				chars = (-699418044 ^ select) + A;
				builder.Append((char)chars).Append((char)(chars >> 16));
				chars = select + 1500923229 ^ A;
				builder.Append((char)(chars >> 16)).Append((char)chars);
				chars = -1974557246 - select - A;
				builder.Append((char)(chars >> 16)).Append((char)chars);
				chars = -1245799858 + select + A;
				builder.Append((char)(chars >> 16)).Append((char)chars);
				chars = 1773225407 ^ select ^ A;
				builder.Append((char)(chars >> 16)).Append((char)chars);

				Stream stream = executing.GetManifestResourceStream(builder.ToString());
				reader = new ResourceStreamReader(stream);

				// The first header field is a masked 16-bit size. Zero means entries carry their
				// own packet, and the next field gives notCacheVal; nonzero means one shared
				// packet of that many bytes is read now and used for every entry.
				short pktSz = (short)(reader.ReadInt16() ^ (short)(-~~-(-~-~~-~(963809659 + select - A))));
				if (pktSz == 0)
				{
					notCacheVal = (short)(reader.ReadInt16() ^ (short)(-~-~~-~-~-~(-963820120 - select + A)));
				}
				else
				{
					notCache = reader.ReadBytes((int)pktSz);
				}

				// The calling assembly is replaced by the executing one, so the name and token
				// below always come from this assembly.
				calling = executing;
				AssemblyName assemblyName = centralUpdate(calling);
				decipherKey = GetTokenPublic(assemblyName);

				// keyA is used once and zeroed, so it counts only toward the first session key.
				key = keyA;
				keyA = 0;
				long assemblyKey = ChecksumVerifier.GetAssemblyKey();
				key ^= (int)assemblyKey;
				key ^= select + -1307809816 - A;

				int acc = key * (-963793068 - select + A) % ((select ^ 1273746250) - A);
				int sum = 0;
				// The key is mixed with every value the ThreadContext sequence yields; the finally
				// block calls Notify even if the enumeration throws.
				SequenceEnumerator<int> enumerator = ((ISequence<int>)new ThreadState.ThreadContext(-963798363 - select + A) { marker = acc }).GetEnumerator();
				try
				{
					while (((IScaleSession)enumerator).IsOpen())
					{
						int value = enumerator.Current();
						acc ^= sum - value << 2;
						sum += acc >> 3;
					}
				}
				finally
				{
					if (enumerator != null)
						enumerator.Notify();
				}

				int mixed = acc - (194840411 + select ^ A) ^ 562275830 - select - A;
				key ^= (select ^ -1236900971) + A + -~-~-~~-~-~(1782875275 - select - A);
				key ^= -~~-(-~-~~(120603550 + select + A));
				key = mixed + key;
				sessionKey = key;

				state = state & 2051310895 - select - A ^ -1782868793 + select + A;
				if (((int)options & -~~-~-~-~((select ^ 1236428106) - A)) == 0)
					state = 1782902371 - select ^ A;
			}
			else
			{
				key = sessionKey;
			}

			// One state value short-circuits every lookup to a fixed three-character string
			// without reading the resource.
			if (state == 963842323 + select - A)
			{
				char[] t = new char[3];
				t[0] = (char)(1782875653 - select ^ A);
				t[1] = '0';
				t[2] = (char)(select + 963798449 - A);
				result = new string(t);
				return result;
			}

			// The entry offset comes from ID XORed with key and constants; it is an absolute
			// stream position.
			int position = ID ^ (select ^ 1301059743 ^ A) ^ key;
			position ^= select + -33992956 + A;

			reader.GetStream().Position = (long)position;
			byte[] packet;
			if (notCache != null)
				packet = notCache;
			else
			{
				short pktSz;

				// A notCacheVal of -1 means each entry has its own 16-bit length, unmasked with
				// the entry position; otherwise notCacheVal is the length for every entry.
				if (notCacheVal == -1)
					pktSz = (short)(reader.ReadInt16() ^ 1782896562 - select - A ^ position);
				else
					pktSz = notCacheVal;

				if (pktSz == 0)
					packet = null;
				else
				{
					packet = reader.ReadBytes((int)pktSz);
					// Each packet byte is XORed with one byte of sessionKey chosen by k mod 4: k=0
					// uses bits 0-7, k=1 bits 8-15, k=5 bits 8-15 again.
					for (int k = 0; k != packet.Length; k++)
						packet[k] ^= (byte)(sessionKey >> ((3 & k) << 3));
				}
			}

			// The entry header is unmasked here. One value marks a redirect; any other value
			// carries flags in some bits and the payload length in the rest.
			int num = reader.ReadInt32() ^ position ^ -~~-~-~-~(930500541 ^ select ^ A) ^ key;
			if (num == 1782875579 - select - A)
			{
				byte[] redirect = reader.ReadBytes(4);
				ID = select + 385306684 + A ^ key;
				// The four redirect bytes are assembled in the order 2, 0, 3, 1 (bit offsets 0,
				// 16, 8, 24) and combined with the negated masked key to give the next ID.
				ID = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -ID;
				redirected = true;
				continue;
			}

			bool isStr = (num & (709133757 - select ^ A)) != 0;
			bool needsUncompress = (num & -1246004669 + select + A) != 0;
			bool hasAssinatura = (num & (select ^ -911055431) - A) != 0;
			// After the three flags are read, masking num leaves only the payload byte count.
			num &= 1988991654 - select ^ A;

			byte[] decryptedKey = reader.ReadBytes(num);
			// The packet supplies bytes 0, 1 and 2 to seed this layer, so it must hold at least
			// three bytes.
			byte unk2 = packet[1];
			int res = decryptedKey.Length;
			byte magicNumber4 = (byte)(11 + res ^ 7 + unk2);
			uint A0 = (packet[0] | (uint)packet[2] << 8) + ((uint)magicNumber4 << 3);
			ushort B = 0;
			// A 32-bit linear congruential step runs on every even X; its high 16 bits give two
			// mask bytes, the low byte for even X and the high byte for the next odd X. Each
			// output also depends on the previous ciphertext byte, because magicNumber4 takes c.
			for (int X = 0; X < res; X++)
			{
				if ((1 & X) == 0)
				{
					A0 = A0 * (uint)((-1236345280 ^ select) + A) + (uint)(1785406592 - select - A);
					B = (ushort)(A0 >> 16);
				}
				byte unkTemp2 = (byte)B;
				B >>= 8;
				byte c = decryptedKey[X];
				decryptedKey[X] = (byte)(c ^ unk2 ^ magicNumber4 + 3 ^ unkTemp2);
				magicNumber4 = c;
			}

			byte[] decod = decryptedKey;
			// The second layer applies when the presence of decipherKey differs from the state
			// test. Token byte i mod 8 is rotated left by 3 bits, e.g. 0x81 becomes 0x0C.
			if ((decipherKey != null) != (state != (select ^ 1235938623 ^ A)))
			{
				for (int i = 0; i < num; i++)
				{
					byte tmp = decipherKey[7 & i];
					tmp = (byte)((tmp << 3) | (tmp >> 5));
					decod[i] ^= tmp;
				}
			}

			int decompSZ = state - 12;
			byte[] plain;
			if (!needsUncompress)
			{
				res = num;
				plain = decod;
			}
			else
			{
				// A compressed payload starts with its expanded size in shuffled byte order (bytes
				// 2, 0, 3, 1 at bit offsets 0, 16, 8, 24); Decompress reads from offset 4.
				res = decod[2] | decod[0] << 16 | decod[3] << 8 | decod[1] << 24;
				plain = new byte[res];
				Decompress(decod, 4, plain);
			}

			// When the string flag and state test both match, each byte becomes one char;
			// otherwise the bytes are decoded as UTF-16LE.
			if (isStr && decompSZ == select + -1781267779 + A)
			{
				char[] mform = new char[res];
				for (int i = 0; i < res; i++)
					mform[i] = (char)plain[i];
				result = new string(mform);
			}
			else
			{
				result = Encoding.Unicode.GetString(plain, 0, plain.Length);
			}

			// A further test on state replaces the result with a number formatted through a
			// one-character format string.
			decompSZ += (1782875686 - select ^ A) + (3 & decompSZ) << 5;
			if (decompSZ != (-1235995843 ^ select) + A)
			{
				int number = num + ID ^ (1782468645 - select ^ A) ^ decompSZ & select + 963799654 - A;
				StringBuilder builder = new StringBuilder();
				int format = 1782875653 - select ^ A;
				builder.Append((char)(byte)format);
				result = number.ToString(builder.ToString());
			}

			// Only unflagged results from a new session are interned and cached. When the cache
			// reaches a set count, the reader and keys are released, so the next uncached ID
			// rebuilds the session.
			if (!hasAssinatura & newSession)
			{
				result = string.Intern(result);
				cache[ID] = result;
				if (cache.Count == select + 963798602 - A)
				{
					reader.Close();
					reader = null;
					notCache = null;
					decipherKey = null;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Falls back to parsing FullName when GetName throws.
	/// </summary>
	static private AssemblyName centralUpdate(Assembly esp1)
	{
		try
		{
			return esp1.GetName();
		}
		catch
		{
			return new AssemblyName(esp1.FullName);
		}
	}

	static private byte[] GetTokenPublic(AssemblyName assemblyUP)
	{
		byte[] tokenpub = assemblyUP.GetPublicKeyToken();
		// An empty token becomes null, so the later decipherKey != null test treats an unsigned
		// assembly like a missing token.
		if (tokenpub != null && tokenpub.Length == 0) tokenpub = null;
		return tokenpub;
	}

	/// <summary>
	/// Expands LZ-style data. One control byte covers eight items; a set bit marks a 2-byte
	/// back-reference, with the length (top 6 bits + 3) and a 10-bit distance. For example, 0x0C
	/// 0x05 copies 6 bytes from 5 back. Copying goes byte by byte, so overlapping runs repeat. A
	/// distance beyond the bytes written stops early.
	/// </summary>
	static private void Decompress(byte[] source, int pos, byte[] dest)
	{
		int runLength;
		int sourceDecomp;
		int destRemaining = 0;
		int mask = 128;
		int cmdByte = 0;
		int destSize = dest.Length;

		while (destRemaining < destSize)
		{
			// mask starts at 128, so the first shift reaches 256 and a control byte is read before
			// any item.
			mask = (mask << 1);
			if (mask == 256)
			{
				mask = 1;
				cmdByte = source[pos++];
			}

			if ((cmdByte & mask) != 0)
			{
				runLength = (source[pos] >> 2) + 3;
				sourceDecomp = ((source[pos] << 8) | source[pos + 1]) & 0x3ff;
				pos += 2;

				sourceDecomp = destRemaining - sourceDecomp;
				if (sourceDecomp < 0)
				{
					return;
				}

				for (; ((runLength -= 1) >= 0) && (destRemaining < destSize); )
				{
					dest[destRemaining++] = dest[sourceDecomp++];
				}
			}
			else
			{
				// uncompressed data
				dest[destRemaining++] = source[pos++];
			}
		}
	}

	[Flags]
	private enum LoaderOptions
	{
		None = 0,
		Initialized = 16
	}

	private sealed partial class ResourceStreamReader
	{
		private Stream stream;
		private byte[] buffer;

		public ResourceStreamReader(Stream stream)
		{
			this.stream = stream;
			buffer = new byte[4];
		}
	}
}
