/*
 * Walks the call stack once, on first use of the class, to find the calling frame. It sets flags
 * by whether that method's declaring type is RuntimeMethodHandle, missing or another type, and
 * adds a value chosen for that case to the shared key.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

static partial class CallerCheck
{

	static short state;
	static int index;
	static CallerFlags flags;
	static StreamBuffer buffer;
	static int length;
	static byte[] data;
	static int key;
	static ConcurrentDictionary<int, string> cache;
	static byte[] table;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static CallerCheck()
	{
		int value, depth;
		int seed = 791153101;
		int offset = -1991407234 - seed;
		cache = new ConcurrentDictionary<int, string>();
		depth = 2;
		StackFrame frame;
		// Two frames are skipped first; if frame zero of that trace is null, a full trace is taken
		// and frame one is used instead.
		var st = new StackTrace(depth, false);
		depth -= 2;
		frame = st.GetFrame(depth);
		var i = depth;
		if (frame == null)
		{
			st = new StackTrace();
			i = 1;
			frame = st.GetFrame(i);
		}
		value = -(seed + 1624196386 - offset) ^ (-((seed ^ -1140315228) + offset) - 2);
		Type type;
		// A null frame leaves method and type null, so control falls into the type == null branch.
		MethodBase method = frame == null ? null : frame.GetMethod();
		if (frame != null)
		{
			value ^= 1 - (1989380479 - seed - offset);
		}
		type = method == null ? null : method.DeclaringType;
		if (type == typeof(RuntimeMethodHandle))
		{
			flags |= CallerFlags.RuntimeHandle;
			value ^= seed + 1991408041 + offset + depth;
		}
		else if (type == null)
		{
			// With no declaring type, eg checks the trace at the frame index in use to pick
			// Trusted or Unknown.
			if (eg(st, i))
			{
				value ^= -((seed ^ 1963796487) - offset) - 3 - depth;
				flags |= CallerFlags.Trusted;
			}
			else
			{
				flags |= CallerFlags.Unknown;
				value ^= -((-721282362 - seed) ^ offset) - 2;
			}
		}
		else
		{
			flags = CallerFlags.Trusted | flags;
			value ^= -(seed + 721229820 - offset) - 4 - depth;
		}
		// The value is added to key's current value rather than replacing it.
		key += value;
	}

	/// <summary>
	/// Pairs a source stream with a four-byte scratch array.
	/// </summary>
	sealed class StreamBuffer
	{
		Stream stream;

		byte[] bytes;

		public StreamBuffer(Stream source)
		{
			stream = source;
			bytes = new byte[4];
		}
	}
}
