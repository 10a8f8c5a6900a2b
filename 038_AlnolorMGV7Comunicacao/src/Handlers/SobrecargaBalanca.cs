/*
 * Records an overload event: which Balanca, when it happened (Data) and the decimal amount
 * (ValorSobrecarga). The class only stores these values and does no validation or conversion.
 */
using System;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    public class SobrecargaBalanca
    {
        private int balanca;
        private DateTime data;
        private decimal valorSobrecarga;
        public SobrecargaBalanca()
        {
        }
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
        public decimal ValorSobrecarga
        {
            get { return valorSobrecarga; }
            set { valorSobrecarga = value; }
        }
    }
}
