using System.Globalization;

namespace Alnolor.MGV7.Formularios
{
    public static class ExtensoesTexto
    {
        /// <summary>
        /// True when the text reads as a number in the current culture.
        /// </summary>
        public static bool IsDouble(this string texto)
        {
            double valor;
            return double.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out valor);
        }
    }
}
