/*
 * Uses the template's export flow but replaces the header with one line, "M: " followed by the
 * database version of the business unit's store. Setup shows progress code 66502 and logs to
 * ErroExportacaoStatus.log.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoStatus : ExportacaoTemplateAbstract
    {
        public ExportacaoStatus(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("66502");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoStatus.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void EscreveCabecalho(StreamWriter stream)
        {
            //Escreve versão
            CfgPainelControleNegocio cfgNeg = new CfgPainelControleNegocio(NumeroUnidadeNegocio);
            cfgNeg.CarregaConfiguracaoAtual();

            LojaNegocio lojaNeg = new LojaNegocio();
            // The store is looked up by the business unit number. Funcoes.VersaoBanco receives
            // that store's connection string with the password unmasked.
            string versao = Funcoes.VersaoBanco(lojaNeg.SelecionaPorCodigo(NumeroUnidadeNegocio).StringConexaoSenhaDesmascarada);
            stream.WriteLine("M: " + versao);
        }
    }
}
