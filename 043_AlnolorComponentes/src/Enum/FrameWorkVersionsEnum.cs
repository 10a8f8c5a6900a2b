/*
 * Maps each .NET Framework version and service pack level to a registry subkey path under NET
 * Framework Setup\NDP, attached to the member through a StringValue attribute.
 */
using System;

namespace Alnolor.Componentes.Enum
{
    public enum FrameWorkVersionsEnum
    {
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client")] FW_4_Client,
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full")] FW_4_Full,
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5")] FW_3p5,
        /// <summary>
        /// FW_3p5 and FW_3p5_SP1 carry the same path, so the path alone cannot tell them apart; the
        /// v3.0 and v2.0 groups repeat one path the same way.
        /// </summary>
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5")] FW_3p5_SP1,
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup")] FW_3,
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup")] FW_3_SP1,
        [StringValue("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup")] FW_3_SP2,
        [StringValue("Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727")] FW_2,
        [StringValue("Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727")] FW_2_SP1,
        [StringValue("Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727")] FW_2_SP2
    }
}
