/*
 * Has the same envelope shape as MensagemIoT, with lowercase properties for application, device
 * id, opcode, type and version. The difference is that dados is declared object, so a payload can
 * be held without first turning it into text.
 */
using cloud.zalvivik.comuns.portable;

namespace priralix.iot.cloud.prix.core.Registration
{
    public class MensagemRecepcaoP03C
    {
        #region Fields

        private string aplicacao1;

        private object dados1;

        private string deviceid1;

        private string opcode1;

        private string tipo1;

        private string versao1;

        #endregion Fields

        #region Constructors

        public MensagemRecepcaoP03C()
        {
        }

        #endregion Constructors

        #region Properties

        public string aplicacao
        {
            get
            {
                return aplicacao1;
            }

            set
            {
                aplicacao1 = value;
            }
        }

        /// <summary>
        /// Because the type is object, the compiler checks nothing about the payload. Code reading
        /// dados must test or cast its runtime type, and null here means no payload was assigned.
        /// </summary>
        public object dados
        {
            get
            {
                return dados1;
            }

            set
            {
                dados1 = value;
            }
        }

        public string deviceid
        {
            get
            {
                return deviceid1;
            }

            set
            {
                deviceid1 = value;
            }
        }

        public string opcode
        {
            get
            {
                return opcode1;
            }

            set
            {
                opcode1 = value;
            }
        }

        public string tipo
        {
            get
            {
                return tipo1;
            }

            set
            {
                tipo1 = value;
            }
        }

        public string versao
        {
            get
            {
                return versao1;
            }

            set
            {
                versao1 = value;
            }
        }

        #endregion Properties
    }
}
