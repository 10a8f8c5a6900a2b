/*
 * Carries the details of one logged error or message as settable properties: an untyped category,
 * the caught Exception, class and method names, free-text error strings, an int tag and a string
 * array of parameters. Nothing is validated or derived here.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class LogComunicacao
    {
		private object mCategoria;
		private Exception mErro;

		private string mInformacoesAdicionaisErro;
		private string mClasse;

		private string mMensagemErro;

		private string mMetodo;
		private int mTagMsg;
		private string[] mParametrosMsgTraduzida;
		public LogComunicacao()
        {
		}


		
		/// <summary>
		/// Typed as object, so any value, boxed value types included, can be stored. Readers must
		/// cast it back.
		/// </summary>
		public object Categoria {
			get { return mCategoria; }
			set { mCategoria = value; }
		}
		
		public Exception Erro {
			get { return mErro; }
			set { mErro = value; }
		}
		
		public string InformacoesAdicionaisErro {
			get { return mInformacoesAdicionaisErro; }
			set { mInformacoesAdicionaisErro = value; }
		}
		
		public string Classe {
			get { return mClasse; }
			set { mClasse = value; }
		}
		
		public string MensagemErro {
			get { return mMensagemErro; }
			set { mMensagemErro = value; }
		}
		
		public string Metodo {
			get { return mMetodo; }
			set { mMetodo = value; }
		}

		public int TagMsg {
			get { return mTagMsg; }
			set { mTagMsg = value; }
		}

		/// <summary>
		/// The array is kept by reference, so later edits to its elements by the caller show
		/// through this property.
		/// </summary>
		public string[] ParametrosMsgTraduzida {
			get { return mParametrosMsgTraduzida; }
			set { mParametrosMsgTraduzida = value; }
		}



	}
}
