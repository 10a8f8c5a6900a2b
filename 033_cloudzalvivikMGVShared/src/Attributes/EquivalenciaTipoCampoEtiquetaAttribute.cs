/*
 * Maps enum members to an EnumTipoCampoEtiqueta and reads it back, yielding null when the member
 * has no mapping.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class EquivalenciaTipoCampoEtiquetaAttribute : Attribute
    {
        private EnumTipoCampoEtiqueta _campoEquivalente;

        public EquivalenciaTipoCampoEtiquetaAttribute(EnumTipoCampoEtiqueta campoEquivalente)
        {
            CampoEquivalente = campoEquivalente;
        }

        public EnumTipoCampoEtiqueta CampoEquivalente
        {
            get { return _campoEquivalente; }
            set { _campoEquivalente = value; }
        }

        /// <summary>
        /// Returns a nullable rather than a default enum value, so an unmapped member is never
        /// confused with whichever member has the underlying value 0.
        /// </summary>
        public static EnumTipoCampoEtiqueta? RecuperaAtributo(System.Enum valor)
        {
            // When GetField is null, the empty placeholder yields null.
            var atributo = new EquivalenciaTipoCampoEtiquetaAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (EquivalenciaTipoCampoEtiquetaAttribute[])field.GetCustomAttributes(typeof(EquivalenciaTipoCampoEtiquetaAttribute), false);
            }

            // Only the first attribute is read. With no AttributeUsage declared, the default still
            // allows just one instance per field.
            if (atributo.Length > 0)
            {
                return atributo[0].CampoEquivalente;
            }

            return null;
        }
    }
}
