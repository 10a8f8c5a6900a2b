/*
 * Describes a keyboard whose layers are loaded on demand. The owner supplies the LayersDoTeclado
 * callback, and the first read of ListaLayers, or of its alias ListaTeclas, calls it with Codigo
 * and NumeroUnidadeNegocio, copies the result into a list and caches it. Both values must
 * therefore be set before that first read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Atributos;
using System.Linq;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class TecladoTO : AbstractTO
    {
        public delegate IEnumerable<InfLayerTecladoTO> LayerTecladoHandle(string codigoDoTeclado, int numeroUnidadeDeNegocio);

        public LayerTecladoHandle LayersDoTeclado;

        [IgnoreDataMember()]
        public int NumeroUnidadeNegocio { get; set; }

        private string FObservacao = string.Empty;
        private DateTime FDataHora = DateTime.Now;

        [IgnoraAtributoExportacao]
        private List<InfLayerTecladoTO> _listaLayers;


        [DataMember()]
        public string Observacao
        {
            get { return this.FObservacao; }
            set { this.FObservacao = value; }
        }

        [IgnoreDataMember()]
        public DateTime DataHora
        {
            get { return this.FDataHora; }
            set { this.FDataHora = value; }
        }

        [IgnoreDataMember()]
        public List<InfLayerTecladoTO> ListaTeclas
        {
            get { return this.ListaLayers; }
            set { this.ListaLayers = value; }
        }

        [DataMember()]
        public List<InfLayerTecladoTO> ListaLayers
        {
            get
            {
                if (this.LayersDoTeclado != null)
                {
                    // Loads only while the cache is null, so later changes to Codigo or
                    // NumeroUnidadeNegocio take effect only after the setter clears it.
                    // Serializing ListaLayers as a data member reads this getter and can trigger
                    // the load.
                    this._listaLayers = this._listaLayers ?? this.LayersDoTeclado(Codigo, this.NumeroUnidadeNegocio).ToList();
                }

                return this._listaLayers;
            }

            set
            {
                this._listaLayers = value;
            }
        }

        [IgnoreDataMember()]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
