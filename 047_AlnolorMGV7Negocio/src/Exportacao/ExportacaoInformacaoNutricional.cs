/*
 * Exports nutritional-information records through the shared export template. The constructor sets
 * the progress message and the error log name and unit, as the sibling exporters do. Its own logic
 * is the JSON path, which writes the records to the file itself and then hands control back to the
 * base implementation for the result.
 */
namespace Alnolor.MGV7.Negocio.Exportacao {
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Newtonsoft.Json;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Métodos necessários para exportar o arquivo de InformacaoNutricional
    /// </summary>
    internal class ExportacaoInformacaoNutricional : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de InformacaoNutricional
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutInformacaoNutricional</param>
        public ExportacaoInformacaoNutricional(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio) {
            BarraProgresso.ExibeProgresso("68501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoInformacaoNutricional.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override bool RealizaExportacaoViaJSON(string caminhoCompletoArquivo, List<AbstractTO> listaTOs, Encoding encoding) {
            // Cast throws InvalidCastException if any element of listaTOs is not an
            // InformacaoNutricionalTO, so a mixed list fails before anything is written.
            var json = JsonConvert.SerializeObject(listaTOs.Cast<InformacaoNutricionalTO>().ToList());
            // WriteAllText creates the file or overwrites an existing one at that path, using the
            // caller's encoding.
            File.WriteAllText(caminhoCompletoArquivo, json, encoding);
            // The return value comes from the base implementation, which runs only after the JSON
            // file is already on disk.
            return base.RealizaExportacaoViaJSON(caminhoCompletoArquivo, listaTOs, encoding);
        }
    }
}
