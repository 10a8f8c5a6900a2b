/*
 * Adds a cancellation date to AbstractTO; since DateTime is a value type, it holds
 * DateTime.MinValue until assigned.
 */
using System;
namespace Alnolor.MGV6.Comuns.TOs
{
    public class CancelaCargaTO :AbstractTO
    {
        private DateTime dataCancelamento;
        public DateTime DataCancelamento
        {
            get { return dataCancelamento; }
            set { dataCancelamento = value; }
        }
        
        public override string DescricaoTO
        {
            get { throw new NotImplementedException(); }
        }

    }
}
