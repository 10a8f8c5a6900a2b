/*
 * Adds to the Sick barcode parser a private lookup that turns one character into a TipoBarcode
 * value. Framing and the OnLeituraPronta event come unchanged from Sick.
 */
namespace Alnolor.Componentes
{
    public class SickTipoBarcode : Sick
    {
        public SickTipoBarcode()
            : base()
        {
        }

        /// <summary>
        /// Letter case does not matter: each listed letter maps to the same type in upper and lower
        /// case. For example, 'j' and 'J' both give Code128, and 'c', 'C', 'd' and 'D' all give
        /// EANUCCComercial.
        /// </summary>
        private TipoBarcode getTipoBarcode(char temp3)
        {
            // Stays Indefinido for any character that is not listed.
            TipoBarcode temp2 = TipoBarcode.Indefinido;
            switch (temp3)
            {
                case 'a':
                    temp2 = TipoBarcode.Codebar;
                    break;
                case 'A':
                    temp2 = TipoBarcode.Codebar;
                    break;
                case 'c':
                    temp2 = TipoBarcode.EANUCCComercial;
                    break;
                case 'C':
                    temp2 = TipoBarcode.EANUCCComercial;
                    break;
                case 'd':
                    temp2 = TipoBarcode.EANUCCComercial;
                    break;
                case 'D':
                    temp2 = TipoBarcode.EANUCCComercial;
                    break;
                case 'b':
                    temp2 = TipoBarcode.Code39;
                    break;
                case 'B':
                    temp2 = TipoBarcode.Code39;
                    break;
                // The letters f, g, h, k, l and m, in either case, have cases but set nothing, so
                // they also return Indefinido.
                case 'f':
                    break;
                case 'g':
                    break;
                case 'h':
                    break;
                case 'F':
                    break;
                case 'G':
                    break;
                case 'H':
                    break;
                case 'm':
                    break;
                case 'M':
                    break;
                case 'n':
                    temp2 = TipoBarcode.UCCEAN128;
                    break;
                case 'N':
                    temp2 = TipoBarcode.UCCEAN128;
                    break;

                case 'I':
                    temp2 = TipoBarcode.Code93;
                    break;
                case 'i':
                    temp2 = TipoBarcode.Code93;
                    break;
                case 'j':
                    temp2 = TipoBarcode.Code128;
                    break;
                case 'J':
                    temp2 = TipoBarcode.Code128;
                    break;
                case 'k':
                    break;
                case 'K':
                    break;
                case 'l':
                    break;
                case 'L':
                    break;

                case 'o':
                    temp2 = TipoBarcode.Pharmacode;
                    break;
                case 'O':
                    temp2 = TipoBarcode.Pharmacode;
                    break;

                case 'e':
                    temp2 = TipoBarcode.Interleaved25;
                    break;
                case 'E':
                    temp2 = TipoBarcode.Interleaved25;
                    break;
            }
            return temp2;
        }
    }
}
