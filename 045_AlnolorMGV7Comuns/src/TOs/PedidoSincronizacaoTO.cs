/*
 * Represents a synchronization request with its type, requester, sync kind, simultaneity flag,
 * dates, business unit number and status, plus a list of detail items. Details can be added
 * through the Adicionar overloads, assigned as a whole, or loaded on demand. When DetalhesHandler
 * is set and the list is empty, reading Detalhes calls the handler with the numeric Codigo and
 * NumeroUnidadeNegocio and keeps the result. For loading to work, Codigo must be numeric and
 * NumeroUnidadeNegocio set before that first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class PedidoSincronizacaoTO : AbstractTO
    {
        #region Private Fields

        private List<PedidoSincronizacaoDetalheTO> _detalhes;

        #endregion

        /// <summary>
        /// Optional loader for the details. While it is null, Detalhes only returns items that were
        /// added or assigned.
        /// </summary>
        public SelecionaTOsPorIdHandler<PedidoSincronizacaoDetalheTO> DetalhesHandler;

        #region Constructor

        public PedidoSincronizacaoTO()
        {
            _detalhes = new List<PedidoSincronizacaoDetalheTO>();
        }
            
        #endregion

        #region Public Properties

        public TipoDePedidoEnum TipoDePedido { get; set; }

        public string Solicitante { get; set; }

        public TipoDeSincronizacaoEnum TipoDeSincronizacao { get; set; }

        public bool Simultaneidade { get; set; }       

        public DateTime DataSolicitacao { get; set; }

        public DateTime? DataProcessamento { get; set; }

        private struct CONSTANTES
        {
            public const string DETALHE_NAO_PODEM_SER_NULAS = "Detalhe informadas estão nulas.";
        }

        public override string DescricaoTO
        {
            get
            {
                return string.Empty;
            }
        }

        public IEnumerable<PedidoSincronizacaoDetalheTO> Detalhes
        {
            get
            {
                if (DetalhesHandler != null)
                {
                    // The handler runs only while the list is empty, so after a load that returns
                    // items it is not called again. A load that returns nothing is repeated on
                    // every read. Items added before the first read stop the load from happening
                    // at all.
                    if(_detalhes == null || _detalhes.Count == 0)
                    _detalhes = DetalhesHandler.Invoke(Convert.ToInt32(this.Codigo), NumeroUnidadeNegocio).ToList();
                }

                return _detalhes;
            }
            set
            {
                // Assigning null resets to an empty list, so the Adicionar overloads can always
                // append.
                if (value == null)
                {
                    _detalhes = new List<PedidoSincronizacaoDetalheTO>();
                }
                else
                {
                    _detalhes = value.ToList();
                }
            }
        }

        public void Adicionar(params PedidoSincronizacaoDetalheTO[] detalhes)
        {
            if (detalhes == null)
                throw new Exception(CONSTANTES.DETALHE_NAO_PODEM_SER_NULAS);

            // Each item goes through the single-item overload. A null element throws there, after
            // the earlier elements have already been added.
            if (detalhes.Any())
            {
                foreach (var itemDetalhe in detalhes)
                {
                    Adicionar(itemDetalhe);
                }
            }
        }

        public void Adicionar(Action<PedidoSincronizacaoDetalheTO> actionLoja)
        {
            PedidoSincronizacaoDetalheTO detalhe = new PedidoSincronizacaoDetalheTO();
            // The callback fills in the new detail before it is stored. If the callback throws,
            // nothing is added.
            actionLoja(detalhe);
            _detalhes.Add(detalhe);
        }

        public void Adicionar(PedidoSincronizacaoDetalheTO detalhe)
        {            
            if (detalhe == null)
                throw new Exception(CONSTANTES.DETALHE_NAO_PODEM_SER_NULAS);

            _detalhes.Add(detalhe);
        }

        /// <summary>
        /// Número da Unidade de Negócio do pedido de sincronização.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }

        public StatusPedidoSincronizacaoEnum StatusDoPedido { get; set; }
        #endregion
    }
}
