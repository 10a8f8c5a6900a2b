/*
 * Copies variable-length byte blocks from one unmanaged buffer to another. Each block's size comes
 * from fields of a PeFrameLayout header, and a running byte count is kept in the static
 * bytesCopiados. Every block copier takes both cursors by ref and moves them past what it copied,
 * so calling them one after another walks source and destination in step, in the order the blocks
 * sit in the frame. Struct sizes come from Marshal.SizeOf on the BalancaStructs layouts. The
 * buffers and counters are static, so every caller of the class shares them.
 */
#region NameSpaces
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Alnolor.Componentes;
#endregion

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
	public static class FormatacaoPrix
	{
		/// <summary>
		/// Counts whole 16-bit values in QrShortLayout by dividing its marshaled size by 2; integer
		/// division drops an odd trailing byte, so 10 or 11 bytes both give 5.
		/// </summary>
		private static long GetQrShortCount()
		{
			long quantidade = Marshal.SizeOf(typeof(BalancaStructs.QrShortLayout)) / 2;
			return quantidade;
		}

		private static long GetPeFrameShortCount()
		{
			long quantidade = Marshal.SizeOf(typeof(BalancaStructs.PeFrameLayout)) / 2;
			return quantidade;
		}

		/// <summary>
		/// Marshaled size in bytes of CqRecordLayout, including any padding Marshal.SizeOf accounts
		/// for.
		/// </summary>
		private static int GetCqRecordSize()
		{
			int tamanho = Marshal.SizeOf(typeof(BalancaStructs.CqRecordLayout));
			return tamanho;
		}

		private static int GetGcRecordSize()
		{
			int tamanho = Marshal.SizeOf(typeof(BalancaStructs.GcRecordLayout));
			return tamanho;
		}

		private static int GetCeRecordSize()
		{
			int tamanho = Marshal.SizeOf(typeof(BalancaStructs.CeRecordLayout));
			return tamanho;
		}

		private static int GetErRecordSize()
		{
			int tamanho = Marshal.SizeOf(typeof(BalancaStructs.ErRecordLayout));
			return tamanho;
		}

		/// <summary>
		/// Copies bvd × bvi bytes, multiplied as int, then advances both cursors and the counter by
		/// that product; for example bvd 4 and bvi 3 move each cursor 12 bytes.
		/// </summary>
		private unsafe static void CopyBvdBviBlock(ref byte* destino, ref byte* origem, BalancaStructs.PeFrameLayout* layout)
		{
			int quantidade = (int)(*layout).bvd * (int)(*layout).bvi;
			CopyBytes(destino, origem, quantidade);
			origem += quantidade;
			destino += quantidade;
			bytesCopiados += (ulong)quantidade;
		}

		/// <summary>
		/// The cursor and counter updates follow the copy inside the try, so if the copy throws
		/// they are left unchanged and false is returned.
		/// </summary>
		private unsafe static bool TryCopyBvjBlock(ref byte* destino, ref byte* origem, BalancaStructs.PeFrameLayout* layout)
		{
			bool result = false;
			try
			{
				CopyBytes(destino, origem, (int)(*layout).bvj);
				origem += (*layout).bvj;
				destino += (*layout).bvj;
				bytesCopiados += (ulong)(*layout).bvj;
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private unsafe static void CopyBvrBlock(ref byte* destino, ref byte* origem, BalancaStructs.PeFrameLayout* layout)
		{
			CopyBytes(destino, origem, (int)(*layout).bvr);
			origem += (*layout).bvr;
			destino += (*layout).bvr;
			bytesCopiados += (ulong)(*layout).bvr;
		}

		/// <summary>
		/// Same pattern as the bvd × bvi block: size is bvs × buu, and both cursors move by it.
		/// </summary>
		private unsafe static void CopyBvsBuuBlock(ref byte* destino, ref byte* origem, BalancaStructs.PeFrameLayout* layout)
		{
			int quantidade = (int)(*layout).bvs * (int)(*layout).buu;
			CopyBytes(destino, origem, quantidade);
			origem += quantidade;
			destino += quantidade;
			bytesCopiados += (ulong)quantidade;
		}

		/// <summary>
		/// Copies forward one byte at a time; a count of zero or less copies nothing and leaves
		/// both pointers' targets untouched.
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
		/// Writes from index 0 of the managed array, so the array needs at least quantidade
		/// elements or indexing throws IndexOutOfRangeException.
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

		private static void LogBuffer(byte[] buffer, int valor, int quantidade, string descricao)
		{
		}

		public static void LimpaArquivoLog(int Balanca, string narquivo)
		{
		}

		private static ulong totalBytes;

		/// <summary>
		/// Accumulates across every block copy; no method in this class resets it.
		/// </summary>
		private static ulong bytesCopiados;

		private static char caractereControle;

		/// <summary>
		/// Static 24010-byte work buffers shared by all callers of the class.
		/// </summary>
		private static byte[] bufferEntrada = new byte[24010L];

		private static byte[] bufferSaida = new byte[24010L];

		/// <summary>
		/// Sized from GetPeFrameShortCount, so it holds one element per 16-bit slot of
		/// PeFrameLayout.
		/// </summary>
		private static short[] peFrameShorts = new short[GetPeFrameShortCount()];

		private static short[] qrShortShorts = new short[GetQrShortCount()];
	}
}
