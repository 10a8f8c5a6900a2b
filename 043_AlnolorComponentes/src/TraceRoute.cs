/*
 * Traces the route to a host by sending pings with growing TTL, one recursive call per hop, and
 * collecting the address that answers each one. GetTraceRoute resets the instance flags, starts
 * the recursion at TTL 1, and returns null if a progress handler cancelled or the first hop
 * reported the destination unreachable. Before each ping, onProgresso subscribers receive the
 * current TTL and the hop limit, and they can cancel. When hops come back, CheckIP records whether
 * the last address matches the requested host, as judged by Metodos.ComparaIPs.
 */
using Alnolor.Componentes.Eventos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace Alnolor.Componentes {
    public class TraceRoute {
        public TraceRoute() {
        }

        private EventHandler<ProgressoEvento> onProgresso_;
        public event EventHandler<ProgressoEvento> onProgresso {
            add { onProgresso_ += value; }
            remove { onProgresso_ -= value; }
        }

        private bool cancelado;
        public bool ProcessoCancelado {
            get { return cancelado; }
        }

        private void Cancelado(bool cancelado) {
            this.cancelado = cancelado;
        }
        
        private bool checkIP;
        public bool CheckIP {
            get { return checkIP; }
        }

        private void IPValido(bool checkIP) {
            this.checkIP = checkIP;
        }

        private bool enderecoIPInacessivel;
        public bool EnderecoIPInacessivel {
            get { return enderecoIPInacessivel; }
            set { enderecoIPInacessivel = value; }
        }

        /// <summary>
        /// RastreiaSaltos reads this hop limit at every level of the recursion, and each
        /// GetTraceRoute call overwrites it.
        /// </summary>
        private int maximoSaltos = 30;
        public List<IPAddress> GetTraceRoute(string hostNameOrAddress, int maximoSaltos = 30) {
            this.maximoSaltos = maximoSaltos;

            // These flags are reset so that a cancel or unreachable result left from an earlier
            // trace on this instance does not affect this one.
            IPValido(false);
            Cancelado(false);
            EnderecoIPInacessivel = false;
            
            IEnumerable<IPAddress> Enderecos = RastreiaSaltos(hostNameOrAddress, 1);

            // A cancel at any depth makes that level return null, which its caller skips, but the
            // flag stays set, so the partial hop list is dropped here.
            if (ProcessoCancelado || EnderecoIPInacessivel) {
                return null;
            }
            List<IPAddress> listaEnderecos = Enderecos.ToList();
            // With an empty list CheckIP keeps the false value set above.
            if (listaEnderecos.Count > 0) {
                string ipRetorno = listaEnderecos[listaEnderecos.Count - 1].ToString();
                IPValido(Metodos.ComparaIPs(hostNameOrAddress, ipRetorno));
            }
            return listaEnderecos;
        }

        /// <summary>
        /// Success ends the recursion; TtlExpired goes to the next hop only while ttl is below
        /// maximoSaltos, and other statuses continue only while ttl is at most maximoSaltos.
        /// </summary>
        private IEnumerable<IPAddress> RastreiaSaltos(string hostNameOrAddress, int ttl) {
            Ping pinger = new Ping();
            // The TTL equals the hop number, so the router at that distance answers with
            // TtlExpired instead of the target.
            PingOptions pingerOptions = new PingOptions(ttl, true);
            byte[] buffer = Encoding.ASCII.GetBytes("TPS2000T");

            PingReply reply = null;

            if (onProgresso_ != null) {
                ProgressoEvento eventoProgresso = new ProgressoEvento(ttl, maximoSaltos, hostNameOrAddress);
                onProgresso_(this, eventoProgresso);
                // The handler runs synchronously, and its Cancelado value is copied into the field
                // that stops this level and GetTraceRoute.
                Cancelado(eventoProgresso.Cancelado);
            }

            if (ProcessoCancelado) {
                pinger.Dispose();
                return null;
            }


            try {
                // Each hop waits up to 5000 ms for a reply.
                reply = pinger.Send(hostNameOrAddress, 5000, buffer, pingerOptions);
            } finally {
                pinger.Dispose();
            }

            // Unreachable statuses end the whole trace only on the first hop; at later hops they
            // go to the final else branch.
            if (ttl == 1) {
                if (reply.Status == IPStatus.DestinationUnreachable 
                    || reply.Status == IPStatus.DestinationHostUnreachable 
                    || reply.Status == IPStatus.DestinationNetworkUnreachable) {
                    EnderecoIPInacessivel = true;
                    return null;
                }
            }

            List<IPAddress> addresses = new List<IPAddress>();
            if (reply.Status == IPStatus.Success) {
                addresses.Add(reply.Address);
            } else if (reply.Status == IPStatus.TtlExpired) {
                addresses.Add(reply.Address);
                IEnumerable<IPAddress> nextAddresses = null;
                if (ttl < maximoSaltos) {
                    nextAddresses = RastreiaSaltos(hostNameOrAddress, ttl + 1);
                }
                if (nextAddresses != null) {
                    addresses.AddRange(nextAddresses);
                }
            } else {
                // For example, with maximoSaltos 30, a timeout at ttl 30 still recurses to ttl 31.
                // There, neither branch passes its limit test, so that level returns an empty
                // list.
                if (ttl <= maximoSaltos) {
                    addresses.Add(reply.Address);
                    IEnumerable<IPAddress> nextAddresses = null;
                    nextAddresses = RastreiaSaltos(hostNameOrAddress, ttl + 1);
                    if (nextAddresses != null) {
                        addresses.AddRange(nextAddresses);
                    }
                } 
            }
            return addresses;
        }
    }
}
