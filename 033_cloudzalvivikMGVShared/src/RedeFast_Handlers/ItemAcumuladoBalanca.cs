/*
 * Pairs an int Balanca with an AcumuladoTO reference. Acumulado stays null until a caller assigns
 * it.
 */
using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class ItemAcumuladoBalanca
    {
		private int mBalanca;
		private AcumuladoTO mAcumulado;
        public ItemAcumuladoBalanca()
        {
		}



		
		public int Balanca {
			get { return mBalanca; }
			set { mBalanca = value; }
		}
		
		public AcumuladoTO Acumulado {
			get { return mAcumulado; }
			set { mAcumulado = value; }
		}



	}
}
