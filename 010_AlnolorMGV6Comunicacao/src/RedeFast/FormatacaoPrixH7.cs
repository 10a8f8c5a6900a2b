/*
 * Copies fields of a ChFrameLayout-described frame between unmanaged buffers, adding each output
 * byte to the static bytesCopiados. Block helpers take source and destination cursors by ref and
 * move them past each block, so calls must follow the order of blocks in the frame. CopyOkRecords
 * walks a run of variable-length records, each an OkRecordLayout header followed by btn payload
 * bytes. Six-digit text fields are parsed into ints through Metodos.ConvertByteListToString and
 * Convert.ToInt32. The static buffers are 1000010 bytes, ten more than TAM_BUFFER, and are shared
 * with the counters by every caller.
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
	public static class FormatacaoPrixH7
	{
		/// <summary>
		/// Size constants; the static buffers below are TAM_BUFFER plus 10 bytes, and the other
		/// formatting classes use TAM_BUFFER_REDUZIDO plus 10.
		/// </summary>
		public const int TAM_BUFFER = 1000000;

		public const int TAM_BUFFER_REDUZIDO = 24000;

		/// <summary>
		/// Whole 32-bit slots in ChFrameLayout, from its marshaled size divided by 4 with the
		/// remainder dropped.
		/// </summary>
		private static long GetChFrameIntCount()
		{
			long quantidade = Marshal.SizeOf(typeof(BalancaStructs.ChFrameLayout)) / 4;
			return quantidade;
		}

		private static int GetIjRecordSize()
		{
			int tamanho = Marshal.SizeOf(typeof(BalancaStructs.IjRecordLayout));
			return tamanho;
		}

		/// <summary>
		/// Forward byte-by-byte copy; nothing happens for a count of zero or less.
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
		/// Writes from index 0 of the array, which must hold at least quantidade elements.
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
		/// Zero-fills seven bytes, copies six source bytes so the last one stays 0, and parses the
		/// text with Convert.ToInt32, which throws on non-integer text. The value is stored at
		/// destino as four BitConverter bytes in machine order; text 000300 gives 300, written as
		/// 2C 01 00 00 on little-endian.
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
		/// Parses like ParseSixDigitNumber without writing the result anywhere.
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
		/// Block size is aqg × aql as an int; both cursors and the counter move by the product.
		/// </summary>
		private unsafe static void CopyAqgAqlBlock(ref byte* destino, ref byte* origem, BalancaStructs.ChFrameLayout* layout)
		{
			int quantidade = (int)(*layout).aqg * (int)(*layout).aql;
			CopyBytes(destino, origem, quantidade);
			origem += quantidade;
			destino += quantidade;
			bytesCopiados += (ulong)quantidade;
		}

		/// <summary>
		/// Cursor and counter updates sit after the copy in the try, so a throw from the copy
		/// leaves them unchanged and yields false.
		/// </summary>
		private unsafe static bool TryCopyAqmBlock(ref byte* destino, ref byte* origem, BalancaStructs.ChFrameLayout* layout)
		{
			bool result = false;
			try
			{
				CopyBytes(destino, origem, (*layout).aqm);
				origem += (*layout).aqm;
				destino += (*layout).aqm;
				bytesCopiados += (ulong)(*layout).aqm;
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private unsafe static void CopyAquBlock(ref byte* destino, ref byte* origem, BalancaStructs.ChFrameLayout* layout)
		{
			CopyBytes(destino, origem, (*layout).aqu);
			origem += (*layout).aqu;
			destino += (*layout).aqu;
			bytesCopiados += (ulong)(*layout).aqu;
		}

		/// <summary>
		/// Copies aqv × apx bytes, advancing both cursors and the counter by the product.
		/// </summary>
		private unsafe static void CopyAqvApxBlock(ref byte* destino, ref byte* origem, BalancaStructs.ChFrameLayout* layout)
		{
			int quantidade = (int)(*layout).aqv * (int)(*layout).apx;
			CopyBytes(destino, origem, quantidade);
			origem += quantidade;
			destino += quantidade;
			bytesCopiados += (ulong)quantidade;
		}

		/// <summary>
		/// Each record is an OkRecordLayout header, copied field by field, followed by btn payload
		/// bytes. Both cursors advance by the header size and then by btn, so a header of S bytes
		/// with btn 20 moves each cursor S + 20 and adds S + 20 to bytesCopiados. A count of zero
		/// or less copies nothing.
		/// </summary>
		private unsafe static void CopyOkRecords(int quantidadeRegistros, ref byte* destino, ref byte* origem)
		{
			int indice = 0;
			while (indice < quantidadeRegistros)
			{
				BalancaStructs.OkRecordLayout* registroOrigem = (BalancaStructs.OkRecordLayout*)origem;
				BalancaStructs.OkRecordLayout* registroDestino = (BalancaStructs.OkRecordLayout*)destino;
				(*registroDestino).btl = (*registroOrigem).btl;
				// btn is kept in a local because origem is moved past the header before the
				// payload copy needs the length.
				int btn = (*registroOrigem).btn;
				(*registroDestino).btn = btn;
				(*registroDestino).btm = (*registroOrigem).btm;
				(*registroDestino).btp = (*registroOrigem).btp;
				(*registroDestino).bto = (*registroOrigem).bto;
				destino += Marshal.SizeOf(typeof(BalancaStructs.OkRecordLayout));
				origem += Marshal.SizeOf(typeof(BalancaStructs.OkRecordLayout));
				bytesCopiados += (ulong)Marshal.SizeOf(typeof(BalancaStructs.OkRecordLayout));
				CopyBytes(destino, origem, btn);
				destino += btn;
				origem += btn;
				bytesCopiados += (ulong)btn;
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
		/// Running total of bytes written by the block helpers; nothing in this class resets it.
		/// </summary>
		private static ulong bytesCopiados;

		private static char caractereControle;

		/// <summary>
		/// 1000010-byte static buffers, TAM_BUFFER plus 10, shared by every caller.
		/// </summary>
		private static byte[] bufferEntrada = new byte[1000010];

		private static byte[] bufferSaida = new byte[1000010];

		/// <summary>
		/// One int per 32-bit slot of ChFrameLayout, sized by GetChFrameIntCount.
		/// </summary>
		private static int[] chFrameInts = new int[GetChFrameIntCount()];
	}
}
