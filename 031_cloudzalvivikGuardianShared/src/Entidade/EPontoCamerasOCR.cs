/*
 * Pairs a point identifier with its camera entries. The list starts empty rather than null.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EPontoCamerasOCR
    {

        public EPontoCamerasOCR()
        {

        }

        public string IdPonto { get; set; }
        public IList<ECameraTempo> Cameras { get; set; } = new List<ECameraTempo>();

    }





}
