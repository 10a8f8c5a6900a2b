using System;
using System.IO;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Twin of AppDataHelper over the machine-wide ProgramData folder: files shared by every
    /// user and by the services (Mgv7Def.ini, installation data, firmware, logs).
    /// </summary>
    public static class ProgramDataHelper
    {
        private const string NOME_PASTA_ALNOLOR_BRASIL = "Empresa Exemplo";

        private static string _nomePastaMGV7;

        /// <summary>
        /// default(T) when the file does not exist yet (e.g. installation data before setup).
        /// </summary>
        public static T LeArquivoJson<T>(string arquivo)
        {
            var pathArquivo = Path.Combine(GetMGV7ProgramDataPath(), arquivo);
            if (File.Exists(pathArquivo) == false)
            {
                return default(T);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(File.ReadAllText(pathArquivo));
        }

        public static void SalvaArquivoJson<T>(string arquivo, T conteudo)
        {
            File.WriteAllText(Path.Combine(GetMGV7ProgramDataPath(), arquivo), Newtonsoft.Json.JsonConvert.SerializeObject(conteudo));
        }

        /// <summary>
        /// Gets the root Alnolor ProgramData path, creating it if needed.
        /// </summary>
        public static string GetCaminhoRaizAlnolorProgramData()
        {
            var rootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), NOME_PASTA_ALNOLOR_BRASIL);
            CriaDiretorioSeNaoExiste(rootPath);
            return rootPath;
        }

        /// <summary>
        /// Gets the MGV 7 ProgramData path (root plus the program folder name, "UPDATE" removed),
        /// creating it if needed.
        /// </summary>
        public static string GetMGV7ProgramDataPath()
        {
            if (string.IsNullOrEmpty(_nomePastaMGV7))
            {
                var basePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
                if (basePath.EndsWith("UPDATE"))
                {
                    basePath = basePath.Remove(basePath.Length - 6, 6).TrimEnd('\\', '/');
                }
                _nomePastaMGV7 = new DirectoryInfo(basePath).Name;
            }

            var path = Path.Combine(GetCaminhoRaizAlnolorProgramData(), _nomePastaMGV7);
            CriaDiretorioSeNaoExiste(path);
            return path;
        }

        /// <summary>
        /// With criaPastaCasoNaoExistir false, the returned path may not exist.
        /// </summary>
        public static string GetPastaPath(string nomePasta, bool isPastaHidden = false, bool criaPastaCasoNaoExistir = true)
        {
            var path = Path.Combine(GetMGV7ProgramDataPath(), nomePasta);
            if (criaPastaCasoNaoExistir)
            {
                CriaDiretorioSeNaoExiste(path);
            }
            return path;
        }

        public static void CriaPasta(string nomePasta)
        {
            CriaDiretorioSeNaoExiste(Path.Combine(GetMGV7ProgramDataPath(), nomePasta));
        }

        private static void CriaDiretorioSeNaoExiste(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
