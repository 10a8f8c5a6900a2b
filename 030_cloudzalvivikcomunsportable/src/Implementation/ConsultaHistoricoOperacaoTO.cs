/*
 * Carries one int CaminhoneiroSequencial through a get/set property. Unlike the Nullable<int> of
 * the same name in ColetasNoteiroTO, it cannot be null and reads 0 when unset.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ConsultaHistoricoOperacaoTO
    {
        
        private int _CaminhoneiroSequencial;

        public ConsultaHistoricoOperacaoTO()
        {
        }

        
        public int CaminhoneiroSequencial
        {
            get
            {
                return this._CaminhoneiroSequencial;
            }
            set
            {
                this._CaminhoneiroSequencial = value;
            }
        }
    }
}
