/*
 * Reads a boolean flag from an enum field. It returns false when the value has no named field or
 * the attribute is absent, so absence and an explicit false look the same to callers.
 */
using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    public class DataValidadeMGVAttribute : Attribute
    {
        public DataValidadeMGVAttribute(bool dataValidade)
        {
            PossuiAtributoDataValidade = dataValidade;
        }

        public bool PossuiAtributoDataValidade { get; set; }

        public static bool RecuperaAtributo(Enum valor)
        {
            // Starting with an empty array folds the null-field case into the Length check below.
            var atributos = new DataValidadeMGVAttribute[0];
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            if (campo != null)
            {
                atributos = (DataValidadeMGVAttribute[])campo.GetCustomAttributes(typeof(DataValidadeMGVAttribute), false);
            }
            if (atributos.Length == 0)
            {
                return false;
            }
            return atributos[0].PossuiAtributoDataValidade;
        }
    }
}
