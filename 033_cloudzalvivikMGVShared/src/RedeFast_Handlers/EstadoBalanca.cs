/*
 * Holds one status snapshot keyed by the int Balanca as plain settable properties, each reading
 * and writing its own private field with no checks. The one derived member, VersaoParaCarga, is
 * get-only and picks between VersaoPrograma and Versao. No member depends on another having been
 * set first.
 */
using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class EstadoBalanca
    {
		private int mBalanca;
		private int mTransceptor;
		private string mVersao;
		private string mNumeroCargaBalanca;
		private string mNumeroEtiquetasImpressas;
		private string mVersaoPrograma;
		private bool mConteudoDMP;
		private InformacoesDMPTO mInformacoesDMPTO;
        public EstadoBalanca()
        {
		}



		public int Balanca {
			get { return mBalanca; }
			set { mBalanca = value; }
		}
		
		public int Transceptor {
			get { return mTransceptor; }
			set { mTransceptor = value; }
		}
		
		public string Versao {
			get { return mVersao; }
			set { mVersao = value; }
		}
		
		public string NumeroCargaBalanca {
			get { return mNumeroCargaBalanca; }
			set { mNumeroCargaBalanca = value; }
		}
		
		public string NumeroEtiquetasImpressas {
			get { return mNumeroEtiquetasImpressas; }
			set { mNumeroEtiquetasImpressas = value; }
		}
		
		public string VersaoPrograma {
			get { return mVersaoPrograma; }
			set { mVersaoPrograma = value; }
		}
		
		public bool ConteudoDMP {
			get { return mConteudoDMP; }
			set { mConteudoDMP = value; }
		}
		
		public InformacoesDMPTO InformacoesDMP {
			get { return mInformacoesDMPTO; }
			set { mInformacoesDMPTO = value; }
		}
		
		//Coloquei get por conta do serializador do lado do balcao, 
		//desta maneira o campo vai ser enviado para o PC
		public string VersaoParaCarga
		{
			get
			{
				// VersaoPrograma wins whenever it has text. If it is null or "", Versao is
				// returned unchanged, which may itself be null. For example, VersaoPrograma ""
				// with Versao "2.0" yields "2.0".
				if(string.IsNullOrEmpty(VersaoPrograma))
				{
					return Versao;
				}
				return VersaoPrograma;
			}
		} 



	}
}
