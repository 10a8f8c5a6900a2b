/*
 * Event arguments that carry a received byte array; the array reference passed in is stored and
 * can be replaced later through Dados.
 */
using System;

namespace Alnolor.Componentes.Comunicacao
{
    public class DataReceivedEventArgs: EventArgs
    {
        public DataReceivedEventArgs(byte[] dados)
        {
          Dados = dados;
        }

        private byte[] _dados;
        /// <summary>
        /// Dados enviados no arquivo
        /// </summary>
        public byte[] Dados
        {
          get { return _dados; }
          set { _dados = value; }
        }
    }
}
