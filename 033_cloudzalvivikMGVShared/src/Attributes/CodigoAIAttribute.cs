using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class CodigoAIAttribute : Attribute
    {
        private string _valorCodigoAI;

        public CodigoAIAttribute(string codigoAI)
        {
            _codigoAI = codigoAI;
        }

        /// <summary>
        /// This public property uses an underscore name. The constructor sets it through this name.
        /// </summary>
        public string _codigoAI
        {
            get { return _valorCodigoAI; }
            set { _valorCodigoAI = value; }
        }

        /// <summary>
        /// Returns the marked AI code. It returns "00" when the member is unmarked or has no field,
        /// so callers cannot tell that case from a member marked "00".
        /// </summary>
        public static string RecuperaAtributo(System.Enum valor)
        {
            var atributo = new CodigoAIAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (CodigoAIAttribute[])field.GetCustomAttributes(typeof(CodigoAIAttribute), false);
            }

            if (atributo.Length != 0)
            {
                return atributo[0]._codigoAI;
            }

            return "00";
        }
    }
}
