/*
 * Returns a single integer, Sequencial, which reads 0 unless a value is assigned.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RetornoCadastroColetaFormularioTO
    {
        private int sequencial;
        public RetornoCadastroColetaFormularioTO() { }
        public int Sequencial
        {
            get { return sequencial; }
            set { sequencial = value; }
        }
    }
}
