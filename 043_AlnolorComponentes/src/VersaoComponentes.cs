/*
 * Holds the component set's version, company, product and date as compile-time string constants.
 */
namespace Alnolor.Componentes
{
    public class VersaoComponentes
    {

        public const string NUMERO = "8.0.180";
        public const string COMPANY = "Alnolor do Brasil Indústria de Balanças Ltda.";
        public const string PRODUCT = "PRIRALIX Componentes";
        public const string DATA = "Março de 2026";



    }
}
