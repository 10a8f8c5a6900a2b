/*
 * Data holder whose layer list can be loaded on demand through an assignable delegate and is
 * cached in a field after the first read.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TecladoTO : AbstractTO
    {
        #region Campos

        private System.Collections.Generic.List<InfLayerTecladoTO> ListaLayers_F;
        private String Observacao_F = string.Empty;
        /// <summary>
        /// DataHora defaults to the local time at construction.
        /// </summary>
        private DateTime DataHora_F = DateTime.Now;
        private int NumeroUnidadeNegocio_F;

        #endregion Campos
        #region Construtores

        public TecladoTO() : base() { }
        #endregion Construtores
        #region Propriedades

        /// <summary>
        /// LayersDoTeclado is a public delegate field that a caller wires after construction; it
        /// receives the inherited Codigo and NumeroUnidadeNegocio.
        /// </summary>
        public delegate IEnumerable<InfLayerTecladoTO> LayerTecladoHandle(string codigoDoTeclado, int numeroUnidadeDeNegocio);
        public LayerTecladoHandle LayersDoTeclado;

        public string Observacao
        {
            get
            {
                return this.Observacao_F;
            }
            set
            {
                this.Observacao_F = value;
            }
        }

        public DateTime DataHora
        {
            get
            {
                return this.DataHora_F;
            }
            set
            {
                this.DataHora_F = value;
            }
        }

        public List<InfLayerTecladoTO> ListaLayers
        {
            get
            {
                if (LayersDoTeclado != null)
                {
                    // The delegate runs only when no list is cached. Its result is materialized
                    // with ToList and kept, so later reads reuse it, and setting ListaLayers to
                    // null makes the next read call the delegate again. A delegate that returns
                    // null makes ToList throw.
                    ListaLayers_F = (ListaLayers_F == null) ? LayersDoTeclado(Codigo, NumeroUnidadeNegocio).ToList() : ListaLayers_F;
                }

                return ListaLayers_F;
            }
            set
            {
                this.ListaLayers_F = value;
            }
        }

        public override string DescricaoTO => this.Codigo;

        public Int32 NumeroUnidadeNegocio { get => NumeroUnidadeNegocio_F; set => NumeroUnidadeNegocio_F = value; }
        #endregion Propriedades
    }
}
