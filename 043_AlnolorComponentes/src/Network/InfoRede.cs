/*
 * Holds network adapter details as plain mutable records. A base class carries the adapter name,
 * address, mask, gateway, DNS servers and MAC as strings. Two subclasses extend it: one adds an
 * active flag for wired adapters, the other adds the SSID, a numeric state and an access point
 * list for wireless ones. No property validates or converts what it receives, and every field
 * stays null, false or zero until set.
 */
using System.Collections.Generic;

namespace Alnolor.Componentes.Network
{
    public class InfoRede
    {
        public InfoRede()
        {
        }

        /// <summary>
        /// String values are kept exactly as given, so an empty or malformed address is stored
        /// without complaint.
        /// </summary>
        string _adaptador;
        public string Adaptador
        {
            get
            {
                return _adaptador;
            }
            set
            {
                _adaptador = value;
            }
        }

        string _ip;
        public string IP
        {
            get
            {
                return _ip;
            }
            set
            {
                _ip = value;
            }
        }

        string _mascara;
        public string Mascara
        {
            get
            {
                return _mascara;
            }
            set
            {
                _mascara = value;
            }
        }

        string _gateway;
        public string Gateway
        {
            get
            {
                return _gateway;
            }
            set
            {
                _gateway = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's array itself rather than a copy, so later changes to that
        /// array show through this property.
        /// </summary>
        string[] _DNSs;
        public string[] DNSs
        {
            get
            {
                return _DNSs;
            }
            set
            {
                _DNSs = value;
            }
        }

        string _mac;
        public string MAC
        {
            get
            {
                return _mac;
            }
            set
            {
                _mac = value;
            }
        }
    }

    public class InfoRedeEthernet : InfoRede
    {
        public InfoRedeEthernet()
        {
        }

        /// <summary>
        /// Stays false until a caller sets it, since nothing in the constructor assigns it.
        /// </summary>
        bool _ativa;

        public bool Ativa
        {
            get
            {
                return _ativa;
            }
            set
            {
                _ativa = value;
            }
        }
    }

    public class InfoRedeWiFi : InfoRede
    {
        public InfoRedeWiFi()
        {
        }

        string _ssid;
        public string SSID
        {
            get
            {
                return _ssid;
            }
            set
            {
                _ssid = value;
            }
        }

        /// <summary>
        /// The uint is returned exactly as stored, with no checking or mapping of its values, and
        /// is zero until set.
        /// </summary>
        uint _msgConectado;
        public uint SituacaoWiFi
        {
            get
            {
                return _msgConectado;
            }
            set
            {
                _msgConectado = value;
            }
        }

        /// <summary>
        /// Like DNSs, the list reference is shared with the caller and stays null until assigned,
        /// so readers should check before iterating.
        /// </summary>
        List<string> _listaAPs;
        public List<string> ListaAPs
        {
            get
            {
                return _listaAPs;
            }
            set
            {
                _listaAPs = value;
            }
        }
    }
}
