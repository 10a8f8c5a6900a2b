/*
 * Mutable record of an int Balanca, a DateTime and a decimal amount, with plain field accessors.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class SobrecargaBalanca
    {
		private int mBalanca;
		private DateTime mData;
		private decimal mValorSobrecarga;
        public SobrecargaBalanca()
        {
		}



		
		public int Balanca {
			get { return mBalanca; }
			set { mBalanca = value; }
		}
		
		public DateTime Data {
			get { return mData; }
			set { mData = value; }
		}
		
		/// <summary>
		/// Being decimal, a base-10 amount such as 0.1 is stored exactly, with no binary rounding.
		/// </summary>
		public decimal ValorSobrecarga {
			get { return mValorSobrecarga; }
			set { mValorSobrecarga = value; }
		}



	}
}
