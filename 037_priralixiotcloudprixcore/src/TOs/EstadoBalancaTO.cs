/*
 * Reports the state of one DeviceId as three int values, NCargaBal, NCargaProg and
 * EstadoComunicacao. Each is set and read through a property with no checks.
 */
using cloud.zalvivik.comuns.portable.TO;
using priralix.iot.cloud.prix.core.Enums;

namespace priralix.iot.cloud.prix.core.TOs
{
    public class EstadoBalancaTO
    {
        #region Fields

        private string deviceId;

        /// <summary>
        /// NCargaBal and NCargaProg are separate ints; nothing here compares them or keeps them in
        /// step.
        /// </summary>
        private int nCargaBal;

        private int nCargaProg;

        /// <summary>
        /// The communication state is a plain int, so any integer is accepted and its meaning is
        /// decided by the reading code. The default 0 is indistinguishable from an unset value.
        /// </summary>
        private int estadoComunicacao;

        #endregion Fields

        #region Constructors

        public EstadoBalancaTO()
        {
        }

        #endregion Constructors

        #region Properties

        public string DeviceId
        {
            get
            {
                return deviceId;
            }

            set
            {
                deviceId = value;
            }
        }

        public int NCargaBal
        {
            get
            {
                return nCargaBal;
            }

            set
            {
                nCargaBal = value;
            }
        }

        public int NCargaProg
        {
            get
            {
                return nCargaProg;
            }

            set
            {
                nCargaProg = value;
            }
        }

        public int EstadoComunicacao
        {
            get
            {
                return estadoComunicacao;
            }

            set
            {
                estadoComunicacao = value;
            }
        }

        #endregion Properties
    }
}
