/*
 * Wraps a list of EBalanca objects in one container.
 */
using System.Collections.Generic;

namespace ConfiguraService.Entidade
{
    public class EListaBalanca
    {
        public List<EBalanca> ListaBalanca { get; set; }
    }
}
