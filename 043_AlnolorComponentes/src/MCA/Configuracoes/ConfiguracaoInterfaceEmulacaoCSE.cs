/*
 * Stores the settings for an emulation interface. These are a flag for generic digital I/O and
 * four serial channels, A to D, each with its own enable flag, port number and serial interface
 * type. A control port and a port for input-state commands complete the set. Every property passes
 * its value through unchanged, so nothing here checks ranges or relations between fields.
 */
using Alnolor.Componentes.MCA.Enums;

namespace Alnolor.Componentes.MCA.Configuracoes
{
    /// <summary>
    /// In a default instance every flag is false and every port is 0, so all six ports hold the
    /// same number until they are set.
    /// </summary>
    public struct ConfiguracaoInterfaceEmulacaoCSE
    {
        #region Atributos

        /// <summary>
        /// Independent of the serial-channel flags; enabling it changes no other field.
        /// </summary>
        private bool habilitaIODigitaisGenericas;
        /// <summary>
        /// Each channel's enable flag is separate from its port and type. A channel can be disabled
        /// yet keep a port number, or be enabled while its port is still 0.
        /// </summary>
        private bool habilitaPortaSerialAGenerica;
        private bool habilitaPortaSerialBGenerica;
        private bool habilitaPortaSerialCGenerica;
        private bool habilitaPortaSerialDGenerica;
        /// <summary>
        /// PortaControle, the four serial ports and PortaComandosEstadoEntrada are unrelated ints,
        /// and nothing stops two of them from holding the same number.
        /// </summary>
        private int portaControle;
        private int portaSerialA;
        private int portaSerialB;
        private int portaSerialC;
        private int portaSerialD;
        private int portaComandosEstadoEntrada;
        /// <summary>
        /// Interface types are kept per channel, so channels A to D may each use a different one.
        /// </summary>
        private EnumTipoInterfaceSerial tipoInterfaceSerialA;
        private EnumTipoInterfaceSerial tipoInterfaceSerialB;
        private EnumTipoInterfaceSerial tipoInterfaceSerialC;
        private EnumTipoInterfaceSerial tipoInterfaceSerialD;
        #endregion

        #region Propriedades

        public bool HabilitaIODigitaisGenericas
        {
            get
            { return habilitaIODigitaisGenericas; }

            set
            { habilitaIODigitaisGenericas = value; }
        }

        public bool HabilitaPortaSerialAGenerica
        {
            get 
            { return habilitaPortaSerialAGenerica; }

            set 
            { habilitaPortaSerialAGenerica = value; }
        }

        public bool HabilitaPortaSerialBGenerica
        {
            get
            { return habilitaPortaSerialBGenerica; }

            set
            { habilitaPortaSerialBGenerica = value; }
        }

        public bool HabilitaPortaSerialCGenerica
        {
            get
            { return habilitaPortaSerialCGenerica; }

            set
            { habilitaPortaSerialCGenerica = value; }
        }

        public bool HabilitaPortaSerialDGenerica
        {
            get
            { return habilitaPortaSerialDGenerica; }

            set
            { habilitaPortaSerialDGenerica = value; }
        }

        public int PortaControle
        {
            get
            { return portaControle; }

            set
            { portaControle = value; }
        }

        public int PortaSerialA
        {
            get
            { return portaSerialA; }

            set
            { portaSerialA = value; }
        }

        public int PortaSerialB
        {
            get
            { return portaSerialB; }

            set
            { portaSerialB = value; }
        }

        public int PortaSerialC
        {
            get
            { return portaSerialC; }

            set
            { portaSerialC = value; }
        }

        public int PortaSerialD
        {
            get
            { return portaSerialD; }

            set
            { portaSerialD = value; }
        }

        public int PortaComandosEstadoEntrada
        {
            get
            { return portaComandosEstadoEntrada; }

            set
            { portaComandosEstadoEntrada = value; }
        }

        public EnumTipoInterfaceSerial TipoInterfaceSerialA
        {
            get 
            { return tipoInterfaceSerialA; }

            set 
            { tipoInterfaceSerialA = value; }
        }

        public EnumTipoInterfaceSerial TipoInterfaceSerialB
        {
            get
            { return tipoInterfaceSerialB; }

            set
            { tipoInterfaceSerialB = value; }
        }

        public EnumTipoInterfaceSerial TipoInterfaceSerialC
        {
            get
            { return tipoInterfaceSerialC; }

            set
            { tipoInterfaceSerialC = value; }
        }

        public EnumTipoInterfaceSerial TipoInterfaceSerialD
        {
            get
            { return tipoInterfaceSerialD; }

            set
            { tipoInterfaceSerialD = value; }
        }

        #endregion
    }
}
