/*
 * Queue entry that wraps one IoTTO message with retry bookkeeping plus store, scale and sequence
 * identifiers.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    public class FilaMsgIoTTO: AbstractTO
    {

        public int QtdeTentativasEnvio { get; set; }

        public IoTTO Msg { get; set; }

        public DateTime DataAdd { get; set; } = DateTime.Now;

        public DateTime DataUltimaTentativa { get; set; } = DateTime.MinValue;

        public bool Enviada { get; set; }

        public int Loja { get; set; }

        public int Balanca { get; set; }

        public int SequencialMsg { get; set; }

        public int AssinaturaId { get; set; }

        public override string DescricaoTO => Codigo.ToString();

        /// <summary>
        /// Msg is created here, so a new entry never starts with a null message. DataAdd is stamped
        /// at creation, and DataUltimaTentativa starts at DateTime.MinValue.
        /// </summary>
        public FilaMsgIoTTO()
        {
            Msg = new IoTTO();
        }
    }
}
