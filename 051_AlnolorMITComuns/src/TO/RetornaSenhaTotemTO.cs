/*
 * Extends ListaSenhaVO with the EnumUrlGerada value for the generated URL.
 */
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns.TO
{
    public class RetornaSenhaTotemTO : ListaSenhaVO
    {
        public EnumUrlGerada UrlGerada { get; set; }
    }
}
