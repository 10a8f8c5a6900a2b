using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de ConfUtilizacaoEntidadeTO.
	/// </summary>
	public class ConfUtilizacaoEntidadeTO : AbstractTO
	{
		#region Declaração de atributos
	
		//int variables
        private Int32 FCodConfiguracao = 0;

		//Object variables
		private TipoDadoEnum	FTipoDado;
		
		//bool variables
		private Boolean			FUtiliza;
		#endregion

		#region Declaração de propriedades

		//declaração de properties
        public Int32 CodConfiguracao
		{
			get { return this.FCodConfiguracao; }
			set { this.FCodConfiguracao = value; }
		}
		public TipoDadoEnum TipoDado
		{
			get { return this.FTipoDado; }
			set { this.FTipoDado = value; }
		}
		public Boolean Utiliza
		{
			get { return this.FUtiliza; }
			set { this.FUtiliza = value; }
		}

		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
			// Shows Codigo because this type has no description of its own.
			get { return this.Codigo; }
		}
		#endregion
	}
}
