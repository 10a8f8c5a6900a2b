using System.Collections;
using System.Collections.Generic;

namespace Alnolor.Componentes.AuditoriaAlnolor
{
    /// <summary>
    /// Audit entry for a property whose value is a list; the items are held as a non-generic IList.
    /// </summary>
    public class DadosAuditoriaListaVO : DadosAuditoriaVO
    {
        #region PROPRIEDADES

        /// <summary>
        /// Armazena o valor das propriedades do tipo do objeto atual. 
        /// </summary>
        public IList ListaPropriedades { get => listaPropriedades; set => listaPropriedades = value; }
        #endregion PROPRIEDADES
        /// <summary>
        /// Null until assigned; readers must handle a missing list.
        /// </summary>
        private IList listaPropriedades;
    }
}
