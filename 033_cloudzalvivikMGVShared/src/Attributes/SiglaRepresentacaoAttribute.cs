/*
 * Stores a string on enum members and reads it back, giving an empty string for unmarked members.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class SiglaRepresentacaoAttribute : Attribute
    {
        private string _sigla;

        public SiglaRepresentacaoAttribute(string sigla)
        {
            Sigla = sigla;
        }

        public string Sigla
        {
            get { return _sigla; }
            set { _sigla = value; }
        }

        /// <summary>
        /// GetField's result is used without a null check, so valor must be a declared member. An
        /// undefined numeric value finds no field.
        /// </summary>
        public static string RecuperaAttribute(System.Enum valor)
        {
            SiglaRepresentacaoAttribute[] atributo = (SiglaRepresentacaoAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(SiglaRepresentacaoAttribute), false);
            if (atributo.Length == 0)
                return string.Empty;

            return atributo[0].Sigla;
        }
    }
}
