/*
 * Carries a packet to be sent as event data: the raw bytes, an operation code, a file name, and
 * flags for fragmenting and for confirming the transmission. Everything is assigned through
 * properties after the parameterless constructor, and nothing here validates the values or
 * requires any of them.
 */
using System;

namespace Alnolor.Componentes.Comunicacao
{
    /// <summary>
    /// Representa um pacote a ser enviado
    /// </summary>
    public class PacoteToSendEventArgs : EventArgs
    {
        private byte[] _Dados;
        private EnumOpCode _OpCode;
        private string _nomeArquivo;
        /// <summary>
        /// Indica se deve fragmentar o pacote
        /// </summary>
        private bool _fragmentaPacote;
        /// <summary>
        /// Indica se deve confirmar a transmissão do pacote
        /// </summary>
        private bool _transmissaoConfirmada;

        /// <summary>
        /// Every field starts at its default: Dados and NomeArquivo are null, both flags are false,
        /// and OpCode holds the enum's zero value.
        /// </summary>
        public PacoteToSendEventArgs()
        {
        }

        /// <summary>
        /// The getter returns the same array instance that was assigned, so a handler that edits
        /// the bytes changes what every other reader of these args sees.
        /// </summary>
        public byte[] Dados
        {
            get
            {
                return _Dados;
            }

            set
            {
                _Dados = value;
            }
        }

        public EnumOpCode OpCode
        {
            get
            {
                return _OpCode;
            }

            set
            {
                _OpCode = value;
            }
        }

        public string NomeArquivo
        {
            get
            {
                return _nomeArquivo;
            }

            set
            {
                _nomeArquivo = value;
            }
        }

        public bool FragmentaPacote
        {
            get
            {
                return _fragmentaPacote;
            }

            set
            {
                _fragmentaPacote = value;
            }
        }

        public bool TransmissaoConfirmada
        {
            get
            {
                return _transmissaoConfirmada;
            }

            set
            {
                _transmissaoConfirmada = value;
            }
        }
    }
}
