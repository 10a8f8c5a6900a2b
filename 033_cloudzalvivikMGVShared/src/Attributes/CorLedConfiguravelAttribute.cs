/*
 * Marks enum members with a configurable flag and reads it back, giving null when a member has no
 * flag.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CorLedConfiguravelAttribute : Attribute
    {
        private bool _configuravel;
        public CorLedConfiguravelAttribute(bool configuravel)
        {
            Configuravel = configuravel;
        }

        public bool Configuravel
        {
            get { return _configuravel; }
            set { _configuravel = value; }
        }

        /// <summary>
        /// GetCustomAttributes is called directly on GetField's result, so valor must be a declared
        /// member. The nullable result separates unmarked members (null) from members marked false.
        /// </summary>
        public static bool? RecuperaAttribute(System.Enum valor)
        {
            CorLedConfiguravelAttribute[] atributo = (CorLedConfiguravelAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(CorLedConfiguravelAttribute), false);
            if (atributo.Length > 0)
            {
                return atributo[0].Configuravel;
            }

            return null;
        }
    }
}
