/*
 * Records a zero-capture value for one scale number, held as a decimal so the value keeps exact
 * decimal digits.
 */
namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class CapturaZeroBalanca
    {
        public CapturaZeroBalanca()
        {
        }

        int ti;
        public int Balanca
        {
            get { return this.ti; }
            set { this.ti = value; }
        }

        decimal tj;
        public decimal ValorCaptura
        {
            get { return this.tj; }
            set { this.tj = value; }
        }
    }
}
