/*
 * Attaches a boolean to enum members and reads it back, with unmarked members reading as false.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class PossuiCaractereAdicionalAttribute : Attribute
    {
        /// <summary>
        /// Backing store, read and written through the _possuiCaractereAdicional property.
        /// </summary>
        private bool _valorPossuiCaractereAdicional;

        public PossuiCaractereAdicionalAttribute(bool possuiCaractereAdicional)
        {
            _possuiCaractereAdicional = possuiCaractereAdicional;
        }

        public bool _possuiCaractereAdicional
        {
            get { return _valorPossuiCaractereAdicional; }
            set { _valorPossuiCaractereAdicional = value; }
        }

        /// <summary>
        /// Reads only attributes declared on the member's own field. A member marked true returns
        /// true, but marked-false and unmarked members both come back false, so the result cannot
        /// tell them apart.
        /// </summary>
        public static bool RecuperaAtributo(System.Enum valor)
        {
            // For a value with no field, this placeholder keeps length 0 and gives false
            // below.
            var atributo = new PossuiCaractereAdicionalAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());

            if (field != null)
            {
                atributo = (PossuiCaractereAdicionalAttribute[])field.GetCustomAttributes(typeof(PossuiCaractereAdicionalAttribute), false);
            }

            if (atributo.Length == 0)
            {
                return false;
            }

            return atributo[0]._possuiCaractereAdicional;
        }
    }
}
