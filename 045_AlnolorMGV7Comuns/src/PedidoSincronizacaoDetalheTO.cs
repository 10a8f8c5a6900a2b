using System;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Transferable object for synchronization order details.
    /// </summary>
    public class PedidoSincronizacaoDetalheTO : AbstractTO
    {
        private int _quantidadeImportada;

        /// <summary>
        /// Loads a store based on the store code.
        /// </summary>
        public SelecionaTOPorIdHandler<LojaTO> LojaHandler;

        private LojaTO _loja;

        /// <summary>
        /// Describes the order.
        /// </summary>
        public override string DescricaoTO => string.Empty;

        /// <summary>
        /// Store code of the order.
        /// </summary>
        public int CodiogoDaLoja { get; set; }

        /// <summary>
        /// Order code.
        /// </summary>
        public int CodigoDoPedido { get; set; }

        /// <summary>
        /// Synchronization percentage where 100 equals complete and 0 equals not started or unknown.
        /// </summary>
        public int Percentual { get; set; }

        /// <summary>
        /// Number of synchronization attempts.
        /// </summary>
        public int NumeroTentativa { get; set; }

        /// <summary>
        /// Last update date.
        /// </summary>
        public DateTime DataUltimaAtualizacao { get; set; }

        /// <summary>
        /// Store.
        /// </summary>
        public LojaTO Loja
        {
            get
            {
                if (LojaHandler != null)
                {
                    // The handler is only called while no store is cached, with the business unit
                    // as its second argument. A null result is not cached, so the next read calls
                    // the handler again.
                    _loja = _loja ?? LojaHandler(CodiogoDaLoja, NumeroUnidadeNegocio);
                }

                // Every read copies the loaded store's Codigo back into CodiogoDaLoja, so the code
                // follows the store rather than the value used to load it.
                AtualizaCodigoDaLoja();
                return _loja;
            }
            set
            {
                _loja = value;
                AtualizaCodigoDaLoja();
            }
        }

        /// <summary>
        /// Updates the store code.
        /// </summary>
        private void AtualizaCodigoDaLoja()
        {
            if (_loja != null)
            {
                // The leading "0" lets an empty value convert to 0, e.g. "12" becomes "012" and
                // reads as 12. A non-numeric value throws FormatException.
                CodiogoDaLoja = Convert.ToInt32("0" + _loja.Codigo);
            }
        }

        /// <summary>
        /// Messages presented during the process.
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Order status.
        /// </summary>
        public StatusPedidoSincronizacaoEnum StatusPedidoMonitor { get; set; }

        /// <summary>
        /// Business unit number.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Updates the synchronization percentage.
        /// </summary>
        /// <param name="total">Total quantity of items in the store</param>
        /// <param name="quantidadeImportada">Quantity that was imported</param>
        public void AtualizaPercentual(int total, int quantidadeImportada)
        {
            // Imports add up across calls, but total is taken fresh each call. E.g. total 200 with
            // imports of 50 then 70 gives 120 * 100 / 200 = 60. Integer division truncates, so 1
            // of 3 gives 33.
            _quantidadeImportada += quantidadeImportada;
            Percentual = 0;
            if (total > 0)
            {
                Percentual = ((_quantidadeImportada * 100) / total);
            }

            AtualizaStatus();
        }

        /// <summary>
        /// Updates the status.
        /// </summary>
        private void AtualizaStatus()
        {
            // Only exactly 100 sets the success message. Above 100 (imports beyond total), at 0,
            // or from the fifth attempt on, Mensagem keeps its previous value.
            if (Percentual == 100)
            {
                Mensagem = TraducaoAlnolor.TraduzTagCache(
                    Enumerador.RecuperaTraducaoTagAttribute(
                        StatusPedidoSincronizacaoEnum.FinalizadoSucesso).ToString());
                return;
            }

            if (Percentual > 0 && NumeroTentativa < 5)
            {
                Mensagem = TraducaoAlnolor.TraduzTagCache(
                    Enumerador.RecuperaTraducaoTagAttribute(
                        StatusPedidoSincronizacaoEnum.Processando).ToString());
            }
        }
    }
}
