/*
 * Version strings for several player variants, plus a date kept only for the W variant.
 */
using System;

namespace Alnolor.MIT.Comuns.VO
{
    public class VersaoMitPlayerVO : PadraoVO
    {
        public string VersaoMitPlayer { get; set; }
        public string VersaoMitPlayerW { get; set; }
        public DateTime DataMitPlayerW { get; set; }
        public string VersaoMitCastEasy { get; set; }
        public string VersaoMitCastPro { get; set; }
    }
}
