/*
 * Records one API request log entry on top of GenericTO: message, date, numeric category, user,
 * version, endpoint and status code.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class LogRequisicaoAPITO : GenericTO
    {
        public string Mensagem { get; set; }

        public DateTime Data { get; set; }

        public int Categoria { get; set; }

        public string Usuario { get; set; }

        public string Versao { get; set; }
        
        public string Endpoint { get; set; }

        public int StatusCode { get; set; }
    }
}
