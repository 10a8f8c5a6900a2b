/*
 * Holds one MAC address request: the equipment serial, the value to register, the requester and
 * whether manual mode applies. Each value is stored through a plain property.
 */
namespace priralix.iot.cloud.prix.core.TOs
{
    public class DadosSolicitacaoMacAddress
    {
        #region Fields

        private string serialEquipamento;

        /// <summary>
        /// Kept as a long rather than text. A 48-bit value read as an integer tops out at
        /// 281474976710655, well inside the long range, and 0 is also the default when nothing was
        /// set.
        /// </summary>
        private long macAddressParaRegistro;

        /// <summary>
        /// Email de quem enviou esta requisição para o MACAddress ser gerado
        /// </summary>
        private string emailRequisitante;

        /// <summary>
        /// Defaults to false, so ModoManual is off unless a caller sets it.
        /// </summary>
        private bool modoManual;

        #endregion Fields

        #region Constructors

        public DadosSolicitacaoMacAddress()
        {
        }

        #endregion Constructors

        #region Properties

        public string SerialEquipamento
        {
            get
            {
                return serialEquipamento;
            }

            set
            {
                serialEquipamento = value;
            }
        }

        public long MacAddressParaRegistro
        {
            get
            {
                return macAddressParaRegistro;
            }

            set
            {
                macAddressParaRegistro = value;
            }
        }

        public string EmailRequisitante
        {
            get
            {
                return emailRequisitante;
            }

            set
            {
                emailRequisitante = value;
            }
        }

        public bool ModoManual
        {
            get
            {
                return modoManual;
            }

            set
            {
                modoManual = value;
            }
        }

        #endregion Properties
    }
}
