/*
 * Attaches an integer tag to enum members and reads it back by reflection, with -1 meaning no tag.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class TextoPadraoAttribute : Attribute
    {
        /// <summary>
        /// Starts at -1, the same value the lookup returns when no tag is found; the constructor
        /// then sets the given tag.
        /// </summary>
        private int _tagTextoPadrao = -1;

        public TextoPadraoAttribute(int tagDoTextoPadrao)
        {
            TagTextoPadrao = tagDoTextoPadrao;
        }

        public int TagTextoPadrao
        {
            get { return _tagTextoPadrao; }
            set { _tagTextoPadrao = value; }
        }

        public static int RecuperaAtributo(System.Enum valor)
        {
            // A missing field leaves this placeholder empty.
            var atributo = new TextoPadraoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (TextoPadraoAttribute[])field.GetCustomAttributes(typeof(TextoPadraoAttribute), false);
            }

            if (atributo.Length != 0)
            {
                return atributo[0].TagTextoPadrao;
            }

            // An unmarked member, an undefined value and a member marked with -1 all return -1.
            return -1;
        }
    }
}
