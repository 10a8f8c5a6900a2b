/*
 * Stores a string on enum members and reads it back, giving an empty string rather than null when
 * it is absent.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class CorRepresentacaoAttribute : Attribute
    {
        private string _cor;

        public CorRepresentacaoAttribute(string cor)
        {
            Cor = cor;
        }

        public string Cor
        {
            get { return _cor; }
            set { _cor = value; }
        }

        /// <summary>
        /// valor must name a declared member, since GetField's result is dereferenced directly. An
        /// undefined value like (SomeEnum)99 has no such field.
        /// </summary>
        public static string RecuperaAttribute(System.Enum valor)
        {
            CorRepresentacaoAttribute[] atributo = (CorRepresentacaoAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(CorRepresentacaoAttribute), false);
            if (atributo.Length == 0)
                return string.Empty;

            return atributo[0].Cor;
        }
    }
}
