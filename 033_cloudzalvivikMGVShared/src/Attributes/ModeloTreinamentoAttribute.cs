/*
 * Attaches a list of EnumProdutoTALNEVAN values to enum fields and reads it back, returning null
 * for unmarked members.
 */
using System;

using priralix.iot.cloud.prix.core.Enums;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ModeloTreinamentoAttribute : Attribute
    {
        private EnumProdutoTALNEVAN[] _modelos;

        public ModeloTreinamentoAttribute(params EnumProdutoTALNEVAN[] modelos)
        {
            Modelos = modelos;
        }

        public EnumProdutoTALNEVAN[] Modelos
        {
            get { return _modelos; }
            set { _modelos = value; }
        }

        /// <summary>
        /// valor must be a declared member because GetField's result is dereferenced directly. A
        /// member marked with no arguments returns an empty array, which differs from the null
        /// returned for unmarked members.
        /// </summary>
        public static EnumProdutoTALNEVAN[] RecuperaAttribute(System.Enum valor)
        {
            ModeloTreinamentoAttribute[] atributo = (ModeloTreinamentoAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(ModeloTreinamentoAttribute), false);
            if (atributo.Length > 0)
            {
                return atributo[0].Modelos;
            }

            return null;
        }
    }
}
