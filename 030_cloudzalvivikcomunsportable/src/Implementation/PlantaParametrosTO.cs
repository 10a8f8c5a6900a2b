/*
 * Carries a single Parametros string. No parsing or checking happens here, and it reads null until
 * assigned.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class PlantaParametrosTO
    {
        private string parametros;
        public PlantaParametrosTO() { }

        public string Parametros
        {
            get { return parametros; }
            set { parametros = value; }
        }
    }
}
