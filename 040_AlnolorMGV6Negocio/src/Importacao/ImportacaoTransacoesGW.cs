/*
 * Imports gateway transactions delivered in blocks. Each TransacaoBalancaTO in the list is
 * registered as a new record through its own short-lived TransacaoBalancaNegocio. Accumulation
 * follows the MgvIni.GW_AcumuladosViaRecepcaoTransacao setting. A failure on one transaction is
 * logged with its DadosParaLog text and does not stop the rest.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe para importação de transações da gateway em puts(blocos)
    /// </summary>
    class ImportacaoTransacoesGW : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Cached entity description, filled on the first call to DescricaoEntidade.
        /// </summary>
        private string _descricaoEnticade = string.Empty;

        public ImportacaoTransacoesGW(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this import go to their own log file.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoTransacoesGW.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #region Métodos de escrita e leitura

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
			// Only the import state is advanced here; no progress bar is shown for this entity.
			EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "46041");

            // The foreach casts every element to TransacaoBalancaTO, so the list must hold only
            // that type.
            foreach (TransacaoBalancaTO transacao in lista)
            {
                // The setting is read again for each transaction rather than once per block.
                SalvaTransacao(transacao, MgvIni.GW_AcumuladosViaRecepcaoTransacao);
            }
        }

        private void SalvaTransacao(TransacaoBalancaTO transcao, bool acumulaDados)
        {
            try
            {
                // A new business object is created and disposed for each transaction.
                using (TransacaoBalancaNegocio negocio = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio))
                {
                    negocio.TransacaoBalanca = transcao;
                    negocio.NovoRegistro = true;
                    negocio.RegistraTransacao(true, acumulaDados);
                    // Reached only when registration succeeds, so failed transactions are not
                    // counted in the import state.
                    EstadoImportNegocio.IncrementaProcesso();
                }
            }
            catch (DadosInvalidosException err)
            {
                InformacoesLog info = new InformacoesLog();
				TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
				// The translated tag 46043 is used as a format string filled with the
				// transaction's log data and the translated error message.
				string erroText = traducao.TraduzTag(Convert.ToInt32("46043"));
                info.TagOuMensagem = String.Format(erroText, transcao.DadosParaLog(), err.MensagemTraduzida);
                LogErro.RegistraLog(info);
            }

            catch (Exception)
            {
                InformacoesLog info = new InformacoesLog();
                // The code is fixed to "0"; the transaction is identified only by the auxiliary
                // data.
                info.Codigo = "0";
                info.TagOuMensagem = "46046";
				info.InfoAuxiliar = new string[] { transcao.DadosParaLog() };
                LogErro.RegistraLog(info);
            }
        }

        /// <summary>
        /// Retorna a descrição da entidade para a barra de progresso.
        /// </summary>
        /// <returns>Descrição da entidade</returns>
        protected override string DescricaoEntidade()
        {
            // The translation is looked up only while the cached text is empty.
            if (_descricaoEnticade.Length == 0)
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                _descricaoEnticade = traducao.TraduzTag(Convert.ToInt32("46042"));
            }

            return _descricaoEnticade;
        }
        #endregion
    }
}
