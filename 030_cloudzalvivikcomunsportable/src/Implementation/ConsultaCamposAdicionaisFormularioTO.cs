/*
 * Holds two independent int identifiers, AssinaturaSequencial and FormularioSequencial, as plain
 * get/set properties. Both start at 0, and nothing here checks that they are set, positive or
 * related to each other. A consumer must therefore treat 0 as possibly unset.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ConsultaCamposAdicionaisFormularioTO
    {
        
        private int _AssinaturaSequencial;
        
        private int _FormularioSequencial;

        public ConsultaCamposAdicionaisFormularioTO()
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

        
        public int FormularioSequencial
        {
            get
            {
                return this._FormularioSequencial;
            }
            set
            {
                this._FormularioSequencial = value;
            }
        }
    }
}
