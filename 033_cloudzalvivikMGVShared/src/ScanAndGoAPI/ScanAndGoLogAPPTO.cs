/*
 * Collects context for one log entry: the Exception object, free-text Detalhes, method and class
 * names, and integer ids for Assinatura, Loja, UsuarioId and CompraId.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoLogAPPTO
    {
        public Exception Erro { get; set; }

        public string Detalhes { get; set; }

        public string Metodo { get; set; }

        public string Classe { get; set; }

        public int Assinatura { get; set; }
        
        public int Loja { get; set; }

        public int UsuarioId { get; set; }

        public int CompraId { get; set; }
    }
}
