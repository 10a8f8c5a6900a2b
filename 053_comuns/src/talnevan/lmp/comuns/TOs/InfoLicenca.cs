/*
 * Ties a licence record to its network connections, its terminals, a string-keyed dictionary of
 * clients and a used flag. The constructor creates each nested object and list empty, so a new
 * instance has no null collections. Two instances are equal when the licence serial number and
 * software match, regardless of connections, terminals or clients.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using cloud.zalvivik.LMP.Shared.TO;

namespace talnevan.lmp.comuns.TOs
{
    public class InfoLicenca : IEquatable<InfoLicenca>
    {
        private LicencaAlnolor licencaAlnolor;

        public LicencaAlnolor LicencaAlnolor
        {
            get { return licencaAlnolor; }
            set { licencaAlnolor = value; }
        }

        private Conexoes conexoes;

        public Conexoes Conexoes
        {
            get { return conexoes; }
            set { conexoes = value; }
        }

        private Terminal terminal;

        public Terminal Terminal
        {
            get { return terminal; }
            set { terminal = value; }
        }

        public InfoLicenca()
        {
            conexoes = new Conexoes();
            conexoes.DadosConexao = new List<DadosConexao>();
            Clientes = new ConcurrentDictionary<string, Cliente>();
            licencaAlnolor = new LicencaAlnolor();
            terminal = new Terminal();

            terminal.DadosTerminal = new List<DadosTerminal>();
        }

        /// <summary>
        /// Usada para remover cadastro ao fechar o LMPSCGestor
        /// </summary>
        private bool _utilizada = false;

        public bool Utilizada
        {
            get { return _utilizada; }
            set { _utilizada = value; }
        }

        /// <summary>
        /// A ConcurrentDictionary, so its own add and remove operations can run from several
        /// threads without an outer lock.
        /// </summary>
        private ConcurrentDictionary<string, Cliente> _Clientes;

        public ConcurrentDictionary<string, Cliente> Clientes
        {
            get { return _Clientes; }
            set { _Clientes = value; }
        }

        /// <summary>
        /// Builds strings from the serial and software values on both sides so that contents are
        /// compared ordinally; other and each licence's NSerie must be non-null.
        /// </summary>
        public bool Equals(InfoLicenca other)
        {
            string NSerie = new string(licencaAlnolor.NSerie.Serie);
            string Software = new string(licencaAlnolor.Software);
            string NSerie2 = new string(other.licencaAlnolor.NSerie.Serie);
            string Software2 = new string(other.licencaAlnolor.Software);
            if (NSerie.Equals(NSerie2) && Software.Equals(Software2))
                return true;
            else
                return false;
        }
    }
}
