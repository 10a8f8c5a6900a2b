using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar se uma mensagem possui a opção de transmissão
    /// </summary>
	[AttributeUsage(System.AttributeTargets.Field)]
	public class OpcaoTransmissaoAttribute : Attribute
	{
        #region Propriedades
        /// <summary>
        /// Informa se o item possui a opção de transmissão.
        /// </summary>
        public bool EhOpcaoTransmissao { get; set; }
		#endregion

		#region Construtores
		/// <summary>
		/// Construtor que obriga a passar o valor do atributo em sua inicialização.
		/// </summary>
		/// <param name="valor">Valor booleano do atributo.</param>
		public OpcaoTransmissaoAttribute(bool valor)
			: base()
		{
			// Read through LeitorAtributoMGV.RecuperaOpcaoTransmissaoAttribute, which gives false
			// for untagged members.
			this.EhOpcaoTransmissao = valor;
		}
		#endregion
	}
}
