/*
 * Envelope for an IoT message. Six string properties, all named in lowercase, carry the
 * application, device id, opcode, type and version, with the payload in dados.
 */
namespace priralix.iot.cloud.prix.core.Registration
{
    public class MensagemIoT
    {
        #region Fields

        private string aplicacao1;

        private string dados1;

        private string deviceid1;

        private string opcode1;

        private string tipo1;

        private string versao1;

        #endregion Fields

        #region Constructors

        public MensagemIoT()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Each property only returns or stores its field, and all six are null on a new instance.
        /// </summary>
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
        /// The payload is text here, so structured content must be encoded into this string and
        /// parsed again by the reader. MensagemRecepcaoP03C has the same six names but types dados
        /// as object.
        /// </summary>
        public string dados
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
