/*
 * Attaches a string to enum fields and returns it by reflection, or null when the member has none.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FonteTextoAttribute : Attribute
    {
        private string _fonte;

        public FonteTextoAttribute(string fonte)
        {
            Fonte = fonte;
        }

        public string Fonte
        {
            get { return _fonte; }
            set { _fonte = value; }
        }

        /// <summary>
        /// A member marked with a null string and an unmarked member both return null, so a null
        /// result alone does not prove the attribute is missing.
        /// </summary>
        public static string RecuperaAtributo(System.Enum valor)
        {
            // If the field is missing, the empty placeholder fails the check below and null is
            // returned.
            var atributo = new FonteTextoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (FonteTextoAttribute[])field.GetCustomAttributes(typeof(FonteTextoAttribute), false);
            }

            if (atributo.Length != 0)
            {
                return atributo[0].Fonte;
            }

            return null;
        }
    }
}
