using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Alnolor.MGV6.Comuns.Utils
{
    public class LeitorQuery
    {
        #region Fields
        private static LeitorQuery FInstancia;
        Hashtable FQueryPool = new Hashtable();
        #endregion

        #region Contructor
        private LeitorQuery()
        {
        }
        #endregion

        #region Methods

        public static LeitorQuery ObtemInstancia()
        {
            if (FInstancia == null)
            {
                FInstancia = new LeitorQuery();
            }

            return FInstancia;
        }

        /// <summary>
        /// Retona a query pelo seu alias buscando o arquivo pelo tipo.
        /// </summary>
        /// <param name="queryAlias">Alia da query.</param>
        /// <param name="tipo">Tipo do objeto que a chamou./param>
        /// <returns></returns>
        public string ObtemQuery(string queryAlias, Type tipo)
        {
            string fileName = string.Format("{0}{1}", tipo.FullName, ".XML");
            fileName = fileName.Replace("Alnolor","TALNEVAN");
            return ObtemQuery(queryAlias, fileName);
        }

        /// <summary>
        /// Obtem a query pelo alias fornecido/.
        /// </summary>
        /// <param name="queryAlias">Alias da sql. </param>
        /// <param name="fileName">Diretorio e nome do arquivo. - Use ClassName.FullName</param>
        /// <returns></returns>
        public string ObtemQuery(string queryAlias, string fileName)
        {
            //Traz a query do cache
            string resultado = string.Empty;
            string indicePool = fileName + "." + queryAlias;

            if (FQueryPool.Contains(indicePool))
                resultado = FQueryPool[indicePool].ToString().Trim();


            if (resultado == string.Empty)
            {
                FileStream arquivo = null;
                XmlDocument documento = new XmlDocument();
                documento.XmlResolver = null;

                string pathXML = ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO;

                try
                {
                    pathXML = string.Format(pathXML, ObtemPathDiretorioXML(), fileName);

                    if (File.Exists(pathXML))
                    {
                        arquivo = File.OpenRead(pathXML);
                        documento.Load(arquivo);
                        resultado = Navega(queryAlias, documento);

                        FQueryPool[indicePool] = resultado;
                        
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (arquivo != null) { arquivo.Close(); }
                }
            }
            return resultado;
        }

        /// <summary>
        /// Procura a tag do manifest pelo seu nome e formata o XmlDocument.
        /// </summary>
        /// <param name="queryAlias">Nome da tag.</param>
        /// <param name="documento">Documento passado para mapear as informações.</param>
        /// <returns></returns>
        private string Navega(string queryAlias, XmlDocument documento)
        {
            XmlNode xmlNoArquivo;
            string queryResultado = string.Empty;

            //Obtem os dados do manifesto
            xmlNoArquivo = documento.SelectSingleNode("queries");
            if (xmlNoArquivo != null)
            {
                XmlNodeList listaQueries = xmlNoArquivo.SelectNodes("query");

                foreach (XmlNode no in listaQueries)
                {
                    if (no.Attributes != null && no.Attributes["queryAlias"].Value == queryAlias)
                    {
                        queryResultado = no.InnerText;
                        break;
                    }
                }
            }

            return queryResultado;
        }

        /// <summary>
        /// Retorna o diretorio onde o XML se encontra.
        /// </summary>
        /// <returns></returns>
        private static string ObtemPathDiretorioXML()
        {
            string diretorio = AppDomain.CurrentDomain.BaseDirectory;

            if (!diretorio.EndsWith("\\"))
            {
                diretorio = string.Format("{0}{1}", diretorio, "\\");
            }

            string pathXML = string.Format("{0}{1}", diretorio, "XML");

            if (!Directory.Exists(pathXML))
            {
                pathXML = AppDomain.CurrentDomain.BaseDirectory;
            }
            return pathXML;
        }
        #endregion
    }
}
