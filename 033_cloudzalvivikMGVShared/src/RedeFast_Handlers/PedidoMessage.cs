/*
 * Bundles an int Balanca, an OpcoesComunicacaoEnumTemp value and an untyped object. All three are
 * set by the only constructor, which takes every value.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class PedidoMessage
    {
		private int mBalanca;
		private OpcoesComunicacaoEnumTemp mOpcaoComunicacao;
		private object mObjBalanca;
		/// <summary>
		/// The enum is passed by ref but only read. Its value is copied into the field, so the
		/// caller's variable is not changed and later edits to it are not seen here.
		/// </summary>
		public PedidoMessage(Int32 valorBalanca, ref OpcoesComunicacaoEnumTemp valorOpcaoComunicacao, object objBalanca){
            Balanca = valorBalanca;
            OpcaoComunicacao = valorOpcaoComunicacao;
            ObjBalanca = objBalanca;
		}


		
		public int Balanca {
			get { return mBalanca; }
			set { mBalanca = value; }
		}
		
		public OpcoesComunicacaoEnumTemp OpcaoComunicacao {
			get { return mOpcaoComunicacao; }
			set { mOpcaoComunicacao = value; }
		}
		
		public object ObjBalanca {
			get { return mObjBalanca; }
			set { mObjBalanca = value; }
		}



	}
}
