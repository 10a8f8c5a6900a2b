using System;
using System.Text;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe com as informações que serão enviadas junto a 
    /// um EventArgs em um Evento gerado pela classe ProtocoloPTOL_V2
    /// </summary>
    public struct DadosProtocoloEventArgs
    {
        /// <summary>
        /// This is a struct, so copies share this array reference but not QtdBytes. In a default
        /// instance Dado is null.
        /// </summary>
        private byte[] _dado;
        private int _qtBytes;
        private string _enderecoEmissor;
        private int _handleRemetente;
        /// <summary>
        /// bytes ascii recebidos por um protocolo ptol 
        /// </summary>
        public byte[] Dado
        {
            get { return _dado; }
            set { _dado = value; }
        }
        /// <summary>
        /// qauntidade de bytes recebidos 
        /// </summary>
        public int QtdBytes
        {
            get { return _qtBytes; }
            set { _qtBytes = value; }
        }
        /// <summary>
        /// converte array de byte em string 
        /// </summary>
        public string ResultadoString()
        {
            // ASCIIEncoding.UTF8 is the static Encoding.UTF8, so bytes are decoded as UTF-8, not
            // ASCII. Only the first QtdBytes bytes are read. A null Dado or a count past the
            // array's end throws.
            return System.Text.ASCIIEncoding.UTF8.GetString(Dado,0,QtdBytes);
        }
        /// <summary>
        /// dispositivo emissor do dado 
        /// </summary>
        public string EnderecoRemetente
        {
            get { return _enderecoEmissor; }
            set { _enderecoEmissor = value; }
        }
        /// <summary>
        /// recupera o handle do dispositivo remetente 
        /// </summary>
        public int HandleRemetente
        {
            get { return _handleRemetente; }
            set { _handleRemetente=value; }
        }

    }
}
