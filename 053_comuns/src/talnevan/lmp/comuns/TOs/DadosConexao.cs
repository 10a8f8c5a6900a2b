/*
 * Pairs an IP with a client address and defines equality over both.
 */
using System;

namespace talnevan.lmp.comuns.TOs
{
    public class DadosConexao : IEquatable<DadosConexao>
    {
        private string ip;

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        private string enderecoCliente;

        public string EnderecoCliente
        {
            get { return enderecoCliente; }
            set { enderecoCliente = value; }
        }

        /// <summary>
        /// Equal only when IP and EnderecoCliente both match ordinally and case-sensitively; other
        /// and these fields must be non-null, since they are dereferenced.
        /// </summary>
        public bool Equals(DadosConexao other)
        {
            if (this.ip.Equals(other.ip) && this.enderecoCliente.Equals(other.enderecoCliente))
                return true;
            else
                return false;
        }
    }
}
