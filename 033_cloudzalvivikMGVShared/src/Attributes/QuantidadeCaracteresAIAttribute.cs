/*
 * Attaches an integer count to enum members and reads it back by reflection, returning 0 when a
 * member has none.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class QuantidadeCaracteresAIAttribute : Attribute
    {
        /// <summary>
        /// Backing store, read and written through the _qtdCaracteresAI property.
        /// </summary>
        private int _valorQtdCaracteresAI;

        public QuantidadeCaracteresAIAttribute(int qtdCaracteresAI)
        {
            _qtdCaracteresAI = qtdCaracteresAI;
        }

        public int _qtdCaracteresAI
        {
            get { return _valorQtdCaracteresAI; }
            set { _valorQtdCaracteresAI = value; }
        }

        public static int RecuperaAtributo(System.Enum valor)
        {
            // When the field is missing, this empty placeholder is what gets checked.
            var atributo = new QuantidadeCaracteresAIAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());

            if (field != null)
            {
                atributo = (QuantidadeCaracteresAIAttribute[])field.GetCustomAttributes(typeof(QuantidadeCaracteresAIAttribute), false);
            }

            if (atributo.Length != 0)
            {
                return atributo[0]._qtdCaracteresAI;
            }

            // 0 doubles as the not-found value, so a member marked with 0 cannot be told apart
            // from an unmarked or undefined one.
            return 0;
        }
    }
}
