/*
 * Mutable record of an int Balanca, a DateTime and an int count, with plain field accessors and no
 * validation.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class EtiquetaBalanca
     {
		private int mBalanca;
		private DateTime mData;
		private int mEtiquetasImpressas;
        public EtiquetaBalanca()
        {
		}


		
		public int Balanca {
			get { return mBalanca; }
			set { mBalanca = value; }
		}
		
		/// <summary>
		/// Reads as DateTime.MinValue until assigned.
		/// </summary>
		public DateTime Data {
			get { return mData; }
			set { mData = value; }
		}
		
		public int EtiquetasImpressas {
			get { return mEtiquetasImpressas; }
			set { mEtiquetasImpressas = value; }
		}



	}
}
