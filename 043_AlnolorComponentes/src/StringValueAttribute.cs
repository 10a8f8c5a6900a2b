/*
 * Attaches a text value to enum members and reads it back by reflection.
 */
using System;
using System.Reflection;

namespace Alnolor.Componentes
{
    public class StringValueAttribute : Attribute
    {
        private string _Value;

        public StringValueAttribute(String value)
        {
            this._Value = value;
        }

        public String StringValue
        {
            get { return _Value; }
            set { this._Value = value; }
        }

        /// <summary>
        /// Obtém o valor para um enum indicado
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String GetStringValue(System.Enum value)
        {
            // Finds the field named by value.ToString(). A value that is not a single named
            // member, such as an undefined number, has no such field and yields null.
            FieldInfo campo = value.GetType().GetField(value.ToString());

            if (campo == null)
            {
                return null;
            }

            // Inherited attributes are ignored; a member without the attribute yields null.
            StringValueAttribute[] stringValueArray =
                (StringValueAttribute[])campo.GetCustomAttributes(typeof(StringValueAttribute),
                false);

            if (stringValueArray.Length == 0)
            {
                return null;
            }

            return stringValueArray[0].StringValue;
        }
    }
}
