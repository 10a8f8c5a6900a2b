/*
 * Holds a state string and a country string as plain get/set properties with no validation. Either
 * one can be null or empty independently of the other.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ParametrosMunicipio
    {
        private string estado;
        private string pais;
        public ParametrosMunicipio() { }
        public string Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        public string Pais
        {
            get { return pais; }
            set { pais = value; }
        }
    }
}
