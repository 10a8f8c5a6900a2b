/*
 * Transfer object for a supervisory device's connection status. It holds the subscription id,
 * address, device id, connection flag and connection time, each in a private field behind a
 * property.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class StatusDispositivosSupervisorioTO
    {
        private int idAssinatura;
        private string endereco;
        private string deviceId;
        private bool conectado;
        private DateTime dataConexao;
        public StatusDispositivosSupervisorioTO() { }
        public int Assinatura { get => idAssinatura; set => idAssinatura = value; }
        /// <summary>
        /// The address is stored in endereco but exposed as IP.
        /// </summary>
        public string IP { get => endereco; set => endereco = value; }
        public string DeviceID { get => deviceId; set => deviceId = value; }
        public bool Conectado { get => conectado; set => conectado = value; }
        /// <summary>
        /// DataConexao is a DateTime with no timezone handling here, and it defaults to
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime DataConexao { get => dataConexao; set => dataConexao = value; }
    }
}
