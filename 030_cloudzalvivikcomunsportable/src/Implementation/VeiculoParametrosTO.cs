/*
 * Holds one free-form Parametros string. Nothing here interprets its contents, and it reads null
 * until set.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class VeiculoParametrosTO
    {
        private string parametros;
        public VeiculoParametrosTO() { }
        public string Parametros
        {
            get { return parametros; }
            set { parametros = value; }
        }
    }
}
