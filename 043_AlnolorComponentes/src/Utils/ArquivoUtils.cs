using System.IO;

namespace Alnolor.Componentes.Utils
{
    /// <summary>
    /// Utilitário para manipulação de arquivos.
    /// </summary>
    public class ArquivoUtils
    {
        #region Construtores.
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ArquivoUtils()
        {
        }
        #endregion Construtores.

        #region BuscaBinaria
        /// <summary>
        /// Busca uma sequencia de bytes dentro outra.
        /// Referencia: http://stackoverflow.com/questions/283456/byte-array-pattern-search
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="byteArrayBusca"></param>
        /// <param name="posicaoInicial"></param>
        /// <param name="tamanhoByteArray"></param>
        /// <returns></returns>
        public static int Posicao(byte[] byteArray, byte[] byteArrayBusca, int posicaoInicial, int tamanhoByteArray)
        {
            // An empty needle fails at byteArrayBusca[0] with an index exception.
            int byteArrayBuscaTamanho = byteArrayBusca.Length;
            // Searches only the range that starts at posicaoInicial and is tamanhoByteArray bytes
            // long; the needle must fit inside it.
            while (tamanhoByteArray >= byteArrayBuscaTamanho)
            {
                // Finds the next place the first needle byte occurs, in the window where a full
                // match could still start.
                int endereco = System.Array.IndexOf(byteArray, byteArrayBusca[0], posicaoInicial, tamanhoByteArray - byteArrayBuscaTamanho + 1);
                if (endereco == -1)
                {
                    return -1;
                }

                int posicao = 0;
                for (int posByteArray = endereco; posicao < byteArrayBuscaTamanho; posicao++, posByteArray++)
                {
                    if (byteArray[posByteArray] != byteArrayBusca[posicao])
                    {
                        break;
                    }
                }
                if (posicao == byteArrayBuscaTamanho)
                {
                    return endereco;
                }

                // Shrinks the window by the skipped bytes; for example a start of 10 and a hit at
                // 14 remove 5 bytes and continue at 15.
                tamanhoByteArray -= endereco - posicaoInicial + 1;
                posicaoInicial = endereco + 1;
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
            // Returns null instead of throwing for a missing path or file.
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
                // Files of 2 GB or more overflow Convert.ToInt32 and throw.
                bufferByte = new byte[System.Convert.ToInt32(tamanho)];
                FileStream leitorDeArquivos = new FileStream(caminhoCompleto, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The file is read with a single Read call, and its result is not checked.
                leitorDeArquivos.Read(bufferByte, 0, System.Convert.ToInt32(tamanho));
                leitorDeArquivos.Close();
                return bufferByte;
            }
            return new byte[0];
        }
        #endregion GeradorStreamByte
    }
}
