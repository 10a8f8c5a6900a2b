/*
 * Pairs a terminal identifier, held as text, with a client address; both are null until set.
 */
namespace talnevan.lmp.comuns.TOs
{
    public class DadosTerminal
    {
        private string terminal;

        public string Terminal
        {
            get { return terminal; }
            set { terminal = value; }
        }

        private string enderecoCliente;

        public string EnderecoCliente
        {
            get { return enderecoCliente; }
            set { enderecoCliente = value; }
        }
    }
}
