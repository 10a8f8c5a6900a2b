/*
 * Extends ListaSenhaVO with one EnumUrlGerada value and inherits all of the base's members.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    using Enum;
    using VO;

    #endregion

    public class RetornaSenhaTotemTO : ListaSenhaVO
    {
        #region Propriedades

        public EnumUrlGerada UrlGerada { get; set; }

        #endregion
    }
}
