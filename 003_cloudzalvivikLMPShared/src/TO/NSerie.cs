/*
 * A serial number split into plant and serial char arrays. The Equals methods in InfoHK and
 * LicencaAlnolor compare only Serie and ignore Planta.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class NSerie
    {
        private char[] _Planta;
        private char[] _Serie;

        public char[] Serie
        {
            get
            {
                return _Serie;
            }

            set
            {
                _Serie = value;
            }
        }

        public char[] Planta
        {
            get
            {
                return _Planta;
            }

            set
            {
                _Planta = value;
            }
        }
    }
}
