/*
 * Computes a 64-bit key, caches it in a z instance and returns it only to callers in this
 * assembly. The key mixes the assembly's public key token and name with the metadata token of s
 * and a value from x.ajk, using a shift-add-xor hash and a final XOR with a constant. The caller
 * checks walk the stack, so the guard methods are NoInlining to keep frame positions fixed.
 */
using System;
using System.Collections.Generic;
using SDG = System.Diagnostics;
using SR = System.Reflection;
using SRCS = System.Runtime.CompilerServices;
using ST = System.Text;

namespace PRIRALIX.MGV.Comunicacao.DesktopService;

internal static partial class s
{
	private sealed class TokenMarker
	{
		public TokenMarker()
		{
		}
	}

	private sealed partial class u
	{
		public u()
		{
		}
	}

	private static z _keyCache = new z();

	[SRCS.MethodImpl(SRCS.MethodImplOptions.NoInlining)]
	internal static long ajc()
	{
		// Any other calling assembly, or a stack caller outside this assembly, gets 0.
		if (SR.Assembly.GetCallingAssembly() != typeof(s).Assembly || !IsTrustedCaller())
		{
			return 0L;
		}
		long key;
		lock (_keyCache)
		{
			key = _keyCache.ajo();
			// The hash runs only while the cached value is 0, which the z constructor stores.
			if (key == 0L)
			{
				SR.Assembly executingAssembly = SR.Assembly.GetExecutingAssembly();
				List<byte> list = new List<byte>();
				SR.AssemblyName assemblyName;
				try
				{
					assemblyName = executingAssembly.GetName();
				}
				catch
				{
					assemblyName = new SR.AssemblyName(executingAssembly.FullName);
				}
				byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
				if (publicKeyToken != null && publicKeyToken.Length == 0)
				{
					publicKeyToken = null;
				}
				if (publicKeyToken != null)
				{
					list.AddRange(publicKeyToken);
				}
				list.AddRange(ST.Encoding.Unicode.GetBytes(assemblyName.Name));
				int typeToken = GetMetadataToken(typeof(s));
				int salt = x.ajk();
				// Token and salt bytes are interleaved in a fixed order, and changing that order
				// changes the key.
				list.Add((byte)(typeToken >> 8));
				list.Add((byte)(salt >> 16));
				list.Add((byte)(typeToken >> 16));
				list.Add((byte)salt);
				list.Add((byte)typeToken);
				list.Add((byte)(salt >> 24));
				list.Add((byte)(typeToken >> 24));
				list.Add((byte)(salt >> 8));
				int count = list.Count;

				ulong hash = 0uL;
				for (int i = 0; i != count; i++)
				{
					// Each byte is added and then mixed by shift-add and shift-xor, and its list
					// entry is zeroed once used.
					hash += list[i];
					hash += hash << 20;
					hash ^= hash >> 12;
					list[i] = 0;
				}
				hash += hash << 6;
				hash ^= hash >> 22;
				hash += hash << 30;
				key = (long)hash;
				key ^= -642163670484962456L;
				_keyCache.ajo(key);
			}
		}
		return key;
	}

	[SRCS.MethodImpl(SRCS.MethodImplOptions.NoInlining)]
	private static bool IsTrustedCaller()
	{
		if (!IsCalledFromThisAssembly())
		{
			return false;
		}
		return true;
	}

	[SRCS.MethodImpl(SRCS.MethodImplOptions.NoInlining)]
	private static bool IsCalledFromThisAssembly()
	{
		SDG.StackTrace stackTrace = new SDG.StackTrace();
		// Frame 0 is this method, frame 1 is IsTrustedCaller, frame 2 is ajc and frame 3 is ajc's
		// caller. A frame 3 with no type, or one from RuntimeMethodHandle, is rejected.
		SDG.StackFrame frame = stackTrace.GetFrame(3);
		SR.MethodBase method = frame == null ? null : frame.GetMethod();
		Type type = method == null ? null : method.DeclaringType;
		if (type == typeof(RuntimeMethodHandle))
		{
			return false;
		}
		if (type == null)
		{
			return false;
		}
		if (type.Assembly != typeof(s).Assembly)
		{
			return false;
		}
		return true;
	}

	private static int GetMetadataToken(Type type)
	{
		return type.MetadataToken;
	}

	private sealed class SpareMarker
	{
		public SpareMarker()
		{
		}
	}

	private sealed partial class x
	{
		public x()
		{
		}
	}

	private sealed class HashMarker
	{
		public HashMarker()
		{
		}
	}

	private sealed partial class z
	{
		private int ajm;

		private int ajn;

		internal z()
		{
			ajo(0L);
		}
	}

	private sealed class aa
	{
		public aa()
		{
		}

		[SRCS.MethodImpl(SRCS.MethodImplOptions.NoInlining)]
		internal static int ajp()
		{
			// Combines metadata tokens of several nested types and a value from u.ajf through the
			// s.v methods.
			return s.v.ajg(s.GetMetadataToken(typeof(s.aa)), s.v.aji(s.v.ajh(s.GetMetadataToken(typeof(s.u)), s.GetMetadataToken(typeof(s.x))), s.v.aji(s.GetMetadataToken(typeof(s.TokenMarker)) ^ ~unchecked(-~-(-~~-~-827027800)), s.u.ajf())));
		}
	}
}
