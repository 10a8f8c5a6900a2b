/*
 * Records every scale transaction in the imported list as a new entry for the business unit, with
 * accumulation turned on or off by the GW_AcumuladosViaRecepcaoTransacao setting. Each transaction
 * gets its own business object, and a failure is logged with the transaction's log data so the
 * remaining ones are still recorded.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class ImportacaoTransacoesGW : ImportacaoTemplateAbstract
    {
        private string _descricaoEnticade = string.Empty;

        #region Construtores
        public ImportacaoTransacoesGW(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoTransacoesGW.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "46041");
            // Every element must be a TransacaoBalancaTO; this importer updates only the import
            // state and shows no progress bar.
            foreach (TransacaoBalancaTO transacao in lista)
            {
                SalvaTransacao(transacao, MgvIni.GW_AcumuladosViaRecepcaoTransacao);
            }
        }

        private void SalvaTransacao(TransacaoBalancaTO transcao, bool acumulaDados)
        {
            try
            {
                using (TransacaoBalancaNegocio transacaoNegocio = new TransacaoBalancaNegocio(NumeroUnidadeNegocio))
                {
                    transacaoNegocio.TransacaoBalanca = transcao;
                    transacaoNegocio.NovoRegistro = true;
                    transacaoNegocio.RegistraTransacao(true, acumulaDados);
                    // Reached only after RegistraTransacao returns, so a failed transaction does
                    // not advance the count.
                    EstadoImportNegocio.IncrementaProcesso();
                }
            }
            catch (DadosInvalidosException erro)
            {
                InformacoesLog log = new InformacoesLog();
                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("46043"));
                log.TagOuMensagem = string.Format(mensagem, transcao.DadosParaLog(), erro.MensagemTraduzida);
                LogErro.RegistraLog(log);
            }
            catch (Exception)
            {

                // Any other error is logged under tag 46046 with Codigo "0" and the transaction's
                // log data.
                InformacoesLog log = new InformacoesLog();
                log.Codigo = "0";
                log.TagOuMensagem = "46046";
                log.InfoAuxiliar = new string[] { transcao.DadosParaLog() };
                LogErro.RegistraLog(log);

            }
        }

        protected override string DescricaoEntidade()
        {
            // Translated on the first call and reused; an empty translation is looked up again.
            if (_descricaoEnticade.Length == 0)
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                _descricaoEnticade = traducao.TraduzTag(Convert.ToInt32("46042"));
            }

            return _descricaoEnticade;
        }
    }
}
