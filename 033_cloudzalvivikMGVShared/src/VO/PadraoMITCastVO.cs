/*
 * Serializable holder of a single public Id field, which defaults to zero.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.VO
{
    [Serializable]
    public class PadraoMITCastVO
    {
        public int Id;

        public PadraoMITCastVO()
        {

        }
    }
}
