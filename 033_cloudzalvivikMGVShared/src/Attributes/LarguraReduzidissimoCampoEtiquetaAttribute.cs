/*
 * Attaches an integer width to enum members and reads it back by reflection, so a caller can get a
 * member's width straight from the enum value, with 0 when there is none.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class LarguraReduzidissimoCampoEtiquetaAttribute : Attribute
    {
        public LarguraReduzidissimoCampoEtiquetaAttribute(int Largura)
        {
            this.Largura = Largura;
        }

        private int _largura;
        public int Largura { get { return _largura; } set { _largura = value; } }

        /// <summary>
        /// A value with no named field, such as a flags combination or an undefined number, makes
        /// GetField return null; the seeded zero-width array then stays, so the result is still 0.
        /// </summary>
        public static int RecuperaAtributo(System.Enum valor)
        {
            var atributoArray = new[] { new LarguraReduzidissimoCampoEtiquetaAttribute(0) };

            var fi = valor.GetType().GetField(valor.ToString());
            if (fi != null)
                atributoArray = (LarguraReduzidissimoCampoEtiquetaAttribute[])fi.GetCustomAttributes(typeof(LarguraReduzidissimoCampoEtiquetaAttribute), false);

            if (atributoArray.Length == 0)
                return 0;
            else
                return atributoArray[0].Largura;

        }
    }
}
