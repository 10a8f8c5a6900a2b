using System;
using priralix.iot.cloud.prix.core.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar os modelos de produto associados ao item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ModeloTreinamentoAttribute : Attribute
    {
        #region Propriedades
        /// <summary>
        /// The array is kept by reference, exactly as passed to the constructor.
        /// </summary>
        public EnumProdutoTALNEVAN[] Modelos { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor que obriga a passar os modelos em sua inicialização.
        /// </summary>
        /// <param name="modelos">Modelos associados.</param>
        public ModeloTreinamentoAttribute(EnumProdutoTALNEVAN[] modelos)
            : base()
        {
            this.Modelos = modelos;
        }
        #endregion

        /// <summary>
        /// Recupera o valor do atributo.
        /// </summary>
        public static EnumProdutoTALNEVAN[] RecuperaAttribute(Enum valor)
        {
            // Returns null when the attribute is absent, not an empty array.
            var v = (ModeloTreinamentoAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(ModeloTreinamentoAttribute), false);
            if (v.Length > 0)
            {
                return v[0].Modelos;
            }

            return null;
        }
    }
}
