using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Classe que transporta a Tabela TabPerfisDoUsuario
	/// </summary>
	public class PerfisDoUsuarioTO : AbstractTO
	{
		#region Declaração de atributos

        /// <summary>
        /// Sequencial is the link row id; UserSequencial and PerfilSequencial point to the user and
        /// profile rows.
        /// </summary>
        private Int32 FPusSequencial    = 0;
        private Int32 FUsrSequencial    = 0;
        private Int32 FPrfSequencial    = 0;

		#endregion

		#region Declaração de propriedades

        public Int32 Sequencial
		{
			get { return this.FPusSequencial; }
			set { this.FPusSequencial = value; }
		}
        public Int32 UserSequencial
		{
			get { return this.FUsrSequencial; }
			set { this.FUsrSequencial = value; }
		}
        public Int32 PerfilSequencial
		{
            get { return this.FPrfSequencial; }
			set { this.FPrfSequencial = value; }
		}

		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
			// Returns an empty string because a link row has no text of its own.
			get { return ""; }
		}
		#endregion

	}
}
