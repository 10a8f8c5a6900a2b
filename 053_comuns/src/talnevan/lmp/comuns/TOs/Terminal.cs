using cloud.zalvivik.comuns.TO;
using System.Collections.Generic;

namespace talnevan.lmp.comuns.TOs
{
    /// <summary>
    /// Quantidade is kept apart from the list, so nothing here keeps it equal to
    /// DadosTerminal.Count.
    /// </summary>
    public class Terminal
    {
        public Terminal()
        {
        }

        private List<DadosTerminal> _DadosTerminal;
        public List<DadosTerminal> DadosTerminal
        {
            get { return _DadosTerminal; }
            set { _DadosTerminal = value; }
        }

        private int _Quantidade;
        public int Quantidade
        {
            get { return _Quantidade; }
            set { _Quantidade = value; }
        }
    }
}
