/*
 * Builds an outgoing message as fixed-length char fields, which ToString joins in a set order into
 * one 50-char string (2+2+4+16+6+5+4+4+4+2+1). Inicializa allocates every array, so all chars
 * start as '\0'. InicializaParaTx fills only Sistema, Software, Codigo and Controle. Index,
 * connection, IP, MAC, key and port stay '\0' unless a caller sets them through the properties.
 * One of the Inicializa methods must run before ToString, because a null array there throws.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    internal struct BufferTxSrvHK
    {
        //ATRIBUTOS
        private Char[] FIndice;
        private Char[] FConexao;
        private Char[] FEnderecoIPbytes;
        private Char[] FEnderecoIPchar;
        private Char[] FEnderecoMacBytes;
        private Char[] FChave;
        private Char[] FPorta;
        private Char[] FSistema;
        private Char[] FSoftware;
        private Char[] FCodigo;
        private Char FControle;

        //PROPRIEDADES
        public Char[] Indice { get { return FIndice; } set { FIndice = value; } }
        public Char[] Conexao { get { return FConexao; } set { FConexao = value; } }
        public Char[] EnderecoIPbytes { get { return FEnderecoIPbytes; } set { FEnderecoIPbytes = value; } }
        public Char[] EnderecoIPchar { get { return FEnderecoIPchar; } set { FEnderecoIPchar = value; } }
        public Char[] EnderecoMacBytes { get { return FEnderecoMacBytes; } set { FEnderecoMacBytes = value; } }
        public Char[] Chave { get { return FChave; } set { FChave = value; } }
        public Char[] Porta { get { return FPorta; } set { FPorta = value; } }
        public Char[] Sistema { get { return FSistema; } set { FSistema = value; } }
        public Char[] Software { get { return FSoftware; } set { FSoftware = value; } }
        public Char[] Codigo { get { return FCodigo; } set { FCodigo = value; } }
        public Char Controle { get { return FControle; } set { FControle = value; } }

        //MÉTODOS
        public void Inicializa()
        {
            Indice = new Char[2];
            Conexao = new Char[2];
            EnderecoIPbytes = new Char[4];
            EnderecoIPchar = new Char[16];
            EnderecoMacBytes = new Char[6];
            Chave = new Char[5];
            Porta = new Char[4];
            Sistema = new Char[4];
            Software = new Char[4];
            Codigo = new Char[2];
        }
        public void InicializaParaTx(int valSistema, String valSoftware, String valCodigo)
        {
            Inicializa();
            //apresentando o numero na forma de uma string com 8 caracteres
            String teste = String.Format("{0:X}", valSistema);
            int tamanho = teste.Length;
            for (int cont = 0; cont < 8 - tamanho; cont++)
                teste = Convert.ToChar(48) + teste;
            //armazenando as sub strings 
            
            Sistema[3] = Convert.ToChar(Convert.ToInt32(teste.Substring(0, 2), 16));
            Sistema[2] = Convert.ToChar(Convert.ToInt32(teste.Substring(2, 2), 16));
            Sistema[1] = Convert.ToChar(Convert.ToInt32(teste.Substring(4, 2), 16));
            Sistema[0] = Convert.ToChar(Convert.ToInt32(teste.Substring(6, 2), 16));
           
            // valSoftware may have at most 4 chars and valCodigo at most 2, or CopyTo throws
            // ArgumentOutOfRangeException. A shorter string leaves the remaining chars as '\0'.
            valSoftware.CopyTo(0, Software, 0, valSoftware.Length);
            valCodigo.CopyTo(0, Codigo, 0, valCodigo.Length);
            int controleTemp;
            // Millisecond is 0 to 999, and the loop subtracts 200 until the value is at most 255.
            // For example, 999 steps down to 199, and 256 becomes 56. Controle is always a char
            // between 0 and 255.
            controleTemp = System.DateTime.Now.Millisecond; 
            while (controleTemp > 255)
                controleTemp = controleTemp - 200;
            Controle = Convert.ToChar(controleTemp);
        }
        /// <summary>
        /// Concatenates the fields in their fixed order, so the receiver can split them by
        /// position. A field set to null through its property throws here.
        /// </summary>
        public override String ToString()
        {
            String concatenacao = "";
            foreach (Char caracter in Indice)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in Conexao)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in EnderecoIPbytes)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in EnderecoIPchar)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in EnderecoMacBytes)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in Chave)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in Porta)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in Sistema)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in Software)
                concatenacao = concatenacao + caracter;
            foreach (Char caracter in Codigo)
                concatenacao = concatenacao + caracter;
            concatenacao = concatenacao + Controle;
            return concatenacao;
        }
    }
}
