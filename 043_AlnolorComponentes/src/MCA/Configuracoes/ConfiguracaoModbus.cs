/*
 * Stores Modbus settings: an enable flag, a communication port, a terminal address on the network,
 * a byte order and the master's IP address as text. Each value is read and written unchanged, with
 * no checks.
 */
using Alnolor.Componentes.MCA.Enums;

namespace Alnolor.Componentes.MCA.Configuracoes
{
    /// <summary>
    /// Armazenamento das configurações de Modbus back-end.
    /// </summary>
    public struct ConfiguracaoModbus
    {
        #region Atributos

        /// <summary>
        /// False by default. The other fields keep their values whether or not this flag is set.
        /// </summary>
        private bool habilitaModbus;
        private int portaComunicacao;
        /// <summary>
        /// Any int is stored, so the struct does not keep the address inside a particular range.
        /// </summary>
        private int enderecoTerminalRede;
        /// <summary>
        /// Uses EnumOrdemBytesModbus from the imported Enums namespace; a default instance holds
        /// its default value.
        /// </summary>
        private EnumOrdemBytesModbus ordemBytes;
        /// <summary>
        /// Text, not a parsed address, so any string, including null (the default), is stored as
        /// given.
        /// </summary>
        private string enderecoIpMaster;

        #endregion

        #region Propriedades
        public bool HabilitaModbus
        {
            get
            { return habilitaModbus; }

            set
            { habilitaModbus = value; }
        }

        public int PortaComunicacao
        {
            get
            { return portaComunicacao; }

            set
            { portaComunicacao = value; }
        }

        public int EnderecoTerminalRede
        {
            get
            { return enderecoTerminalRede; }

            set
            { enderecoTerminalRede = value; }
        }

        public EnumOrdemBytesModbus OrdemBytes
        {
            get
            { return ordemBytes; }

            set
            { ordemBytes = value; }
        }

        public string EnderecoIpMaster
        {
            get
            { return enderecoIpMaster; }

            set
            { enderecoIpMaster = value; }
        }

        #endregion
    }
}
