/*
 * Attaches a double width to enum fields and reads it back by reflection, giving -1 for members
 * without one.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class LarguraTextoAttribute : Attribute
    {
        private double _largura;

        public LarguraTextoAttribute(double largura)
        {
            Largura = largura;
        }

        public double Largura
        {
            get { return _largura; }
            set { _largura = value; }
        }

        /// <summary>
        /// Returns -1 as the not-found value, so a member explicitly marked with -1 reads the same
        /// as an unmarked one.
        /// </summary>
        public static double RecuperaAtributo(System.Enum valor)
        {
            // With a missing field, the empty placeholder falls through to the -1 below.
            var atributo = new LarguraTextoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (LarguraTextoAttribute[])field.GetCustomAttributes(typeof(LarguraTextoAttribute), false);
            }

            if (atributo.Length > 0)
            {
                // Only the first attribute is read; the declared AttributeUsage keeps the default
                // of one per field.
                return atributo[0].Largura;
            }

            return -1;
        }
    }
}
