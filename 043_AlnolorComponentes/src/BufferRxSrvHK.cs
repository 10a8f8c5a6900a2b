/*
 * Holds a received message split into fixed fields: two index chars, two connection chars, then
 * single return, type and control chars. Inicializa(Byte[]) reads the first seven bytes in that
 * order, turning each byte into the char with the same code (0 to 255).
 */
using System;

namespace Alnolor.Componentes
{
    internal struct BufferRxSrvHK
    {
        //ATRIBUTO
        private Char[] FConexao;
        private Char[] FIndice;
        private Char FRetorno;
        private Char FTipo;
        private Char FControle;

        //PROPRIEDADE
        public Char[] Conexao { get { return FConexao; } set { FConexao = value; } }
        public Char[] Indice {get { return FIndice; } set { FIndice = value; }}
        public Char Controle { get { return FControle; } set { FControle = value; } }
        public Char Retorno { get { return FRetorno; } set { FRetorno = value; } }
        public Char Tipo { get { return FTipo; } set { FTipo = value; } }

        //MÉTODOS
        public void Inicializa()
        {
            Indice = new Char[2];
            Conexao = new Char[2];
        }
        /// <summary>
        /// Mensagem needs at least seven bytes, or IndexOutOfRangeException is thrown. Any bytes
        /// after the seventh are ignored. Inicializa() runs first so the arrays exist before they
        /// are filled.
        /// </summary>
        public void Inicializa(Byte[] Mensagem)
        {
            Inicializa();
            for (int cont = 0; cont < 2; cont++)
                Indice[cont] = Convert.ToChar(Mensagem[cont]);
            for (int cont = 0; cont < 2; cont++)
                Conexao[cont] = Convert.ToChar(Mensagem[cont + 2]);
            Retorno = Convert.ToChar(Mensagem[4]);
            Tipo = Convert.ToChar(Mensagem[5]);
            Controle = Convert.ToChar(Mensagem[6]);
        }
    }
}
