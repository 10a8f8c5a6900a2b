/*
 * Attaches an integer height to enum members and reads it back by reflection, returning -1 for
 * members that carry no height.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class AlturaTextoAttribute : Attribute
    {
        private int _altura;

        public AlturaTextoAttribute(int altura)
        {
            Altura = altura;
        }

        public int Altura
        {
            get { return _altura; }
            set { _altura = value; }
        }

        /// <summary>
        /// Looks up the field named by valor.ToString(). An undefined value such as (SomeEnum)99
        /// turns into the string "99", matches no field, and so also yields -1.
        /// </summary>
        public static int RecuperaAtributo(System.Enum valor)
        {
            var atributo = new AlturaTextoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (AlturaTextoAttribute[])field.GetCustomAttributes(typeof(AlturaTextoAttribute), false);
            }

            if (atributo.Length > 0)
            {
                return atributo[0].Altura;
            }

            return -1;
        }
    }
}
