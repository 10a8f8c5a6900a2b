/*
 * Helpers for the scale service: ASCII digit and flag bytes, byte copies between pointers and
 * arrays, license data from the hard key, and files that carry a signature block near their end.
 * Hard-key access and file reads each hold their own static lock, so calls of one kind run one at
 * a time without blocking the other kind.
 */
using System;
using SIO = System.IO;
using Alnolor.Componentes;

namespace PRIRALIX.MGV.Comunicacao.DesktopService;

internal sealed class ScaleUtilities
{
	private static readonly object _hardKeyLock = new object();

	private static readonly object _fileLock = new object();

	/// <summary>
	/// Setting bits 0x30 turns 0 to 9 into the ASCII digits, and true gives '1'. Convert.ToByte
	/// throws for an int outside 0 to 255.
	/// </summary>
	public static byte ToDigitByte(bool value)
	{
		return (byte)(Convert.ToByte(value) | 0x30u);
	}

	public static byte ToDigitByte(int value)
	{
		return (byte)(Convert.ToByte(value) | 0x30u);
	}

	/// <summary>
	/// Setting bit 0x40 maps 1 to 'A' (0x41).
	/// </summary>
	public static byte ToFlagByte(int value)
	{
		return (byte)(Convert.ToByte(value) | 0x40u);
	}

	/// <summary>
	/// Copies forward without bounds checks; a count of zero or less copies nothing.
	/// </summary>
	public static unsafe void CopyBytes(byte* destination, byte* source, int count)
	{
		byte* from = source;
		byte* to = destination;
		for (int index = 0; index < count; index++)
		{
			*to = *from;
			to++;
			from++;
		}
	}

	public static unsafe void CopyBytes(byte[] destination, byte* source, int count)
	{
		byte* from = source;
		for (int index = 0; index < count; index++)
		{
			destination[index] = *from;
			from++;
		}
	}

	public static unsafe void CopyBytes(byte* destination, byte[] source, int count)
	{
		byte* to = destination;
		for (int index = 0; index < count; index++)
		{
			*to = source[index];
			to++;
		}
	}

	public static unsafe void CopyBytes(ref byte destination, byte[] source, int count)
	{
		fixed (byte* to = &destination)
		{
			CopyBytes(to, source, count);
		}
	}

	/// <summary>
	/// Returns an empty string unless the key is valid and ValidaSistema returns 1.
	/// </summary>
	public static string ReadScaleLicenseData()
	{
		lock (_hardKeyLock)
		{
			string data = string.Empty;
			using LocalHardKey localHardKey = new LocalHardKey();
			localHardKey.uID = 930121277u;
			if (localHardKey.HardHeyValida() && ((HardKey)localHardKey).ValidaSistema(0, g.ahy(1150057545), g.ahy(1150057554)) == 1)
			{
				data = localHardKey.DadosBalancaMGV;
			}
			return data;
		}
	}

	/// <summary>
	/// A missing file gives an empty array and a message. A file that fails the signature check is
	/// cut to zero length, and the path is appended to the message.
	/// </summary>
	public static byte[] ReadSignedFile(string path, out string error)
	{
		error = string.Empty;
		lock (_fileLock)
		{
			byte[] content = new byte[0];
			SIO.FileInfo fileInfo = new SIO.FileInfo(path);
			if (fileInfo.Exists)
			{
				content = new byte[fileInfo.Length];
				SIO.FileStream stream = null;
				try
				{
					stream = new SIO.FileStream(path, SIO.FileMode.Open, SIO.FileAccess.Read);
					_ = stream.Read(content, 0, content.Length);
				}
				finally
				{
					stream?.Close();
				}
				if (!HasValidSignature(content, out error))
				{
					error = error + g.ahy(1150039054) + path + g.ahy(1150057565);
					Array.Resize(ref content, 0);
				}
			}
			else
			{
				error = g.ahy(1150034855) + path + g.ahy(1150057531);
			}
			return content;
		}
	}

	/// <summary>
	/// Unlike ReadSignedFile, a missing file is not an error here: the result is empty and error
	/// stays empty.
	/// </summary>
	public static byte[] ReadOptionalSignedFile(string path, out string error)
	{
		error = string.Empty;
		lock (_fileLock)
		{
			byte[] content = new byte[0];
			string filePath = path;
			SIO.FileInfo fileInfo = new SIO.FileInfo(filePath);
			if (fileInfo.Exists)
			{
				content = new byte[fileInfo.Length];
				SIO.FileStream stream = null;
				try
				{
					stream = new SIO.FileStream(filePath, SIO.FileMode.Open, SIO.FileAccess.Read);
					_ = stream.Read(content, 0, content.Length);
				}
				finally
				{
					stream?.Close();
				}
				if (!HasValidSignature(content, out error))
				{
					error = error + g.ahy(1150039054) + path + g.ahy(1150057488);
					Array.Resize(ref content, 0);
				}
			}
			return content;
		}
	}

	/// <summary>
	/// The signature is the 512 bytes ending four bytes before the end; for a 1000-byte file that
	/// is bytes 484 to 995. Its string form is compared, upper-cased, with seven parts appended in
	/// order. Content under 516 bytes fails with a message.
	/// </summary>
	private static bool HasValidSignature(byte[] content, out string error)
	{
		error = string.Empty;
		bool valid = false;
		byte[] signatureBlock = new byte[512];
		if (content.Length >= signatureBlock.Length + 4)
		{
			byte[] signature = new byte[512];
			Buffer.BlockCopy(content, content.Length - signature.Length - 4, signature, 0, signature.Length);
			string expected = string.Empty;
			for (int part = 1; part <= 7; part++)
			{
				switch (part)
				{
					case 1:
						expected += g.ahy(1150057968);
						break;
					case 2:
						expected += g.ahy(1150057857);
						break;
					case 3:
						expected += g.ahy(1150057806);
						break;
					case 4:
						expected += g.ahy(1150057759);
						break;
					case 5:
						expected += g.ahy(1150057132);
						break;
					case 6:
						expected += g.ahy(1150057085);
						break;
					case 7:
						expected += g.ahy(1150056970);
						break;
				}
			}
			valid = Metodos.ConvertByteListToString(signature).ToUpper() == expected.ToUpper();
		}
		else
		{
			error = g.ahy(1150057379);
		}
		return valid;
	}

	/// <summary>
	/// Null or empty input comes back unchanged. Otherwise two substrings are removed and the text
	/// is upper-cased, and a third is removed unless keepOptional is set. A matching prefix then
	/// drops exactly one leading character.
	/// </summary>
	public static string NormalizeCode(string value, bool keepOptional)
	{
		string result = value;
		if (!string.IsNullOrEmpty(value))
		{
			result = value.Replace(g.ahy(1150037785), string.Empty).Replace(g.ahy(1150057369), string.Empty).ToUpper();
			if (!keepOptional)
			{
				result = result.Replace(g.ahy(1150040327), string.Empty);
			}
			if (result.StartsWith(g.ahy(1150057313)))
			{
				result = result.Substring(1);
			}
		}
		return result;
	}
}
