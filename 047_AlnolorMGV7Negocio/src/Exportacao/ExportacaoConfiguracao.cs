/*
 * Exports one business unit's application configuration in one of two forms: an indented UTF-8 XML
 * dump of a DataSet that embeds its own schema, or the JSON of an integration TO. Each override
 * fetches its data fresh through a ConfiguracaoAplicacaoNegocio that is opened and disposed per
 * call. The JSON override ignores the TO list the template hands it.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    internal class ExportacaoConfiguracao : ExportacaoTemplateAbstract
    {
        public ExportacaoConfiguracao(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("112001");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoConfiguracao.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            // Turns on the base flag ExportaViaXML, which this class pairs with its
            // RealizaExportacaoViaXML override.
            ExportaViaXML = true;
        }

        protected override bool RealizaExportacaoViaXML(string nomeArquivoSaida)
        {
            BarraProgresso.CalculaIncremento(7);
            DataSet ds = ObtemDataset();

            // The XmlTextWriter creates or overwrites nomeArquivoSaida in UTF-8. The using block
            // closes it, so the file is flushed before progress advances.
            using (var reader = new System.Xml.XmlTextWriter(nomeArquivoSaida, System.Text.Encoding.UTF8))
            {
                reader.Indentation = 2;
                reader.Formatting = System.Xml.Formatting.Indented;
                // WriteSchema puts the table and column definitions inline with the data, so
                // DataSet.ReadXml can rebuild the same structure from this file alone.
                ds.WriteXml(reader, XmlWriteMode.WriteSchema);
            }

            BarraProgresso.IncrementaProgresso();
            return true;
        }

        /// <summary>
        /// The file content comes entirely from the configuration TO, serialized with default
        /// Json.NET settings and written over any existing file.
        /// </summary>
        protected override bool RealizaExportacaoViaJSON(string caminhoCompletoArquivo, List<AbstractTO> listaTOs, Encoding encoding)
        {
            string jsonConf = JsonConvert.SerializeObject(ObtemConfiguracaoAplicacaoIntegracaoTO());
            File.WriteAllText(caminhoCompletoArquivo, jsonConf, encoding);

            return true;
        }

        private DataSet ObtemDataset()
        {
            using (ConfiguracaoAplicacaoNegocio confAplicNeg = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                return confAplicNeg.ObtemDadosExportacao();
            }
        }

        private ConfiguracaoAplicacaoIntegracaoTO ObtemConfiguracaoAplicacaoIntegracaoTO()
        {
            using (ConfiguracaoAplicacaoNegocio confAplicNeg = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                return confAplicNeg.ObtemTODeIntegracao();
            }
        }
    }
}
