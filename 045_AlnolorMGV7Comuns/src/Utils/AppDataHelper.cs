/*
 * Reads and writes files in a per-program folder under the user's ApplicationData folder. Every
 * path first goes through GetMGV7AppDataPath, which builds and creates the root folder and the
 * program folder on each call. Saved files are kept hidden, and the JSON helpers wrap the text
 * read and write with Newtonsoft.Json.
 */
using System;
using System.IO;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Helper class for reading and writing app data files.
    /// </summary>
    public static class AppDataHelper
    {
        private const string NOME_PASTA_ALNOLOR_BRASIL = "Empresa Exemplo";

        public static bool IsRunningAsService { get; set; }


        public static string LeArquivo(string arquivo)
        {
            var pathArquivo = Path.Combine(GetMGV7AppDataPath(), arquivo);
            if (File.Exists(pathArquivo) == false)
            {
                // A missing file is reported with its full path rather than returning empty text,
                // so LeArquivoJson also throws in that case.
                throw new FileNotFoundException("Arquivo " + pathArquivo + " não encontrado.");
            }

            var json = File.ReadAllText(pathArquivo);
            return json;
        }

        public static void SalvarArquivo(string arquivo, string conteudo)
        {
            var pathArquivo = Path.Combine(GetMGV7AppDataPath(), arquivo);

            // On Windows, File.WriteAllText fails with an access error on an existing hidden file,
            // so the Hidden flag is cleared first and set back after writing.
            if (File.Exists(pathArquivo))
            {
                // Exclui o attributo Hidden
                File.SetAttributes(pathArquivo, (File.GetAttributes(pathArquivo)) & ~FileAttributes.Hidden);
            }

            File.WriteAllText(pathArquivo, conteudo);

            if (File.Exists(pathArquivo))
            {
                // Adiciona o attributo Hidden
                File.SetAttributes(pathArquivo, (File.GetAttributes(pathArquivo)) | FileAttributes.Hidden);
            }
        }

        public static void AppendArquivo(string arquivo, string conteudo)
        {
            var pathArquivo = Path.Combine(GetMGV7AppDataPath(), arquivo);

            // AppendAllText creates the file if it is absent, so the attribute call below always
            // finds a file; the file is hidden after every append.
            File.AppendAllText(pathArquivo, conteudo);

            File.SetAttributes(pathArquivo, (File.GetAttributes(pathArquivo)) | FileAttributes.Hidden);
        }

        public static T LeArquivoJson<T>(string arquivo)
        {
            var json = LeArquivo(arquivo);
            var retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            return retorno;
        }

        public static void SalvaArquivoJson<T>(string arquivo, T conteudo)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(conteudo);
            SalvarArquivo(arquivo, json);
        }

        public static bool VerificaSeArquivoExiste(string arquivo)
        {
            var rslt = File.Exists(Path.Combine(GetMGV7AppDataPath(), arquivo));
            return rslt;
        }

        /// <summary>
        /// Gets the root Alnolor AppData path.
        /// </summary>
        private static string GetCaminhoRaizAlnolorAppData()
        {
            // Every call checks for the root folder and creates it hidden if it is absent.
            var rootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), NOME_PASTA_ALNOLOR_BRASIL);
            CriaDiretorioSeNaoExiste(rootPath, true);
            return rootPath;
        }

        private static string _nomePastaMGV7;

        /// <summary>
        /// Gets the MGV 7 AppData path. The MGV7 start path is based on the root path.
        /// It also creates the folder if it does not exist.
        /// </summary>
        public static string GetMGV7AppDataPath()
        {
            var rootPath = GetCaminhoRaizAlnolorAppData();

            // The program folder name is worked out once per process and cached; later calls reuse
            // it even if the base directory would give another name.
            if (string.IsNullOrEmpty(_nomePastaMGV7))
            {
                // Remove "UPDATE" caso o programa esteja rodando dentro de uma subpasta "UPDATE"
                var basePath = AppDomain.CurrentDomain.BaseDirectory;
                if (basePath.EndsWith(@"UPDATE\"))
                {
                    // Drops the seven characters of the trailing UPDATE segment, e.g.
                    // C:\Apps\MGV7\UPDATE\ becomes C:\Apps\MGV7\, so a copy running from the
                    // update subfolder shares the same data folder.
                    basePath = basePath.Remove(basePath.Length - 7, 7);
                }
                // DirectoryInfo.Name ignores the trailing separator, so the example above gives
                // MGV7.
                _nomePastaMGV7 = new DirectoryInfo(basePath).Name;
            }

            var path = Path.Combine(rootPath, _nomePastaMGV7);
            CriaDiretorioSeNaoExiste(path, true);
            return path;
        }

        /// <summary>
        /// isPastaHidden only matters when the folder is created here; an existing folder keeps its
        /// attributes, and with criaPastaCasoNaoExistir false the path is returned whether or not
        /// it exists.
        /// </summary>
        public static string GetPastaPath(string nomePasta, bool isPastaHidden = false, bool criaPastaCasoNaoExistir = true)
        {
            var path = Path.Combine(GetMGV7AppDataPath(), nomePasta);
            if (criaPastaCasoNaoExistir)
            {
                CriaDiretorioSeNaoExiste(path, isPastaHidden);
            }
            return path;
        }

        public static void CriaPasta(string nomePasta)
        {
            // Unlike the root and program folders, folders made through this method are left
            // visible.
            CriaDiretorioSeNaoExiste(Path.Combine(GetMGV7AppDataPath(), nomePasta), false);
        }

        private static void CriaDiretorioSeNaoExiste(string path, bool hidden = true)
        {
            if (Directory.Exists(path))
            {
                return;
            }

            // Hidden is applied only at creation, so an existing folder is never changed.
            var dirInfo = Directory.CreateDirectory(path);
            if (hidden)
            {
                dirInfo.Attributes |= FileAttributes.Hidden;
            }
        }

    }
}
