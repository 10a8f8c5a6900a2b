using cloud.zalvivik.Guardian.Shared.Entidade;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    /// <summary>
    /// Objeto de comunicação das informações da fila de veículos
    /// </summary>
    public class FilaVeiculosTO
    {
        #region [ Atributos ]        
        /// <summary>
        /// Initialized to an empty list, so a new instance is never null here, though the setter
        /// still accepts null.
        /// </summary>
        private List<EFilaVeiculo> _listaControleFila = new List<EFilaVeiculo>();
        #endregion

        #region [ Propriedades ]
        /// <summary>
        /// Lista com as entradas ordenadas pela fila de veículos
        /// </summary>
        public List<EFilaVeiculo> ListaControleFila { get => _listaControleFila; set => _listaControleFila = value; }
        #endregion

    }
}
