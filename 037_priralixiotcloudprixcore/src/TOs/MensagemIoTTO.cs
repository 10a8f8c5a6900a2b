/*
 * Holds a device id, a key and a message body as three strings. The lowercase property names match
 * the private fields without their trailing 1.
 */
namespace priralix.iot.cloud.prix.core.TOs
{
    public class MensagemIoTTO
    {
        #region Fields

        private string deviceId1;

        private string chave1;

        private string mensagem1;

        #endregion Fields

        #region Constructors

        public MensagemIoTTO()
        {
        }

        #endregion Constructors

        #region Properties

        public string deviceId
        {
            get
            {
                return deviceId1;
            }

            set
            {
                deviceId1 = value;
            }
        }

        /// <summary>
        /// chave is stored as given, with no format or length check, and is null until set.
        /// </summary>
        public string chave
        {
            get
            {
                return chave1;
            }

            set
            {
                chave1 = value;
            }
        }

        public string mensagem
        {
            get
            {
                return mensagem1;
            }

            set
            {
                mensagem1 = value;
            }
        }

        #endregion Properties
    }
}
