using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    /// <summary>
    /// This exporter uses the base template with image-specific progress and log file settings.
    /// </summary>
    class ExportacaoImagem : ExportacaoTemplateAbstract
    {
        /// <summary>
        /// Which images of a label the exported image file is for (header, footer or all).
        /// </summary>
        public enum PosicaoImagemEnum
        {
            TODAS,
            PRIMEIRA,
            ULTIMA
        }

        public ExportacaoImagem(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            // The log file name decides where errors from this export are written.
            BarraProgresso.ExibeProgresso("71501");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoImagem.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
