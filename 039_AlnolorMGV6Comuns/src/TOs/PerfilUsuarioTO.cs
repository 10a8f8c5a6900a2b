using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Classe que transporta a Tabela TabPerfilUsuario
	/// </summary>
	public class PerfilUsuarioTO : AbstractTO
	{
		#region Declaração de atributos

		private String FCodigoPerfil        = String.Empty;
        private String FDescricao           = String.Empty;
        /// <summary>
        /// A new profile is stamped with the local time at creation.
        /// </summary>
        private DateTime FData              = DateTime.Now;
        private Int32 FEstado               = 0;
        /// <summary>
        /// Defaults to false, so no access is granted until it is computed.
        /// </summary>
        private Boolean FAcessoCalculado    = false;
		
		#endregion

		#region Declaração de propriedades

        public String CodigoPerfil
		{
			get { return this.FCodigoPerfil; }
			set { this.FCodigoPerfil = value; }
		}
        public String Descricao
		{
			get { return this.FDescricao; }
			set { this.FDescricao = value; }
		}
		public DateTime Data
		{
			get { return this.FData; }
			set { this.FData = value; }
		}
        public Int32 Estado
		{
			get { return this.FEstado; }
			set { this.FEstado = value; }
		}
        public Boolean AcessoCalculado
		{
			get { return this.FAcessoCalculado; }
			set { this.FAcessoCalculado = value; }
		}

		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
            get { return this.FDescricao; }
        }

		#endregion
	}
}
