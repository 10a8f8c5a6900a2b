/*
 * Extends InfoRegistroLMP with a MAC address and a language string; the constructor only calls the
 * base.
 */
using cloud.zalvivik.LMP.Shared.TO;

namespace talnevan.lmp.comuns.TOs
{
    public class InfoRegistroLMPV2 : InfoRegistroLMP
    {
        public InfoRegistroLMPV2() : base()
        {
        }

        /// <summary>
        /// Grave 12 caracteres sendo HEXA
        /// </summary>
        private string macAddress;

        /// <summary>
        /// Grave 12 caracteres sendo HEXA
        /// </summary>
        public string MacAddress
        {
            get
            {
                return macAddress;
            }

            // Stores any value as given; the 12-character hexadecimal form is not checked here.
            set
            {
                macAddress = value;
            }
        }

        private string lang;

        public string Lang
        {
            get
            {
                return lang;
            }

            // Any string is accepted; no language format is enforced.
            set
            {
                lang = value;
            }
        }

    }
}
