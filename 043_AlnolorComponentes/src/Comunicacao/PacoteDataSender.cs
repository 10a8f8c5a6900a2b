/*
 * Holds the state of one outgoing packet: an operation code, a 16-bit identifier, a list of
 * fragments, a header, a trailing byte array and an arbitrary attached object. It has no behaviour
 * of its own, so other code fills these properties and then reads them.
 */
using System.Collections.Generic;

namespace Alnolor.Componentes.Comunicacao
{
    public class PacoteDataSender
    {
        private EnumOpCode _opCode;
        /// <summary>
        /// Because this is a ushort, identifiers range from 0 to 65535, and nothing here checks for
        /// wrapping or uniqueness.
        /// </summary>
        private ushort _identificacaoPacote;
        private List<FragmentoPacoteDataSender> _FragmentosPacote;
        private HeaderDataSender _header;
        private byte[] _bytesFimTransmissao;
        private object _infoDado;

        /// <summary>
        /// Every field keeps its default, so the fragment list, header, byte array and InfoDado
        /// read as null until they are assigned.
        /// </summary>
        public PacoteDataSender()
        {
        }

        public EnumOpCode OpCode
        {
            get
            {
                return _opCode;
            }

            set
            {
                _opCode = value;
            }
        }

        public ushort IdentificacaoPacote
        {
            get
            {
                return _identificacaoPacote;
            }

            set
            {
                _identificacaoPacote = value;
            }
        }

        /// <summary>
        /// The getter and setter pass the list reference itself, so adding to or removing from the
        /// returned list changes this packet's fragments directly.
        /// </summary>
        public List<FragmentoPacoteDataSender> DadosParaTransmitir
        {
            get
            {
                return _FragmentosPacote;
            }

            set
            {
                _FragmentosPacote = value;
            }
        }

        public HeaderDataSender Header
        {
            get
            {
                return _header;
            }

            set
            {
                _header = value;
            }
        }

        public byte[] BytesFimTransmissao
        {
            get
            {
                return _bytesFimTransmissao;
            }

            set
            {
                _bytesFimTransmissao = value;
            }
        }

        /// <summary>
        /// Because this is typed as object, readers must cast it back to whatever type was stored.
        /// </summary>
        public object InfoDado
        {
            get
            {
                return _infoDado;
            }

            set
            {
                _infoDado = value;
            }
        }
    }
}
