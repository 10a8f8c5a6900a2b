/*
 * Mutable record of an int Balanca, a DateTime, an int Hora and an int Transacao.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class TransacaoBalanca
    {
		private int mBalanca;
		private DateTime mData;
		private int mHora;
		private int mTransacao;
        public TransacaoBalanca()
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
		/// Kept as a separate int beside Data. Nothing here combines the two or checks the range.
		/// </summary>
		public int Hora {
			get { return mHora; }
			set { mHora = value; }
		}
		
		public int Transacao {
			get { return mTransacao; }
			set { mTransacao = value; }
		}



	}
}
