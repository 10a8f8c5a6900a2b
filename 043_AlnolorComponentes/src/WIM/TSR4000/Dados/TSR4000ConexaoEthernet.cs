namespace Alnolor.Componentes.WIM.TSR4000.Dados
{
    /// <summary>
    /// Holds an Ip string and a Porta number for a network connection. Both are stored as given,
    /// with no checks.
    /// </summary>
    public class TSR4000ConexaoEthernet
    {

        private string ip;
        private int porta;

        public string Ip
        {
            get
            {
                return ip;
            }

            set
            {
                ip = value;
            }
        }

        public int Porta
        {
            get
            {
                return porta;
            }

            set
            {
                porta = value;
            }
        }
    }
}
