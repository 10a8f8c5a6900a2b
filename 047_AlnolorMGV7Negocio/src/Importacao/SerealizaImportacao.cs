/*
 * Saves a list of imported objects as a binary history file and reads it back, naming the file
 * after the objects' type. Saving looks up the import record for a store and import number, gives
 * it a time-based directory the first time, and then serializes the list into that directory.
 * Reading either looks up the same record or takes a directory directly, builds the same file name
 * from a type, and deserializes the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public static class SerealizaImportacao
    {
        public static bool SalvaHistoricoDeArquivo(IEnumerable<AbstractTO> listaParaImportar, int lojaId, int numeroDaImportacao)
        {
            bool retorno = false;
            string nomeDaEntidade = string.Empty;
            // A null or empty list returns false without touching the database.
            if (ObtemNomeDaEntidade(listaParaImportar, out nomeDaEntidade))
            {
                using (ImportaWsNegocio importa = new ImportaWsNegocio(lojaId))
                {
                    // The directory is set once per import and saved, so later saves and reads for
                    // the same import use the same folder.
                    importa.Localiza(numeroDaImportacao);
                    string diretorio = string.Empty;
                    if (string.IsNullOrEmpty(importa.Entidade.Diretorio))
                    {
                        diretorio = Funcoes.GetArqHistFullPath(DateTime.Now, lojaId);
                        importa.Entidade.Diretorio = diretorio;
                        importa.SalvaDiretorioDeImportacao();
                    }
                    retorno = Serealiza(listaParaImportar, importa.Entidade.Diretorio, nomeDaEntidade);
                }
            }
            return retorno;
        }

        public static IEnumerable<AbstractTO> ObtemHistoricoDeArquivo(int lojaId, int numeroDaImportacao, Type type)
        {
            IEnumerable<AbstractTO> listaParaImportar = new List<AbstractTO>();
            using (ImportaWsNegocio importa = new ImportaWsNegocio(lojaId))
            {
                importa.Localiza(numeroDaImportacao);
                string nomeDaEntidade = ObtemNomeDaEntidade(type);
                // The result flag is ignored. On a failed read the out parameter is null, which
                // replaces the empty list, and null is returned.
                Deserealiza(importa.Entidade.Diretorio, nomeDaEntidade, out listaParaImportar);
            }
            return listaParaImportar;
        }

        public static IEnumerable<AbstractTO> ObtemHistoricoDeArquivo(string diretorio, Type type)
        {
            if (string.IsNullOrEmpty(diretorio))
            {
                throw new ApplicationException("Diretório não informado");
            }

            if (type == null)
            {
                throw new ApplicationException("Tipo não informado");
            }

            IEnumerable<AbstractTO> listaParaImportar = new List<AbstractTO>();
            string nomeDaEntidade = ObtemNomeDaEntidade(type);

            // Uses the same name rule as saving, so a list of NomeRestritoTO maps to
            // "<diretorio>\NomeRestrito.bin".
            string nomeArquivo = string.Format("{0}\\{1}{2}", diretorio, nomeDaEntidade, ".bin");
            if (File.Exists(nomeArquivo))
            {
                // When the helper reports failure, or the content is not an
                // IEnumerable<AbstractTO>, null is returned.
                Deserealiza(diretorio, nomeDaEntidade, out listaParaImportar);
                
            }
            else
            {
                throw new ApplicationException(string.Format("Arquivo {0} não encontrado", nomeArquivo));
            }
            
            return listaParaImportar;
        }

        private static bool ObtemNomeDaEntidade(IEnumerable<AbstractTO> listaParaImportar, out string nomeDaEntidade)
        {
            nomeDaEntidade = string.Empty;
            bool retorno = false;
            if (listaParaImportar != null && listaParaImportar.Any())
            {
                // Only the first element's runtime type names the file, so the whole list is
                // stored under that one name.
                Type type = listaParaImportar.FirstOrDefault().GetType();
                nomeDaEntidade = ObtemNomeDaEntidade(type);
                retorno = true;
            }
            return retorno;
        }

        private static string ObtemNomeDaEntidade(Type type)
        {
            string nomeDaEntidade = type.Name;
            // The check ignores case but both Replace calls are case-sensitive. "NomeRestritoTO"
            // becomes "NomeRestrito", and the lowercase "to" in "Restrito" is kept.
            if (nomeDaEntidade.IndexOf("TO", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                nomeDaEntidade = nomeDaEntidade.Replace("TO", string.Empty)
                    .Replace("To", string.Empty);
            }
            return nomeDaEntidade;
        }

        static bool Serealiza(IEnumerable<AbstractTO> listaParaImportar, string diretorio, string nomeDoArquivo)
        {
            return SerealizeHelper.Serealiza(listaParaImportar, diretorio, nomeDoArquivo);
        }

        static bool Deserealiza(string diretorio, string nomeDoArquivo, out IEnumerable<AbstractTO> listaParaImportar)
        {
            object entidade = null;
            listaParaImportar = null;
            bool retorno = SerealizeHelper.Deserealiza(diretorio, nomeDoArquivo, out entidade);
            if (retorno)
            {
                // An object of any other type leaves the list null and the method returns false.
                listaParaImportar = entidade as IEnumerable<AbstractTO>;
                retorno = (listaParaImportar != null);
            }
            return retorno;
        }
    }
}
