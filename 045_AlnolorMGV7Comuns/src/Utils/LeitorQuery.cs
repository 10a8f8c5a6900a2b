/*
 * Loads named SQL text from XML files and keeps every found query in memory for the process
 * lifetime. A caller takes the shared instance from ObtemInstancia and calls ObtemQuery by alias,
 * with either a type, whose name produces the file name, or an explicit file name; the pool key
 * combines file name and alias. On a miss the file is opened from the XML directory under the
 * application base, Navega picks the matching query node, and the result is stored in the pool.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Alnolor.MGV7.Comuns.Utils
{
    public class LeitorQuery
    {
        /// <summary>
        /// Created lazily on the first ObtemInstancia call; the private constructor leaves that
        /// method as the only way to get an instance.
        /// </summary>
        private static LeitorQuery FInstancia;
        private readonly Hashtable FQueryPool = new Hashtable();

        private LeitorQuery() { }

        public static LeitorQuery ObtemInstancia()
        {
            if (FInstancia == null)
            {
                FInstancia = new LeitorQuery();
            }
            return FInstancia;
        }

        /// <summary>
        /// The file name is the type's full name plus ".XML", with "Alnolor" replaced by "TALNEVAN".
        /// </summary>
        public string ObtemQuery(string queryAlias, Type tipo)
        {
            var fileName = string.Format("{0}{1}", tipo.FullName, ".XML");
            fileName = fileName.Replace("Alnolor", "TALNEVAN");

            return ObtemQuery(queryAlias, fileName);
        }

        public string ObtemQuery(string queryAlias, string fileName)
        {
            var queryRetorno = string.Empty;
            // Key example: file "A.XML" and alias "Busca" give "A.XML.Busca".
            var chaveInterna = fileName + "." + queryAlias;

            if (FQueryPool.Contains(chaveInterna))
            {
                queryRetorno = FQueryPool[chaveInterna].ToString().Trim();
            }

            // An empty cached value is handled as a miss, so an alias that resolved to empty text
            // rereads the file on each call; a missing file caches nothing and returns an empty
            // string.
            if (queryRetorno == string.Empty)
            {
                FileStream Arquivo = null;
                var documento = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched.
                documento.XmlResolver = null;
                var DiretorioArquivo = ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO;

                try
                {
                    DiretorioArquivo = string.Format(DiretorioArquivo, ObtemPathDiretorioXML(), fileName);

                    if (File.Exists(DiretorioArquivo))
                    {
                        Arquivo = File.OpenRead(DiretorioArquivo);
                        documento.Load(Arquivo);

                        queryRetorno = Navega(queryAlias, documento);
                        FQueryPool[chaveInterna] = queryRetorno;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (Arquivo != null)
                        Arquivo.Close();
                }
            }

            return queryRetorno;
        }

        /// <summary>
        /// Expects a root element "queries" with "query" children carrying a queryAlias attribute,
        /// and returns the inner text of the first child whose alias matches, or an empty string.
        /// </summary>
        private string Navega(string queryAlias, XmlDocument documento)
        {
            XmlNode queryRaiz;
            var retorno = string.Empty;

            queryRaiz = documento.SelectSingleNode("queries");

            if (queryRaiz != null)
            {
                foreach (XmlNode no in queryRaiz.SelectNodes("query"))
                {
                    if (no.Attributes != null && no.Attributes["queryAlias"].Value == queryAlias)
                    {
                        retorno = no.InnerText;
                        break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Uses an XML subfolder of the application base directory when it exists, otherwise the
        /// base directory itself.
        /// </summary>
        private static string ObtemPathDiretorioXML()
        {
            var pathExe = AppDomain.CurrentDomain.BaseDirectory;

            if (!pathExe.EndsWith("\\"))
                pathExe = string.Format("{0}{1}", pathExe, "\\");

            var retorno = string.Format("{0}{1}", pathExe, "XML");

            if (!Directory.Exists(retorno))
                retorno = AppDomain.CurrentDomain.BaseDirectory;

            return retorno;
        }
    }
}
