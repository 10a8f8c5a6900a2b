using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar se uma middia será isenta de criptografia
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
    public class IsentoCriptografiaAttribute : Attribute
    {

        #region Propriedades
        public bool IsentoCriptografia { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor que obriga a passar o valor do atributo em sua inicialização.
        /// </summary>
        /// <param name="valor">Valor booleano do atributo.</param>
        public IsentoCriptografiaAttribute(bool valor)
            : base()
        {
            // What counts is the stored value, not just the attribute being present:
            // PossuiAtributoIsentoDeCriptografia returns this value.
            this.IsentoCriptografia = valor;
        }
        #endregion
    }
}
