/*
 * Holds serial-port settings using the System.IO.Ports types Parity and StopBits, with no checks
 * on any value. A new instance has a null port name, zero baud rate and data bits, Parity.None and
 * StopBits.None. Every field must therefore be set before these values are used to open a port.
 */
using System.IO.Ports;

namespace Alnolor.Componentes.WIM.TSR4000.Dados
{
    public class TSR4000ConexaoSerial
    {
        private string porta;
        private int baudRate;
        private int dataBits;
        private Parity paridade;
        private StopBits stopBits;
        private bool rtsEnable;
        private bool dtrEnable;


        public string Porta
        {
            get
            {
                return porta;
            }

            set
            {
                porta = value;
            }
        }

        public int BaudRate
        {
            get
            {
                return baudRate;
            }

            set
            {
                baudRate = value;
            }
        }

        public int DataBits
        {
            get
            {
                return dataBits;
            }

            set
            {
                dataBits = value;
            }
        }

        public Parity Paridade
        {
            get
            {
                return paridade;
            }

            set
            {
                paridade = value;
            }
        }

        public StopBits StopBits
        {
            get
            {
                return stopBits;
            }

            set
            {
                stopBits = value;
            }
        }

        public bool RtsEnable
        {
            get
            {
                return rtsEnable;
            }

            set
            {
                rtsEnable = value;
            }
        }

        public bool DtrEnable
        {
            get
            {
                return dtrEnable;
            }

            set
            {
                dtrEnable = value;
            }
        }
    }
}
