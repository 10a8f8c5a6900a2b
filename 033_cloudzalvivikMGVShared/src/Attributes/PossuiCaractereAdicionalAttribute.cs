using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class PossuiCaractereAdicionalAttribute : Attribute
    {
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
        /// Returns the marked flag. Unmarked members give false, the same as members marked false.
        /// </summary>
        public static bool RecuperaAtributo(System.Enum valor)
        {
            // For a value with no field, this placeholder keeps length 1 and its null slot is read
            // below.
            var atributo = new PossuiCaractereAdicionalAttribute[1];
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
