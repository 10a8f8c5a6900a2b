/*
 * Saves and reloads the validated list of an import as a binary history file through
 * SerealizeHelper. The file name is the TO's type name with "TO" and "To" removed, so save and
 * load match when both derive it from the same type. The directory comes from the ImportaWsNegocio
 * record for the store and import number. If that record has none, SalvaHistoricoDeArquivo builds
 * an ARQHIST path under the application folder and saves it before serializing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns;
using System;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public static class SerealizaImportacao
    {
        /// <summary>
        /// Recebe a lista já validada e realiza a serealização desta lista no diretório do histórico de arquivos
        /// </summary>
        /// <param name="listaParaImportar">Lista de objetos após a validação dos registros importados</param>
        /// <param name="lojaId">Loja da importação</param>
        /// <param name="numeroDaImportacao">Número da importação</param>
        public static bool SalvaHistoricoDeArquivo(IEnumerable<AbstractTO> listaParaImportar, int lojaId, int numeroDaImportacao)
        {
            bool salvou = false;

            string nomeDaEntidade = string.Empty;

            // A null or empty list returns false without touching the import record.
            if (ObtemNomeDaEntidade(listaParaImportar, out nomeDaEntidade))
            {
                using (ImportaWsNegocio importa = new ImportaWsNegocio(lojaId))
                {
                    importa.Localiza(numeroDaImportacao);

                    string pastaDestino = string.Empty;

                    // Only an empty directory is replaced; an existing one is reused, so later
                    // saves for the same import go to the same folder.
                    if (string.IsNullOrEmpty(importa.Entidade.Diretorio))
                    {
                        // The folder name is derived from the current time and the store, so it
                        // depends on when the first save happens.
                        string arqHistDirectory = Funcoes.GetArqHistDir(DateTime.Now, lojaId);
                        pastaDestino = Funcoes.GetAppPath() + "ARQHIST" + "\\" + arqHistDirectory;
                        importa.Entidade.Diretorio = pastaDestino;
                        importa.SalvaDiretorioDeImportacao();
                    }

                    salvou = Serealiza(listaParaImportar, importa.Entidade.Diretorio, nomeDaEntidade);
                }
            }

            return salvou;
        }

        /// <summary>
        /// Realiza a leitura do diretório e desserializa os itens gravados lá anteriormente
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<AbstractTO> ObtemHistoricoDeArquivo(int lojaId, int numeroDaImportacao, Type type)
        {
            IEnumerable<AbstractTO> atualObjectFileToImport = new List<AbstractTO>();

            using (ImportaWsNegocio importa = new ImportaWsNegocio(lojaId))
            {
                importa.Localiza(numeroDaImportacao);

                string nomeDaEntidade = ObtemNomeDaEntidade(type);
                
                // Deserealiza assigns the out list even when it fails, so a missing or unreadable
                // file yields null here, not the empty list created above.
                Deserealiza(importa.Entidade.Diretorio, nomeDaEntidade, out atualObjectFileToImport);
            }

            return atualObjectFileToImport;
        }

        public static IEnumerable<AbstractTO> ObtemHistoricoDeArquivo(string diretorio, Type type)
        {
            if (string.IsNullOrEmpty(diretorio)) throw new ApplicationException("Diretório não informado");
            if (type == null) throw new ApplicationException("Tipo não informado");

            IEnumerable<AbstractTO> atualObjectFileToImport = new List<AbstractTO>();

            string nomeDaEntidade = ObtemNomeDaEntidade(type);

            // This overload checks for the file first. For "C:\Hist" and NomeRestritoTO it expects
            // C:\Hist\NomeRestrito.bin, and it throws when that file is absent.
            string arquivo = string.Format("{0}\\{1}{2}", diretorio, nomeDaEntidade, ".bin");

            if (File.Exists(arquivo))
            {
                Deserealiza(diretorio, nomeDaEntidade, out atualObjectFileToImport);
            }
            else
                throw new ApplicationException(string.Format("Arquivo {0} não encontrado", arquivo));

            return atualObjectFileToImport;
        }

        #region Métodos

        private static bool ObtemNomeDaEntidade(IEnumerable<AbstractTO> listaParaImportar, out string nomeDaEntidade)
        {
            nomeDaEntidade = string.Empty;

            bool existeObjetoNaLista = false;

            if ((listaParaImportar != null) && listaParaImportar.Any())
            {
                // Only the first element's runtime type names the file, so a mixed list is stored
                // under that type's name.
                Type type = (listaParaImportar.FirstOrDefault()).GetType();

                nomeDaEntidade = ObtemNomeDaEntidade(type);

                existeObjetoNaLista = true;
            }
            
            return existeObjetoNaLista;
        }

        private static string ObtemNomeDaEntidade(Type type)
        {
            string nomeDaEntidade = type.Name;

            // The check ignores case but Replace does not, and inner occurrences are removed too.
            // For example, "NomeRestritoTO" becomes "NomeRestrito" and "TotalTO" becomes "tal".
            if (nomeDaEntidade.IndexOf("TO", StringComparison.InvariantCultureIgnoreCase) > -1)
                nomeDaEntidade = nomeDaEntidade.Replace("TO", string.Empty).Replace("To", string.Empty);

            return nomeDaEntidade;
        }
        
        /// <summary>
        /// Realiza a serealização dos objetos.
        /// </summary>
        /// <param name="listaParaImportar"></param>
        /// <returns></returns>
        private static bool Serealiza(IEnumerable<AbstractTO> listaParaImportar, string diretorio, string nomeDoArquivo)
        {
            return SerealizeHelper.Serealiza(listaParaImportar, diretorio, nomeDoArquivo);
        }

        /// <summary>
        /// Realiza a desserealização dos objetos.
        /// </summary>
        /// <param name="listaParaImportar"></param>
        /// <returns></returns>
        private static bool Deserealiza(string diretorio, string nomeDoArquivo, out IEnumerable<AbstractTO> listaParaImportar)
        {
            object diretorioAtual = null;
            listaParaImportar = null;

            bool atualDirLoaded = SerealizeHelper.Deserealiza(diretorio, nomeDoArquivo, ref diretorioAtual);

            // A payload that is not an IEnumerable<AbstractTO> counts as a failed load.
            if (atualDirLoaded)
            {
                listaParaImportar = diretorioAtual as IEnumerable<AbstractTO>;
                atualDirLoaded = (listaParaImportar != null);
            }

            return atualDirLoaded;
        }

        #endregion
    }
}
