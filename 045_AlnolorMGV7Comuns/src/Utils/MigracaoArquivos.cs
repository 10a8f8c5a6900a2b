using System;
using System.IO;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Migração dos arquivos de configuração da pasta do programa (ou da pasta corrente) para a
    /// pasta do MGV 7 no Program Data.
    /// </summary>
    public static class MigracaoArquivos
    {
        /// <summary>Arquivos que o MGV 7 mantém no Program Data.</summary>
        private static readonly string[] ARQUIVOS = { "Mgv7Def.ini", "LOJAS.LST", "Traducao.XML", "Title.MGV", "ConfiguracaoContingencia.xml" };

        private static string PastaOrigem(bool utilizaPastaDoEnviroment)
        {
            return utilizaPastaDoEnviroment ? Environment.CurrentDirectory : InfoProduto.AreaSalvacaoDadosComum();
        }

        /// <summary>
        /// Há arquivo na pasta de origem que ainda não está no Program Data.
        /// </summary>
        public static bool VerificaSeExistemArquivosParaMigrar(bool utilizaPastaDoEnviroment)
        {
            string origem = PastaOrigem(utilizaPastaDoEnviroment);
            string destino = ProgramDataHelper.GetMGV7ProgramDataPath();
            foreach (string arquivo in ARQUIVOS)
            {
                if (File.Exists(Path.Combine(origem, arquivo)) && !File.Exists(Path.Combine(destino, arquivo)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copia para o Program Data os arquivos que ainda não estão lá; false se algum falhar.
        /// </summary>
        public static bool MigraArquivos(bool utilizaPastaDoEnviroment)
        {
            string origem = PastaOrigem(utilizaPastaDoEnviroment);
            string destino = ProgramDataHelper.GetMGV7ProgramDataPath();
            bool migrou = true;
            foreach (string arquivo in ARQUIVOS)
            {
                string arquivoOrigem = Path.Combine(origem, arquivo);
                string arquivoDestino = Path.Combine(destino, arquivo);
                if (!File.Exists(arquivoOrigem) || File.Exists(arquivoDestino))
                {
                    continue;
                }
                try
                {
                    File.Copy(arquivoOrigem, arquivoDestino);
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog("Não foi possível migrar " + arquivoOrigem + ": " + e.Message, Componentes.Logger.CategoriaLogAplicacao.Erro, true, false);
                    migrou = false;
                }
            }
            return migrou;
        }

        /// <summary>
        /// Os dados de instalação do MGV 7 já ficam no Program Data (MGVInstallationData), não no
        /// registro: nada a migrar.
        /// </summary>
        public static bool VerificaSeDeveMigrarDadosEmRegistro()
        {
            return false;
        }

        public static bool MigraDadosEmRegistro()
        {
            return true;
        }
    }
}
