using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de DetalhesHistoricoComunicacaoTO.
	/// </summary>
	public class DetalhesHistoricoComunicacaoTO : AbstractTO
	{
		#region Declaração de atributos

		//int variables
		private Int32 FDepartamento = 0;
		
		//string variables
		private String FCodigoBalanca;
		/// <summary>
		/// Communication result for one scale and department; the department defaults to 0.
		/// </summary>
		private String FResultadoComunicacao;

		#endregion

		#region Declaração de propriedades

		//declaração de properties
		public Int32 Departamento
		{
			get { return this.FDepartamento; }
			set { this.FDepartamento = value; }
		}
		public String CodigoBalanca
		{
			get { return this.FCodigoBalanca; }
			set { this.FCodigoBalanca = value; }
		}
		public String ResultadoComunicacao
		{
			get { return this.FResultadoComunicacao; }
			set { this.FResultadoComunicacao = value; }
		}
		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
			// Shows Codigo because the row has no description of its own.
			get { return this.Codigo; }
		}
		#endregion
	}
}
