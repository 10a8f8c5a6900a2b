/*
 * Transports a list of ECamera entities. The list starts empty, but the setter stores whatever
 * list it gets, null included.
 */
using System.Collections.Generic;
using cloud.zalvivik.Guardian.Shared.Entidade;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class CamerasOcrTO
    {
        private List<ECamera> camerasField = new List<ECamera>();

        public List<ECamera> Cameras
        {
            get
            {
                return this.camerasField;
            }
            set
            {
                this.camerasField = value;
            }
        }
    }

}
