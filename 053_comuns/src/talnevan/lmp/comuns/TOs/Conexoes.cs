/*
 * Groups a list of connection entries with a separately stored count.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace talnevan.lmp.comuns.TOs
{
    public class Conexoes
    {
        /// <summary>
        /// Null until assigned; the InfoLicenca constructor assigns an empty list.
        /// </summary>
        private List<DadosConexao> _DadosConexao;

        public List<DadosConexao> DadosConexao
        {
            get { return _DadosConexao; }
            set { _DadosConexao = value; }
        }

        /// <summary>
        /// Stored on its own; nothing here keeps it equal to DadosConexao.Count.
        /// </summary>
        private int quantidade;

        public int Quantidade
        {
            get { return quantidade; }
            set { quantidade = value; }
        }
    }
}
