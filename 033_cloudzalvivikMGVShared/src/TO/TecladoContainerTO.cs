using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Keys and layer info to be written together. Both lists are null until assigned.
    /// </summary>
    public class TecladoContainerTO
    {
        private List<TeclaTO> ListaTeclas_F;
        private List<InfLayerTecladoTO> ListaLayers_F;

        public TecladoContainerTO()
        {
        }

        /// <summary>
        /// Lista com as teclas a ser gravada.
        /// </summary>
        public List<TeclaTO> ListaTeclas
        {
            get { return this.ListaTeclas_F; }
            set { this.ListaTeclas_F = value; }
        }

        /// <summary>
        /// Lista com as infomações dos Layers do teclado
        /// </summary>
        public List<InfLayerTecladoTO> ListaLayers
        {
            get { return this.ListaLayers_F; }
            set { this.ListaLayers_F = value; }
        }
    }
}
