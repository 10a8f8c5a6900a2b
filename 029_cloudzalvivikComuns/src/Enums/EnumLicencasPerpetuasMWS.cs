/*
 * Three perpetual license codes stored as int: 702, 703 and 704.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumLicencasPerpetuasMWS : int
    {        
        // Versão 6.18
        MWSPro618 = 702,
        
        // Versão 6.13
        MWSEasy613 = 703,

        /// <summary>
        /// Shares the preceding version comment with MWSEasy613.
        /// </summary>
        MWSLabel613 = 704

    }
}
