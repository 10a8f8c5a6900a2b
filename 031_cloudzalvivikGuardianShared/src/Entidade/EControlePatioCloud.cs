/*
 * Groups a list of EControlePatio records under one yard sequential, so they travel as a single
 * object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EControlePatioCloud : EBase
    {
        #region Construtores
        #endregion

        #region Propriedades
        [DataMember]
        public int PatioSequencial { get; set; }

        [DataMember]
        public List<EControlePatio> ListaControlePatio { get; set; }
        #endregion
    }
}
