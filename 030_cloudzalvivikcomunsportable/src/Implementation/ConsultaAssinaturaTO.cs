/*
 * Wraps a single int AssinaturaSequencial in a get/set property with no checks. A new instance
 * reads 0, which cannot be told apart from an explicit 0.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ConsultaAssinaturaTO
    {
        
        private int _AssinaturaSequencial;

        public ConsultaAssinaturaTO()
        {
        }

        
        public int AssinaturaSequencial
        {
            get
            {
                return this._AssinaturaSequencial;
            }
            set
            {
                this._AssinaturaSequencial = value;
            }
        }
    }
}
