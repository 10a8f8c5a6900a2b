/*
 * Serializable link between a tare code and an item code.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable()]
    public class TaraItemTO: AbstractTO
    {
        public TaraItemTO()
        {
        }

        public Int32 CodigoDaTara { get; set; }

        public Int32 CodigoItem { get; set; }

        /// <summary>
        /// DescricaoTO is left out of data-contract serialization and returns CodigoDaTara as text;
        /// for example, 12 gives "12".
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public override string DescricaoTO
        {
            get
            {
                return this.CodigoDaTara.ToString();
            }
        }
    }
}
