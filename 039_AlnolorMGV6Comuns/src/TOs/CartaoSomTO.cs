/*
 * Carries an integer value, a description, a note and a date as independent settable fields, and
 * reports the description as its DescricaoTO text.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class CartaoSomTO : AbstractTO
    {
        private int FValor;
        private string FDescricao;
        private string FObservacao;
        private DateTime FData;

        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public override string DescricaoTO
        {
            // FDescricao has no initializer, so this returns null until Descricao is assigned.
            get { return Descricao; }
        }
    }
}
