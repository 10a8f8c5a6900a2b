/*
 * Wraps one country string, Pais, behind a get/set property. It reads null until assigned.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ParametrosEstado
    {
        private string pais;
        public ParametrosEstado() { }
        public string Pais
        {
            get { return pais; }
            set { pais = value; }
        }
    }
}
