/*
 * Compresses and restores byte arrays with an LZ77-style scheme. Output has a 4-byte header whose
 * first byte is 0 for compressed data or 1 for input stored as is. After the header come groups of
 * up to 16 items, each led by a little-endian 16-bit control word whose bits, read lowest first,
 * mark a 2-byte back-reference (1) or a literal byte (0). Compress checks the output size before
 * the pointer core runs, and Decompress decodes through scratch copies.
 */
namespace PRIRALIX.MGV.Comunicacao.DesktopService;

internal sealed class LzCompressor
{
	public LzCompressor()
	{
	}

	private unsafe void CopyMemory(byte* source, byte* destination, ulong count)
	{
		byte* from = source;
		byte* to = destination;
		for (ulong index = 0uL; index < count; index++)
		{
			*to = *from;
			to++;
			from++;
		}
	}

	private unsafe ulong CompressCore(byte* input, ulong length, byte* output)
	{
		ulong* hashTable = stackalloc ulong[4096];
		byte* source = input;
		byte* destination = output;
		byte* sourceEnd = input + length;
		byte* destinationLimit = output + length;
		// Past the last 16 bytes no match is tried, so the match reads stay inside the input. In
		// the last 256 bytes, items are taken one per pass so the end check runs before every
		// item.
		byte* lastMatchStart = sourceEnd - 16;
		byte* lastGroupStart = sourceEnd - 256;
		int controlBits = 0;
		int controlCount = 0;
		*destination = 0;
		destination += 4;
		byte* controlWord = destination;
		destination += 2;
		while (true)
		{
			uint itemsLeft = 16u;
			bool literalWritten = false;
			if (destination > destinationLimit)
			{
				CopyMemory(input, output + 4, length);
				*output = 1;
				return length + 4uL;
			}
			if (source > lastGroupStart)
			{
				itemsLeft = 1u;
				if (source > lastMatchStart)
				{
					if (source == sourceEnd)
					{
						break;
					}
					*destination++ = *source++;
					// A literal shifts a 0 in from the top of the control word. After 16 items the
					// first item's bit has reached bit 0, which is the order the decoder reads.
					controlBits >>= 1;
					controlCount++;
					literalWritten = true;
				}
			}
			if (!literalWritten)
			{
				do
				{
					uint key = ((((uint)source[0] << 4) ^ source[1]) << 4) ^ source[2];
					uint hash = (40543u * key >> 4) & 0xFFFu;
					byte* candidate = (byte*)hashTable[hash];
					byte* current = source;
					hashTable[hash] = (ulong)source;
					ulong offset = (ulong)(current - candidate);
					// The distance must fit in 12 bits and be non-zero, and the first three bytes
					// must match; otherwise the byte goes out as a literal.
					if (offset > 4095 || candidate < input || offset == 0 || *candidate++ != *current++ || *candidate++ != *current++ || *candidate++ != *current++)
					{
						*destination++ = *source++;
						controlBits >>= 1;
						controlCount++;
					}
					else
					{
						int extraMatches = 0;
						while (extraMatches < 13 && *candidate++ == *current++)
						{
							extraMatches++;
						}
						// The compare loop leaves current one past the first mismatching byte.
						// After 13 extra matches no mismatch was read, so current is advanced by
						// hand and matchLength becomes 16. Example: if three bytes match and the
						// next differs, current is source + 4 and matchLength is 3.
						if (extraMatches == 13)
						{
							current++;
						}
						ulong matchLength = (ulong)(current - source) - 1;
						*destination++ = (byte)(((offset & 0xF00) >> 4) + (matchLength - 1));
						*destination++ = (byte)offset;
						source += matchLength;
						controlBits = (controlBits >> 1) | 0x8000;
						controlCount++;
					}
				}
				while (--itemsLeft != 0);
			}
			if (controlCount == 16)
			{
				*controlWord = (byte)controlBits;
				controlWord[1] = (byte)(controlBits >> 8);
				controlWord = destination;
				destination += 2;
				controlBits = (controlCount = 0);
			}
		}
		// A partial word still has its bits at the top, so with 3 items a shift of 13 moves the
		// first item's bit to bit 0.
		controlBits >>= 16 - controlCount;
		*controlWord++ = (byte)controlBits;
		*controlWord++ = (byte)(controlBits >> 8);
		if (controlWord == destination)
		{
			destination -= 2;
		}
		return (ulong)(destination - output);
	}

	/// <summary>
	/// Stops early on truncated input, on a distance beyond the output already written, or on a
	/// write past destinationEnd, and returns the bytes produced so far. Copies go byte by byte, so
	/// a distance shorter than the count repeats earlier output.
	/// </summary>
	private unsafe ulong DecompressCore(byte* input, ulong length, byte* output)
	{
		uint bitsLeft = 0u;
		uint control = 0u;
		byte* source = input + 4;
		byte* destination = output;
		byte* sourceEnd = input + length;
		// The caller reserves ten times the input size for the output.
		byte* destinationEnd = output + length * 10;
		if (length < 4)
		{
			return 0uL;
		}
		if (*input == 1)
		{
			CopyMemory(input + 4, output, length - 4);
			return length - 4;
		}
		while (source < sourceEnd)
		{
			if (bitsLeft == 0)
			{
				if (sourceEnd - source < 2)
				{
					break;
				}
				control = *source++;
				control |= (uint)(*source++) << 8;
				bitsLeft = 16u;
			}
			if ((control & 1) != 0)
			{
				if (sourceEnd - source < 2)
				{
					break;
				}
				int offset = (*source & 0xF0) << 4;
				int count = 1 + (*source++ & 0xF);
				offset += *source++ & 0xFF;
				if (offset > destination - output || count > destinationEnd - destination)
				{
					break;
				}
				byte* copyFrom = destination - offset;
				while (count-- != 0)
				{
					*destination++ = *copyFrom++;
				}
			}
			else
			{
				if (destination >= destinationEnd)
				{
					break;
				}
				*destination++ = *source++;
			}
			control >>= 1;
			bitsLeft--;
		}
		return (ulong)(destination - output);
	}

	private unsafe ulong CompressArrays(byte[] input, ulong length, byte[] output)
	{
		ulong result;
		fixed (byte* source = &input[0], destination = &output[0])
		{
			result = CompressCore(source, length, destination);
		}
		return result;
	}

	public ulong Compress(byte[] input, ulong length, byte[] output)
	{
		// Output must hold both 110% of the input and the input plus 32 bytes; for 100 input bytes
		// that is 132. A result of 0 means the buffer was too small.
		if (output.Length >= length * 1.1 && (ulong)output.Length >= length + 32uL)
		{
			return CompressArrays(input, length, output);
		}
		return 0uL;
	}

	private unsafe ulong DecompressArrays(byte[] input, ulong length, byte[] output)
	{
		if (length > (ulong)input.Length)
		{
			throw new System.ArgumentOutOfRangeException(nameof(length));
		}
		// Decoding fills a buffer ten times length, matching DecompressCore's bound. Only the
		// decoded bytes are copied out, so output must hold that many.
		byte[] sourceBuffer = new byte[length];
		byte[] destinationBuffer = new byte[length * 10];
		fixed (byte* source = sourceBuffer, destination = destinationBuffer)
		{
			for (int i = 0; i < (int)length; i++)
			{
				source[i] = input[i];
			}
			ulong decodedLength = DecompressCore(source, length, destination);
			for (int i = 0; i < (int)decodedLength; i++)
			{
				output[i] = destination[i];
			}
			return decodedLength;
		}
	}

	public ulong Decompress(byte[] input, ulong length, byte[] output)
	{
		return DecompressArrays(input, length, output);
	}
}
