/*
 * Copies and converts fields of an AiFrameLayout-described frame between unmanaged buffers, adding
 * every output byte to the static bytesCopiados. Block helpers take source and destination cursors
 * by ref and advance them, so consecutive calls walk the frame in order. Besides raw copies, one
 * helper turns six-byte numeric text into an int and another packs aiu six-byte source entries
 * into three-byte destination entries through Metodos.AsciiToBcdInv. The 24010-byte buffers,
 * counters and the aiFrameInts array are static and shared by every caller.
 */
#region NameSpaces
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Alnolor.Componentes;
#endregion

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
	public static class FormatacaoPrixH6
	{
		/// <summary>
		/// Counts whole 32-bit slots in AiFrameLayout by dividing its marshaled size by 4; a
		/// 26-byte layout gives 6.
		/// </summary>
		private static long GetAiFrameIntCount()
		{
			long quantidade = Marshal.SizeOf(typeof(BalancaStructs.AiFrameLayout)) / 4;
			return quantidade;
		}

		private static int GetMdRecordSize()
		{
			int tamanho = Marshal.SizeOf(typeof(BalancaStructs.MdRecordLayout));
			return tamanho;
		}

		/// <summary>
		/// Forward byte-by-byte copy; zero or negative counts copy nothing.
		/// </summary>
		private unsafe static void CopyBytes(byte* destino, byte* origem, int quantidade)
		{
			byte* leitura = origem;
			byte* escrita = destino;
			int indice = 0;
			while (indice < quantidade)
			{
				*escrita = *leitura;
				escrita++;
				leitura++;
				indice++;
			}
		}

		/// <summary>
		/// Fills the managed array from index 0, so it must hold at least quantidade elements.
		/// </summary>
		private unsafe static void CopyBytes(byte[] destino, byte* origem, int quantidade)
		{
			byte* leitura = origem;
			int indice = 0;
			while (indice < quantidade)
			{
				destino[indice] = *leitura;
				leitura++;
				indice++;
			}
		}

		private unsafe static void CopyBytes(byte* destino, byte[] origem, int quantidade)
		{
			byte* escrita = destino;
			int indice = 0;
			while (indice < quantidade)
			{
				*escrita = origem[indice];
				escrita++;
				indice++;
			}
		}

		private unsafe static void FillBytes(byte* destino, byte valor, int quantidade)
		{
			byte* escrita = destino;
			int indice = 0;
			while (indice < quantidade)
			{
				*escrita = valor;
				escrita++;
				indice++;
			}
		}

		private static void FillBytes(byte[] destino, byte valor, int quantidade)
		{
			int indice = 0;
			while (indice < quantidade)
			{
				destino[indice] = valor;
				indice++;
			}
		}

		/// <summary>
		/// Copies six source bytes into a zeroed seven-byte array, so the last element stays 0,
		/// then parses the resulting string with Convert.ToInt32, which throws if the text is not
		/// an integer. The int is written to destino as four bytes from BitConverter.GetBytes in
		/// machine byte order. If the text is 001234, the result is 1234, and a little-endian
		/// machine writes D2 04 00 00.
		/// </summary>
		private unsafe static int ParseSixDigitNumber(byte* origem, byte* destino)
		{
			byte* leitura = origem;
			byte* escrita = destino;
			byte[] digitos = new byte[7];
			FillBytes(digitos, (byte)0, 7);
			CopyBytes(digitos, leitura, 6);
			int numero = Convert.ToInt32(Metodos.ConvertByteListToString(digitos));
			digitos = BitConverter.GetBytes(numero);
			CopyBytes(escrita, digitos, 4);
			return numero;
		}

		/// <summary>
		/// Same parse as ParseSixDigitNumber but only returns the value and writes nothing.
		/// </summary>
		private unsafe static int ReadSixDigitNumber(byte* origem)
		{
			byte* leitura = origem;
			byte[] digitos = new byte[7];
			FillBytes(digitos, (byte)0, 7);
			CopyBytes(digitos, leitura, 6);
			int numero = Convert.ToInt32(Metodos.ConvertByteListToString(digitos));
			return numero;
		}

		/// <summary>
		/// Block length is ahy × aid computed as int, and both cursors and the counter advance by
		/// it.
		/// </summary>
		private unsafe static void CopyAhyAidBlock(ref byte* destino, ref byte* origem, BalancaStructs.AiFrameLayout* layout)
		{
			int quantidade = (int)(*layout).ahy * (int)(*layout).aid;
			CopyBytes(destino, origem, quantidade);
			origem += quantidade;
			destino += quantidade;
			bytesCopiados += (ulong)quantidade;
		}

		/// <summary>
		/// Counter and cursors are updated after the copy inside the try, so a throw leaves them as
		/// they were and returns false.
		/// </summary>
		private unsafe static bool TryCopyAieBlock(ref byte* destino, ref byte* origem, BalancaStructs.AiFrameLayout* layout)
		{
			bool result = false;
			try
			{
				CopyBytes(destino, origem, (*layout).aie);
				origem += (*layout).aie;
				destino += (*layout).aie;
				bytesCopiados += (ulong)(*layout).aie;
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private unsafe static void CopyAimBlock(ref byte* destino, ref byte* origem, BalancaStructs.AiFrameLayout* layout)
		{
			CopyBytes(destino, origem, (*layout).aim);
			origem += (*layout).aim;
			destino += (*layout).aim;
			bytesCopiados += (ulong)(*layout).aim;
		}

		private unsafe static void CopyAinAhpBlock(ref byte* destino, ref byte* origem, BalancaStructs.AiFrameLayout* layout)
		{
			int quantidade = (int)(*layout).ain * (int)(*layout).ahp;
			CopyBytes(destino, origem, quantidade);
			origem += quantidade;
			destino += quantidade;
			bytesCopiados += (ulong)quantidade;
		}

		/// <summary>
		/// Each of the aiu iterations reads six source bytes and writes three destination bytes, so
		/// aiu 5 consumes 30 source bytes, produces 15 and adds 15 to bytesCopiados; zero or
		/// negative aiu does nothing.
		/// </summary>
		private unsafe static void ConvertAiuCodesToBcd(ref byte* destino, ref byte* origem, BalancaStructs.AiFrameLayout* layout)
		{
			int indice = 0;
			while (indice < (int)(*layout).aiu)
			{
				Metodos.AsciiToBcdInv(origem, 3, destino);
				origem += 6;
				destino += 3;
				indice++;
			}
			bytesCopiados += (ulong)(3 * (int)(*layout).aiu);
		}

		private static void LogBuffer(byte[] buffer, int valor, int quantidade, string descricao)
		{
		}

		public static void LimpaArquivoLog(int Balanca, string narquivo)
		{
		}

		private static ulong totalBytes;

		/// <summary>
		/// Running total of bytes written by the block helpers; nothing in this class resets it.
		/// </summary>
		private static ulong bytesCopiados;

		private static char caractereControle;

		private static byte[] bufferEntrada = new byte[24010L];

		private static byte[] bufferSaida = new byte[24010L];

		/// <summary>
		/// One int per 32-bit slot of AiFrameLayout, sized by GetAiFrameIntCount.
		/// </summary>
		private static int[] aiFrameInts = new int[GetAiFrameIntCount()];
	}
}
