/*
 * Stores a default string on enum members and returns it by reflection, or null when the member
 * has none.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CorLedDefaultAttribute : Attribute
    {
        private string _valorDefault;
        public CorLedDefaultAttribute(string _default)
        {
            Default = _default;
        }

        public string Default
        {
            get { return _valorDefault; }
            set { _valorDefault = value; }
        }

        /// <summary>
        /// valor must be a declared member because GetField's result is used without a null check.
        /// A member marked with a null string also returns null, the same as an unmarked one.
        /// </summary>
        public static string RecuperaAttribute(System.Enum valor)
        {
            CorLedDefaultAttribute[] atributo = (CorLedDefaultAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(CorLedDefaultAttribute), false);
            if (atributo.Length > 0)
            {
                return atributo[0].Default;
            }

            return null;
        }
    }
}
