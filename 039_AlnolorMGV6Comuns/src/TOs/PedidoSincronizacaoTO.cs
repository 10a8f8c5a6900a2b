/*
 * Holds a synchronization request and its detail rows. The details either come from Adicionar
 * calls or are loaded lazily through DetalhesHandler, using the request's code and business unit
 * number. The constructor starts with an empty list, which the Adicionar overloads append to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// PedidoSincronizacao (tabela ppedidosincronizacao e detalhe pitempedidosincronizacao)
    /// </summary>
    public class PedidoSincronizacaoTO : AbstractTO
    {
        #region GetterSetter

        public TipoDePedidoEnum TipoDePedido { get; set; }

        public string Solicitante { get; set; }

        public TipoDeSincronizacaoEnum TipoDeSincronizacao { get; set; }

        public bool Simultaneidade { get; set; }

        public DateTime DataSolicitacao { get; set; }

        public DateTime? DataProcessamento { get; set; }

        public override string DescricaoTO
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Backing list shared by the Detalhes property and the Adicionar overloads.
        /// </summary>
        private List<PedidoSincronizacaoDetalheTO> _detalhes;

        /// <summary>
        /// Optional loader that Detalhes calls with the request code and business unit to fetch
        /// stored details.
        /// </summary>
        public SelecionaTOsPorIdHandler<PedidoSincronizacaoDetalheTO> DetalhesHandler = null;

        public IEnumerable<PedidoSincronizacaoDetalheTO> Detalhes
        {
            get
            {
                // Without a handler, the getter returns whatever was set or added.
                if (this.DetalhesHandler != null)
                {
                    // Loads only while the list is empty. Adding details before the first read
                    // therefore stops the handler from being called. If the handler returns
                    // nothing, it is called again on every read.
                    if (this._detalhes == null || this._detalhes.Count == 0)
                        this._detalhes = this.DetalhesHandler(Convert.ToInt32(this.Codigo), this.NumeroUnidadeNegocio).ToList();
                }

                return this._detalhes;
            }
            set
            {
                // A null value becomes an empty list, so the getter without a handler never
                // returns null after a set.
                if (value == null)
                    this._detalhes = new List<PedidoSincronizacaoDetalheTO>();
                else
                    this._detalhes = value.ToList();
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

        public StatusPedidoSincronizacaoEnum StatusDoPedido { get; set; }

        #endregion GetterSetter

        public PedidoSincronizacaoTO()
        {
            // Adicionar relies on this list existing.
            this._detalhes = new List<PedidoSincronizacaoDetalheTO>();
        }

        #region Métodos Publicos

        /// <summary>
        /// Holds the message used when details passed to Adicionar are null.
        /// </summary>
        private struct CONSTANTES
        {
            public const string DETALHE_NAO_PODEM_SER_NULAS = "Detalhe informadas estão nulas.";            
        }
        
        /// <summary>
        /// Adiciona detalhes do pedido
        /// </summary>
        public void Adicionar(params PedidoSincronizacaoDetalheTO[] detalhes)
        {
            // A null array throws, while an empty array just adds nothing.
            if (detalhes == null)
                throw new Exception(CONSTANTES.DETALHE_NAO_PODEM_SER_NULAS);

            if (detalhes.Any())
            {
                // Each item goes through the single-item overload, so a null element throws after
                // the earlier elements were already added.
                foreach (PedidoSincronizacaoDetalheTO item in detalhes)
                    this.Adicionar(item);
            }
        }

        /// <summary>
        /// Adiciona detalhes do pedido
        /// </summary>
        public void Adicionar(Action<PedidoSincronizacaoDetalheTO> actionLoja)
        {
            // Creates an empty detail, lets the caller fill it, then appends it. The action is not
            // checked, so a null action throws before anything is added.
            PedidoSincronizacaoDetalheTO detalhe = new PedidoSincronizacaoDetalheTO();
            actionLoja(detalhe);
            this._detalhes.Add(detalhe);
        }

        /// <summary>
        /// Adiciona detalhes do pedido
        /// </summary>
        public void Adicionar(PedidoSincronizacaoDetalheTO detalhe)
        {
            // Rejects a null detail with the same message as a null array.
            if (detalhe == null)
                throw new Exception(CONSTANTES.DETALHE_NAO_PODEM_SER_NULAS);

            this._detalhes.Add(detalhe);
        }

        #endregion Métodos Publicos
    }
}
