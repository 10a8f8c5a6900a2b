/*
 * Stores one transaction record for a Balanca. Data is a DateTime, while Hora and Transacao are
 * plain ints kept apart from Data, so nothing here combines or checks them.
 */
using System;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    public class TransacaoBalanca
    {
        private int balanca;
        private DateTime data;
        private int hora;
        private int transacao;

        public TransacaoBalanca() { }


        public int Balanca
        {
            get { return balanca; }
            set { balanca = value; }
        }
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }
        public int Hora
        {
            get { return hora; }
            set { hora = value; }
        }
        public int Transacao
        {
            get { return transacao; }
            set { transacao = value; }
        }

    }
}
