/*
 * Pairs an int N with a string V through plain get/set properties with no checks. After
 * construction N reads 0 and V reads null.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class CamposAdicionaisReduzidoDTO
    {
        
        private int _N;
        
        private string _V;

        public CamposAdicionaisReduzidoDTO()
        {
        }

        
        public int N
        {
            get
            {
                return this._N;
            }
            set
            {
                this._N = value;
            }
        }

        
        public string V
        {
            get
            {
                return this._V;
            }
            set
            {
                this._V = value;
            }
        }
    }
}
