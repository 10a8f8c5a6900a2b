/*
 * Log entry for remote load traffic over TCP: scale, connection handle, time, type, store,
 * department and the raw message bytes. DescricaoTO returns Descricao.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class LogCargaRemotaTCPTO : AbstractTO
    {
        public string Balanca { get; set; }

        public int HandleComunicacao { get; set; }

        public DateTime Data { get; set; }
        
        public string Descricao { get; set; }

        public TipoInformacaoCargaRemotaTCP Tipo { get; set; }
        
        /// <summary>
        /// The setter stores the caller's array by reference, so later changes to that array show
        /// up in the log entry.
        /// </summary>
        public byte[] MensagemCrua { get; set; }

        public int Loja { get; set; }

        public int? CodigoDepto { get; set; }

        public override string DescricaoTO
        {
            get
            {
                return Descricao;
            }
        }
    }
}
