/*
 * Pairs an integer code with a weight stored as a double, so the weight is subject to binary
 * floating-point rounding.
 */
namespace cloud.zalvivik.MGV.Shared.IoT
{
    public class DadosJsonModulo
    {
        public DadosJsonModulo()
        {
        }

        int sz;
        public int Codigo
        {
            get { return this.sz; }
            set { this.sz = value; }
        }

        double ta;
        public double Peso
        {
            get { return ta; }
            set { ta = value; }
        }
    }
}
