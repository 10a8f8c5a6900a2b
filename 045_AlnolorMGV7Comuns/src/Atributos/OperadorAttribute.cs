using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar se uma configuração de mídia suporta operador
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public class OperadorAttribute : Attribute
    {
        #region Propriedades
        /// <summary>
        /// Informa se o item aceita operação com operador.
        /// </summary>
        public bool AceitaOperacaoComOperador { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor que obriga a passar o valor do atributo em sua inicialização.
        /// </summary>
        /// <param name="aceitaOperacaoComOperador">Valor booleano do atributo.</param>
        public OperadorAttribute(bool aceitaOperacaoComOperador)
            : base()
        {
            // LeitorAtributoMGV.RecuperaOperadorAttribute reads this flag and expects every member
            // it checks to carry this attribute.
            this.AceitaOperacaoComOperador = aceitaOperacaoComOperador;
        }

        /// <summary>
        /// This private constructor makes callers supply the flag explicitly.
        /// </summary>
        private OperadorAttribute()
            : base()
        { }
        #endregion
    }
}
