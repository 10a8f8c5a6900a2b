/*
 * Serializable pair of a scale code and an item code, whose DescricaoTO text shows only the scale
 * code.
 */
using System;



namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class BalancaItemDesativadoTO : AbstractTO
    {
        public BalancaItemDesativadoTO() { }

        public int CodigoDaBalanca
        { get; set; }

        public int CodigoItem
        { get; set; }

        public override string DescricaoTO
        {
            get { return CodigoDaBalanca.ToString(); }
        }
    }
}
