/*
 * Wraps a single free-form Parametros string. The class neither parses nor checks it, and it reads
 * null until set.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ParametrosLocalizacao
    {
        private string parametros;
        public ParametrosLocalizacao() { }
        public string Parametros
        {
            get { return parametros; }
            set { parametros = value; }
        }
    }
}
