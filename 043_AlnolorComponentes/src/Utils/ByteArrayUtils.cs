using System;
using System.IO;

namespace Alnolor.Componentes.Utils
{
    /// <summary>
    /// Utilitário para manipulação de bytes.
    /// </summary>
    public class ByteArrayUtils
    {
        #region Construtores.
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ByteArrayUtils()
        {
        }
        #endregion Construtores.

        #region BuscaBinaria
        /// <summary>
        /// Busca uma sequencia de bytes dentro outra.
        /// Referencia: http://stackoverflow.com/questions/283456/byte-array-pattern-search
        /// </summary>
        /// <param name="array"></param>
        /// <param name="needle"></param>
        /// <param name="startIndex"></param>
        /// <param name="sourceLength"></param>
        /// <returns></returns>
        public static int Find(byte[] array, byte[] needle, int startIndex, int sourceLength)
        {
            // An empty needle throws when needle[0] is read.
            int needleLen = needle.Length;
            // Same algorithm as ArquivoUtils.Posicao: the search is confined to sourceLength bytes
            // starting at startIndex.
            while (sourceLength >= needleLen)
            {
                int needleAt = Array.IndexOf(array, needle[0], startIndex, sourceLength - needleLen + 1);
                if (needleAt == -1)
                {
                    return -1;
                }

                int i = 0;
                for (int index = needleAt; i < needleLen; i++, index++)
                {
                    if (array[index] != needle[i])
                    {
                        break;
                    }
                }
                if (i == needleLen)
                {
                    return needleAt;
                }

                // Moves one past the failed candidate; for example a start of 0 and a hit at 3
                // remove 4 bytes and resume at 4.
                sourceLength -= (needleAt - startIndex) + 1;
                startIndex = needleAt + 1;
            }
            return -1;
        }
        #endregion BuscaBinaria

        #region GeradorStreamByte
        /// <summary>
        /// GeradorStreamByte do arquivo..
        /// </summary>
        /// <param name="caminho"></param>
        /// <returns></returns>
        public static Stream ArquivoParaStream(string caminho)
        {
            // A null or empty path and a missing file both give null.
            if (string.IsNullOrEmpty(caminho))
            {
                return null;
            }

            FileInfo arquivoInfo = new FileInfo(caminho);
            if (!File.Exists(arquivoInfo.FullName))
            {
                return null;
            }
            byte[] bufferByte = ArquivoParaByte(arquivoInfo);

            // Cria um MemoryStream
            MemoryStream memoryStreamDoByteArray = new MemoryStream();

            // Passa todos os dados para o GeradorStreamByte
            memoryStreamDoByteArray.Write(bufferByte, 0, bufferByte.Length);

            // Set the position to the beginning of the GeradorStreamByte.
            memoryStreamDoByteArray.Position = 0;

            // Retorna o GeradorStreamByte, SEM fazer o Close no MemoryStream.
            return memoryStreamDoByteArray;
        }

        /// <summary>
        /// Gera byte[] a partir de um arquivo.
        /// </summary>
        /// <param name="arquivo"></param>
        /// <returns></returns>
        public static byte[] ArquivoParaByte(FileInfo arquivo)
        {
            byte[] bufferByte = null;
            string caminhoCompleto = arquivo.FullName;
            long tamanho = arquivo.Length;
            if (File.Exists(arquivo.FullName))
            {
                // Whole file in memory; sizes above int range throw on conversion.
                bufferByte = new byte[System.Convert.ToInt32(tamanho)];
                FileStream leitorDeArquivos = new FileStream(caminhoCompleto, FileMode.Open, FileAccess.Read, FileShare.Read);
                leitorDeArquivos.Read(bufferByte, 0, System.Convert.ToInt32(tamanho));
                leitorDeArquivos.Close();
                return bufferByte;
            }
            return new byte[0];
        }
        #endregion GeradorStreamByte
    }
}
