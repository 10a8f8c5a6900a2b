/*
 * Carries one terminal access request: the InfoLicenca list, a terminal number, the Software and
 * Codigo strings and the client IP. Each property only wraps its field with no checks, so the list
 * and the strings stay null and Terminal stays 0 until a caller assigns them.
 */
using cloud.zalvivik.comuns.TO;
using System.Collections.Generic;

namespace talnevan.lmp.comuns.TOs
{
    public class PedidoAcessoTerminal
    {
        private List<InfoLicenca> _InfoLicencas;
        public List<InfoLicenca> InfoLicencas
        {
            get { return _InfoLicencas; }
            set { _InfoLicencas = value; }
        }

        private int _Terminal;
        public int Terminal
        {
            get { return _Terminal; }
            set { _Terminal = value; }
        }

        private string _Software;
        public string Software
        {
            get { return _Software; }
            set { _Software = value; }
        }

        private string _Codigo;
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        private string _IpCliente;
        public string IpCliente
        {
            get { return _IpCliente; }
            set { _IpCliente = value; }
        }
    }
}
