/*
 * Wraps one string Parametros through a get/set property. It stays null until set, and its content
 * is neither parsed nor checked.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class FormularioParametrosTO
    {
        
        private string _Parametros;

        public FormularioParametrosTO()
        {
        }

        
        public string Parametros
        {
            get
            {
                return this._Parametros;
            }
            set
            {
                this._Parametros = value;
            }
        }
    }
}
