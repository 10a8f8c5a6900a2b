using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar se o item é uma opção de sincronização global.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SincGlobalAttribute : Attribute
    {
        #region Propriedades
        public bool EhOpcaoSincGlobal { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor que obriga a passar o valor do atributo em sua inicialização.
        /// </summary>
        /// <param name="valor">Valor booleano do atributo.</param>
        public SincGlobalAttribute(bool valor)
            : base()
        {
            // Stores whether the tagged member is a global sync option.
            this.EhOpcaoSincGlobal = valor;
        }
        #endregion
    }
}
