using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de FuncionalidadesMGVTO.
	/// </summary>
	public class FuncionalidadesMGVTO : AbstractTO
	{
		#region Declaração de atributos

        /// <summary>
        /// A feature starts active and of type Funcionalidade unless configured otherwise.
        /// </summary>
        private Boolean FAtiva                                  = true;
        private TipoFuncionalidadeEnum FTipo                    = TipoFuncionalidadeEnum.Funcionalidade;
        private Int32 FTag                                      = 0;
		private String FDescricaoTraduzida                      = String.Empty;

		#endregion

		#region Declaração de propriedades

		//declaração de properties
		public String DescricaoTraduzida
		{
			get { return this.FDescricaoTraduzida; }
			set { this.FDescricaoTraduzida = value; }
		}
		public Boolean Ativa
		{
			get { return this.FAtiva; }
			set { this.FAtiva = value; }
		}
		public TipoFuncionalidadeEnum Tipo
		{
			get { return this.FTipo; }
			set { this.FTipo = value; }
		}
		public Int32 Tag
		{
			get { return this.FTag; }
			set { this.FTag = value; }
		}

		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
            // The text shown to the user is the translated description, empty until it is set.
            get { return this.FDescricaoTraduzida; }
        }

        /// <summary>
        /// Kept separate from Tag so that help lookup and feature identification can differ.
        /// </summary>
        public Int32 TagHelp { get; set; }

		#endregion
	}
}
