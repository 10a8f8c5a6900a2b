using System.Collections.Generic;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// MP3 checks and joins for the scale sounds: a sound is one or more MP3 files played in sequence.
    /// </summary>
    public static class FormataMP3
    {
        private static readonly int[] TaxasAmostragemMpeg1 = { 44100, 48000, 32000 };

        /// <summary>
        /// The file holds an MPEG audio layer III frame (after an optional ID3v2 tag).
        /// </summary>
        public static bool ValidaSom(OrigemSomTO origem)
        {
            byte[] dados = Dados(origem);
            return dados != null && LeCabecalho(dados, InicioAudio(dados)) != null;
        }

        /// <summary>
        /// All files share MPEG version, sample rate and channel mode, so they can be played as one stream.
        /// </summary>
        public static bool VerificaCompatibilidade(List<OrigemSomTO> origens)
        {
            int[] primeiro = null;
            foreach (OrigemSomTO origem in origens)
            {
                byte[] dados = Dados(origem);
                int[] cabecalho = dados == null ? null : LeCabecalho(dados, InicioAudio(dados));
                if (cabecalho == null)
                    return false;
                if (primeiro == null)
                    primeiro = cabecalho;
                else if (primeiro[0] != cabecalho[0] || primeiro[1] != cabecalho[1] || primeiro[2] != cabecalho[2])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The audio frames of every file, in order, without their ID3 tags.
        /// </summary>
        public static byte[] ConcatenaSom(List<OrigemSomTO> origens)
        {
            using (MemoryStream saida = new MemoryStream())
            {
                foreach (OrigemSomTO origem in origens)
                {
                    byte[] dados = Dados(origem);
                    if (dados == null)
                        continue;
                    int inicio = InicioAudio(dados);
                    int fim = dados.Length;
                    if (fim - inicio >= 128 && dados[fim - 128] == 'T' && dados[fim - 127] == 'A' && dados[fim - 126] == 'G')
                        fim -= 128;
                    saida.Write(dados, inicio, fim - inicio);
                }
                return saida.ToArray();
            }
        }

        private static byte[] Dados(OrigemSomTO origem)
        {
            if (origem.ArquivoBinario != null)
                return origem.ArquivoBinario;
            return !string.IsNullOrEmpty(origem.Arquivo) && File.Exists(origem.Arquivo) ? File.ReadAllBytes(origem.Arquivo) : null;
        }

        /// <summary>
        /// Position after an ID3v2 tag (10-byte header with a syncsafe size), or 0.
        /// </summary>
        private static int InicioAudio(byte[] dados)
        {
            if (dados.Length >= 10 && dados[0] == 'I' && dados[1] == 'D' && dados[2] == '3')
                return 10 + ((dados[6] & 0x7F) << 21 | (dados[7] & 0x7F) << 14 | (dados[8] & 0x7F) << 7 | (dados[9] & 0x7F));
            return 0;
        }

        /// <summary>
        /// Version bits, sample rate and channel mode of the layer III frame at the position; null when there is none.
        /// </summary>
        private static int[] LeCabecalho(byte[] dados, int pos)
        {
            if (pos < 0 || pos + 4 > dados.Length || dados[pos] != 0xFF || (dados[pos + 1] & 0xE0) != 0xE0)
                return null;
            int versao = (dados[pos + 1] >> 3) & 3;
            int camada = (dados[pos + 1] >> 1) & 3;
            int indiceTaxa = (dados[pos + 2] >> 2) & 3;
            if (versao == 1 || camada != 1 || indiceTaxa == 3 || (dados[pos + 2] >> 4) == 15)
                return null;
            int divisor = versao == 3 ? 1 : versao == 2 ? 2 : 4;
            return new[] { versao, TaxasAmostragemMpeg1[indiceTaxa] / divisor, dados[pos + 3] >> 6 };
        }
    }
}
