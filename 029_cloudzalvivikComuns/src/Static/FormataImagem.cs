using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace cloud.zalvivik.comuns.Static
{

    /// <summary>
    /// Classe especializada em formatar e converter imagens (Bitmaps em Arrays ou listas de arrays)
    /// </summary>
    public class FormataImagem
    {
        /// <summary>
        /// Construtor privado declarado pois é uma classe static
        /// </summary>
        private FormataImagem() { }

        /// <summary>
        /// Converte um bitmap em uma array byte
        /// </summary>
        /// <param name="imagem">Bitmap a ser convertido</param>
        /// <returns>Array de bytes</returns>
        public static byte[] TrasnformaBitmapParaArrayByte(Bitmap imagem)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                imagem.Save(stream, ImageFormat.Bmp);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Corta uma imagem para um tamanho específico em tons monocromáticos
        /// </summary>
        /// <param name="imagem">Imagem a ser cortada</param>
        /// <param name="height">Altura do corte</param>
        /// <param name="width">Largura do corte</param>
        /// <returns>Bitmap com a imagem monocromática cortada</returns>
        public static Bitmap CortaMonocromatico(Bitmap imagem, int height, int width)
        {
            return CortaMonocromatico(imagem, new Rectangle(0, 0, width, height));
        }

        /// <summary>
        /// Corta uma imagem em tons mocromáticos especificando a área de corte
        /// </summary>
        /// <param name="imagem">Imagem a ser cortada</param>
        /// <param name="area">Área de corte</param>
        /// <returns>Bitmap cortado com a área especifiada</returns>
        public static Bitmap CortaMonocromatico(Bitmap imagem, Rectangle area)
        {
            int x;
            int y;
            int width = area.Width;
            int height = area.Height;

            Bitmap bmp;

            // The crop never exceeds the source; the area's X and Y are not used, so the crop
            // always starts at the top-left corner.
            if (imagem.Width < width)
            {
                width = imagem.Width;
            }

            if (imagem.Height < height)
            {
                height = imagem.Height;
            }

            bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            BitmapData newMapData = bmp.LockBits(
                new Rectangle(0, 0, bmp.Width, bmp.Height),
                ImageLockMode.WriteOnly,
                PixelFormat.Format1bppIndexed);


            for (x = 0; x < width; x++)
            {
                for (y = 0; y < height; y++)
                {
                    Color pixel = imagem.GetPixel(x, y);

                    // Gray is the integer mean of R, G and B; below 128 is treated as black.
                    // Example: (100 + 120 + 140) / 3 = 120, black.
                    TrataPixelMonocromatico(
                        newMapData,
                        x, y, (((pixel.R + pixel.G + pixel.B) / 3) < 128));

                }
            }
            // Pixel writes through Scan0 reach the bitmap only after UnlockBits, so it must come
            // before the bitmap is returned.
            bmp.UnlockBits(newMapData);

            return bmp;
        }


        /// <summary>
        /// Converte uma imagem monocromática para uma lista de array de bytes para transmissão na porta serial
        /// </summary>
        /// <param name="imagem">Imagem convertida em Bitmap a ser transmitida</param>
        /// <param name="height">Altura</param>
        /// <param name="width">Largura</param>
        /// <returns>Lista de arrays de bytes da imagem transformada</returns>
        public static List<byte[]> PreparaImagemTransmissao(Bitmap imagem, int height, int width)
        {

            string stringByte;
            byte[] linha;
            int y;
            int x;

            int realWidth = width;
            int realHeight = height;

            if (imagem.Width < width)
            {
                realWidth = imagem.Width;
            }

            if (imagem.Height < height)
            {
                realHeight = imagem.Height;
            }

            List<byte[]> returnValue = new List<byte[]>();

            // Reset after each full byte and at the end of each row, so bits never carry over into
            // the next row.
            stringByte = string.Empty;


            for (y = 0; y < realHeight; y++)
            {
                linha = new byte[] { };
                for (x = 0; x < realWidth; x++)
                {
                    Color cor = imagem.GetPixel(x, y);

                    //01/01/2020 - Conversão para enviar imagem para impressora de etiqueta
                    if ((cor.ToArgb() & 0xFF) == 0)
                        stringByte += '1';
                    else
                        stringByte += '0';

                    if (stringByte.Length == 8)
                    {
                        Array.Resize<byte>(ref linha, linha.Length + 1);
                        linha[linha.Length - 1] = Convert.ToByte(stringByte, 2);
                        stringByte = string.Empty;
                    }
                }

                // A row whose width is not a multiple of 8 gets its last byte padded with zero
                // bits on the right, so each row is ceil(width / 8) bytes. Example: width 10 gives
                // 2 bytes, the second with 6 padding bits.
                if (stringByte != string.Empty)
                {
                    stringByte = stringByte.PadRight(8, '0');

                    Array.Resize<byte>(ref linha, linha.Length + 1);
                    linha[linha.Length - 1] = Convert.ToByte(stringByte, 2);
                    stringByte = string.Empty;
                }

                // One array per row is always added, even when the width is 0, in which case the
                // array is empty.
                returnValue.Add(linha);

            }

            return returnValue;
        }


        /// <summary>
        /// Converte uma imagem para um arquivo bmp
        /// </summary>
        /// <param name="arquivo">Nome do arquivo origem</param>
        /// <param name="arqDestino">Nome do arquivo destino</param>
        /// <param name="tamanho">Tamanho da imagem</param>
        /// <returns>Nome do arquivo destino</returns>
        public static string ConvertParaBMP(string arquivo, string arqDestino, Size tamanho)
        {
            if (string.IsNullOrEmpty(arqDestino))
                arqDestino = TrataNomeArquivo(arquivo, ".bmp");

            // Applied even to a given destination, so its extension is always replaced by .bmp.
            arqDestino = TrataNomeArquivo(arqDestino, ".bmp");

            byte[] conteudoOrigem = File.ReadAllBytes(arquivo);

            // Se arquivo existir apaga para gerar um novo
            if (File.Exists(arqDestino))
                File.Delete(arqDestino);

            // Carrega a image origem da conversão
            using (MemoryStream streamOrigem = new MemoryStream(conteudoOrigem))
            using (System.Drawing.Image fullSizeImg = System.Drawing.Image.FromStream(streamOrigem))
            {
                // Size is only ever reduced to the limit per axis, never enlarged, and aspect
                // ratio is not preserved.
                int width = fullSizeImg.Width > tamanho.Width ? tamanho.Width : fullSizeImg.Width;
                int height = fullSizeImg.Height > tamanho.Height ? tamanho.Height : fullSizeImg.Height;

                // Cria uma imagem com o tamanho passado 
                using (System.Drawing.Image newImage = fullSizeImg.GetThumbnailImage(width, height, null, IntPtr.Zero))
                {
                    // salva a imagem em BMP
                    newImage.Save(arqDestino, ImageFormat.Bmp);
                }

                // retorna o nome do arquivo gerado
                return arqDestino;
            }
        }


        /// <summary>
        /// Converts an image to a JPEG file at the destination (extension forced to .jpg), as ConvertParaBMP does for bitmaps.
        /// </summary>
        public static string ConvertParaJPEG(string arquivo, string arqDestino)
        {
            if (string.IsNullOrEmpty(arqDestino))
                arqDestino = TrataNomeArquivo(arquivo, ".jpg");

            arqDestino = TrataNomeArquivo(arqDestino, ".jpg");

            byte[] conteudoOrigem = File.ReadAllBytes(arquivo);

            if (File.Exists(arqDestino))
                File.Delete(arqDestino);

            using (MemoryStream streamOrigem = new MemoryStream(conteudoOrigem))
            using (System.Drawing.Image imagem = System.Drawing.Image.FromStream(streamOrigem))
            {
                imagem.Save(arqDestino, ImageFormat.Jpeg);
            }
            return arqDestino;
        }


        /// <summary>
        /// Trata nome de arquivo
        /// </summary>
        /// <param name="arq">nome do arquivo</param>
        /// <param name="tipo">tipo do arquivo</param>
        /// <returns>Nome do arquivo tratado</returns>
        private static string TrataNomeArquivo(string arq, string tipo)
        {
            // Accepts the extension with or without the leading dot.
            if (!tipo.StartsWith("."))
                tipo = "." + tipo;

            return Path.Combine(Path.GetDirectoryName(arq), Path.GetFileNameWithoutExtension(arq) + tipo);
        }


        /// <summary>
        /// Trata o pixel em monocromático
        /// </summary>
        /// <param name="data">BitMapData conformme origem</param>
        /// <param name="x">Posição X do Pixel</param>
        /// <param name="y">Posição Y do Pixel</param>
        /// <param name="isBlack">Se verdadeiro, é preto</param>
        private static void TrataPixelMonocromatico(BitmapData data, int x, int y, bool isBlack)
        {
            // Format1bppIndexed packs 8 pixels per byte, so byte offset is row * Stride plus x /
            // 8; Stride includes row padding, so width cannot be used instead. Example: x = 13, y
            // = 2, Stride = 4 gives pos = 8 + 1 = 9.
            int pos = y * data.Stride + (x >> 3);
            byte destPixels = Marshal.ReadByte(data.Scan0, pos);
            // The leftmost pixel sits in the most significant bit: x = 13 gives 13 & 7 = 5, so the
            // mask is 0x80 >> 5 = 0x04.
            byte trasformaPixel = (byte)(0x80 >> (x & 0x7));

            //Tratamento para converter os pixels
            if (isBlack)
                destPixels &= (byte)~trasformaPixel;
            else
                destPixels |= trasformaPixel;

            //Atualiza o pixel na imagem
            Marshal.WriteByte(data.Scan0, pos, destPixels);
        }
    }
}
