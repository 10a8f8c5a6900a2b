/*
 * Saves an object graph to a file named diretorio\nomeDoArquivo.bin with BinaryFormatter and loads
 * it back. Both methods build the same path, so Deserealiza finds what Serealiza wrote given the
 * same arguments.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Alnolor.MGV7.Comuns.Utils
{
    public static class SerealizeHelper
    {
        /// <summary>
        /// Creates the directory if needed and replaces any existing file. It returns true on
        /// success; I/O or serialization errors, such as a type not marked Serializable, are thrown
        /// rather than returned as false.
        /// </summary>
        public static bool Serealiza(object obj, string diretorio, string nomeDoArquivo)
        {
            bool retorno = false;
            string nomeArquivo = string.Format("{0}\\{1}{2}", diretorio, nomeDoArquivo, ".bin");
            if (!Directory.Exists(diretorio))
                Directory.CreateDirectory(diretorio);
            if (File.Exists(nomeArquivo))
                File.Delete(nomeArquivo);
            using (FileStream fs = new FileStream(nomeArquivo, FileMode.Create))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Serialize(fs, obj);
                fs.Close();
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// A missing directory or file returns false with obj null and does not throw; errors while
        /// reading or deserializing propagate.
        /// </summary>
        public static bool Deserealiza(string diretorio, string nomeDoArquivo, out object obj)
        {
            obj = null;
            bool retorno = false;
            if (Directory.Exists(diretorio))
            {
                string nomeArquivo = string.Format("{0}\\{1}{2}", diretorio, nomeDoArquivo, ".bin");
                if (File.Exists(nomeArquivo))
                {
                    using (FileStream fs = new FileStream(nomeArquivo, FileMode.Open))
                    {
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        object serializedClass = binaryFormatter.Deserialize(fs);
                        obj = serializedClass;
                        retorno = serializedClass != null;
                    }
                }
            }
            return retorno;
        }
    }
}
