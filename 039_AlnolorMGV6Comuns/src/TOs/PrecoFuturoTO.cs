/*
 * Holds a future price for an item, with a key built from the item code and the effective date.
 * The constructor builds Chave only once, from the default values. Changing CodigoItem or
 * DataVigencia afterwards leaves Chave stale until MontaChave is called and its result stored
 * again. Clone makes a shallow copy with MemberwiseClone.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class PrecoFuturoTO : AbstractTO, ICloneable
    {
        public decimal Preco { get; set; }
        public DateTime DataVigencia { get; set; }
        public int CodigoItem { get; set; }
        public int CodigoLoja { get; set; }
        public int CodigoTarifa { get; set; }
        public String Chave { get; set; }

        public override string DescricaoTO { get { return this.Codigo; } }

        public PrecoFuturoTO()
        {
            this.Preco = 0;
            this.DataVigencia = DateTime.MinValue;
            this.CodigoItem = 0;
            this.CodigoLoja = 0;
            // With the defaults above, the key is "000000-" followed by the eight digits of
            // DateTime.MinValue.
            this.Chave = MontaChave();
        }

        public string MontaChave()
        {
            // Pads the item code to six digits, so 42 becomes "000042", then adds a hyphen and the
            // date as year, month and day in eight digits. Codes above 999999 print all of their
            // digits.
            return string.Format("{0:000000}-{1:yyyyMMdd}", CodigoItem, DataVigencia);
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
