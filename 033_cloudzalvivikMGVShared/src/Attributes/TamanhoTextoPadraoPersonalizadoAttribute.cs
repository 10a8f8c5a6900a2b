/*
 * Attaches a character count to enum fields and reads it back by reflection, returning -1 when the
 * member has none.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class TamanhoTextoPadraoPersonalizadoAttribute : Attribute
    {
        private int _quantidadeCaracteres;

        public TamanhoTextoPadraoPersonalizadoAttribute(int qtdCaracteres)
        {
            QuantidadeCaracteres = qtdCaracteres;
        }

        public int QuantidadeCaracteres
        {
            get { return _quantidadeCaracteres; }
            set { _quantidadeCaracteres = value; }
        }

        /// <summary>
        /// -1 marks the not-found case, so a member marked with 0 still returns 0 and stays
        /// distinguishable from an unmarked one. A member marked with -1 does not.
        /// </summary>
        public static int RecuperaAtributo(System.Enum valor)
        {
            // When GetField is null, the placeholder array stays empty.
            var atributo = new TamanhoTextoPadraoPersonalizadoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (TamanhoTextoPadraoPersonalizadoAttribute[])field.GetCustomAttributes(typeof(TamanhoTextoPadraoPersonalizadoAttribute), false);
            }

            if (atributo.Length > 0)
            {
                // Only the first attribute is read; the declared AttributeUsage keeps the default
                // of one per field.
                return atributo[0].QuantidadeCaracteres;
            }

            return -1;
        }
    }
}
