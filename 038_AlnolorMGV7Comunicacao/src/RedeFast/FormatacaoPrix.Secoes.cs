using cloud.zalvivik.comuns;
using Newtonsoft.Json;
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	#region PREPARA COMUNICAÇÃO 7

	public static partial class FormatacaoPrix
    {
        private static byte[] bufferEntrada = new byte[24010];
        private static byte[] bufferSaida = new byte[24010];
        private static ulong totalBytesLidos, totalBytesGravados;
        private static char caractereAtual;

        private static long TamanhoRegistroEmWords()
        {
            return Marshal.SizeOf(typeof(RegistroPrix)) / 2;
        }
        private static readonly byte[] bytesControle = new byte[] { 0x03, 0x04 };
        private static long TamanhoCabecalhoEmWords()
        {
            return Marshal.SizeOf(typeof(CabecalhoSecoesPrix)) / 2;
        }
        private static short[] dadosCabecalho = new short[TamanhoCabecalhoEmWords()];
        private static short[] dadosRegistro = new short[TamanhoRegistroEmWords()];
        private static int TamanhoFramePrix()
        {
            return Marshal.SizeOf(typeof(FramePrix));
        }
        private static int TamanhoBlocoPrix()
        {
            return Marshal.SizeOf(typeof(BlocoPrix));
        }
        private static int TamanhoSlotPrix()
        {
            return Marshal.SizeOf(typeof(SlotPrix));
        }
        private static int TamanhoFaixaPrix()
        {
            return Marshal.SizeOf(typeof(FaixaPrix));
        }
        private static unsafe void CopiaBlocos(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            int tamanho = cabecalho->QtdBlocos * cabecalho->TamanhoBloco;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static unsafe bool CopiaCabecalho(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            bool copiado = false;
            try
            {
                CopiaMemoria(destino, origem, (int)cabecalho->TamanhoCabecalho);
                origem += cabecalho->TamanhoCabecalho;
                destino += cabecalho->TamanhoCabecalho;
                totalBytesGravados += (ulong)cabecalho->TamanhoCabecalho;
                copiado = true;
            }
            catch
            {
                copiado = false;
            }
            return copiado;
        }
        private static unsafe void CopiaDados(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            CopiaMemoria(destino, origem, (int)cabecalho->TamanhoDados);
            origem += cabecalho->TamanhoDados;
            destino += cabecalho->TamanhoDados;
            totalBytesGravados += (ulong)cabecalho->TamanhoDados;
        }
        private static unsafe void CopiaRegistros(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            int tamanho = cabecalho->QtdRegistros * cabecalho->TamanhoRegistro;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static void ConverteAsciiParaBcd(byte[] origem, byte[] destino, int tamanho)
        {
            int qtdBytesBcd = (int)Math.Ceiling(tamanho / 2.0);
            if (origem.Take(tamanho).Any(ByteValidoParaBcd))
            {
                origem.AsciiToBcd(qtdBytesBcd, destino);
            }
            else
            {
                FormatacaoPrix.PreencheMemoria(destino, byte.MaxValue, qtdBytesBcd);
            }
        }
        private static bool BitDoisDesligado(byte valor)
        {
            return (valor >> 2 & 1) == 0;
        }
        private static unsafe void CopiaMemoria(byte* destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = *ponteiroOrigem;
                ponteiroDestino++;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte[] destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = *ponteiroOrigem;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte* destino, byte[] origem, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = origem[indice];
                ponteiroDestino++;
            }
        }
        private static unsafe void PreencheMemoria(byte* destino, byte valor, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = valor;
                ponteiroDestino++;
            }
        }
        private static void PreencheMemoria(byte[] destino, byte valor, int tamanho)
        {
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = valor;
            }
        }
        private static void GravaLogBuffer(byte[] buffer, int balanca, int tamanho, string arquivo)
        {
        }
        public static void LimpaArquivoLog(int Balanca, string narquivo)
        {
        }
        private static unsafe int ConverteCodigoAsciiParaInteiro(byte* origem, byte* destino)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            byte[] digitos = new byte[7];
            FormatacaoPrix.PreencheMemoria(digitos, 0, 7);
            FormatacaoPrix.CopiaMemoria(digitos, ponteiroOrigem, 6);
            int codigo = Convert.ToInt32(digitos.ConvertByteListToString());
            digitos = BitConverter.GetBytes(codigo);
            FormatacaoPrix.CopiaMemoria(ponteiroDestino, digitos, 4);
            return codigo;
        }
    }

    public static partial class FormatacaoPrixH6
    {
        private static byte[] bufferEntrada = new byte[24010];
        private static byte[] bufferSaida = new byte[24010];
        private static int[] dadosCabecalho = new int[TamanhoCabecalhoEmInts()];
        private static ulong totalBytesLidos, totalBytesGravados;
        private static char caractereAtual;
        private static long TamanhoCabecalhoEmInts()
        {
            return Marshal.SizeOf(typeof(CabecalhoSecoesPrixH6)) / (long)sizeof(int);
        }
        private static int TamanhoRegistroPrixH6()
        {
            return Marshal.SizeOf(typeof(RegistroPrixH6));
        }
        private static unsafe void CopiaBlocos(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            int tamanho = cabecalho->QtdBlocos * cabecalho->TamanhoBloco;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static unsafe bool CopiaCabecalho(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            bool copiado = false;
            try
            {
                CopiaMemoria(destino, origem, cabecalho->TamanhoCabecalho);
                origem += cabecalho->TamanhoCabecalho;
                destino += cabecalho->TamanhoCabecalho;
                totalBytesGravados += (ulong)cabecalho->TamanhoCabecalho;
                copiado = true;
            }
            catch
            {
                copiado = false;
            }
            return copiado;
        }
        private static unsafe void CopiaDados(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            CopiaMemoria(destino, origem, cabecalho->TamanhoDados);
            origem += cabecalho->TamanhoDados;
            destino += cabecalho->TamanhoDados;
            totalBytesGravados += (ulong)cabecalho->TamanhoDados;
        }
        private static unsafe void CopiaRegistros(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            int tamanho = cabecalho->QtdRegistros * cabecalho->TamanhoRegistro;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static unsafe void ConverteCodigos(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            for (int indice = 0; indice < cabecalho->QtdCodigos; indice++)
            {
                Alnolor.Componentes.Metodos.AsciiToBcdInv(origem, 3, destino);
                origem += 6;
                destino += 3;
            }
            totalBytesGravados += (ulong)(3 * cabecalho->QtdCodigos);
        }
        private static unsafe void CopiaMemoria(byte* destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = *ponteiroOrigem;
                ponteiroDestino++;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte[] destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = *ponteiroOrigem;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte* destino, byte[] origem, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = origem[indice];
                ponteiroDestino++;
            }
        }
        private static unsafe void PreencheMemoria(byte* destino, byte valor, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = valor;
                ponteiroDestino++;
            }
        }
        private static void PreencheMemoria(byte[] destino, byte valor, int tamanho)
        {
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = valor;
            }
        }
        private static unsafe int ConverteCodigoAsciiParaInteiro(byte* origem, byte* destino)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            byte[] digitos = new byte[7];
            FormatacaoPrixH6.PreencheMemoria(digitos, 0, 7);
            FormatacaoPrixH6.CopiaMemoria(digitos, ponteiroOrigem, 6);
            int codigo = Convert.ToInt32(digitos.ConvertByteListToString());
            digitos = BitConverter.GetBytes(codigo);
            FormatacaoPrixH6.CopiaMemoria(ponteiroDestino, digitos, 4);
            return codigo;
        }
        private static unsafe int ConverteCodigoAscii(byte* origem)
        {
            byte* ponteiroOrigem = origem;
            byte[] digitos = new byte[7];
            FormatacaoPrixH6.PreencheMemoria(digitos, 0, 7);
            FormatacaoPrixH6.CopiaMemoria(digitos, ponteiroOrigem, 6);
            return Convert.ToInt32(digitos.ConvertByteListToString());
        }
        private static void GravaLogBuffer(byte[] buffer, int balanca, int tamanho, string arquivo)
        {
        }
        public static void LimpaArquivoLog(int Balanca, string narquivo)
        {
        }
    }
	#endregion
}
