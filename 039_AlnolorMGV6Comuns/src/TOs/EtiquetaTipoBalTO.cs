using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de EtiquetaTipoBalTO.
	/// </summary>
	public class EtiquetaTipoBalTO : AbstractTO
	{
		#region Declaração de atributos
	
		//int variables
        private Int32 FEtiquetaCodigo       = 0;
        /// <summary>
        /// Both codes default to zero.
        /// </summary>
        private Int32 FTipoBalCodigo        = 0;

		#endregion

		#region Declaração de propriedades

		//declaração de properties
        public Int32 EtiquetaCodigo
		{
			get { return this.FEtiquetaCodigo; }
			set { this.FEtiquetaCodigo = value; }
		}
        public Int32 TipoBalCodigo
		{
			get { return this.FTipoBalCodigo; }
			set { this.FTipoBalCodigo = value; }
		}
		
		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
			// Reading DescricaoTO on this type always throws, so lists that show DescricaoTO must
			// not hold it.
			get { throw new Exception("Not implemented!"); }
		}

		#endregion
	}
}
