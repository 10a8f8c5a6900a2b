/*
 * Maps enum members to an EnumPseudoCampoEditorEtiqueta value. The static lookup returns it as a
 * nullable, so unmarked members give null.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class EquivalenciaPseudoCampoEtiquetaAttribute : Attribute
    {
        private EnumPseudoCampoEditorEtiqueta _campoEquivalente;

        public EquivalenciaPseudoCampoEtiquetaAttribute(EnumPseudoCampoEditorEtiqueta campoEquivalente)
        {
            CampoEquivalente = campoEquivalente;
        }

        public EnumPseudoCampoEditorEtiqueta CampoEquivalente
        {
            get { return _campoEquivalente; }
            set { _campoEquivalente = value; }
        }

        /// <summary>
        /// Example: for a member marked with some pseudo-field P, GetField finds the member's
        /// field, GetCustomAttributes returns one instance, and P is returned. Only attributes
        /// declared on that field are read.
        /// </summary>
        public static EnumPseudoCampoEditorEtiqueta? RecuperaAtributo(System.Enum valor)
        {
            // The placeholder stays empty when GetField returns null, so null is returned.
            var atributo = new EquivalenciaPseudoCampoEtiquetaAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (EquivalenciaPseudoCampoEtiquetaAttribute[])field.GetCustomAttributes(typeof(EquivalenciaPseudoCampoEtiquetaAttribute), false);
            }

            // An unmarked member gets an empty array from GetCustomAttributes and reaches the same
            // null as a missing field.
            if (atributo.Length != 0)
            {
                return atributo[0].CampoEquivalente;
            }

            return null;
        }
    }
}
