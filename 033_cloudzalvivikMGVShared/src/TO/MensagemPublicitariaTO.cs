using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class MensagemPublicitariaTO : AbstractTO
    {
        public string Observacao { get; set; }
        public List<MensagemLinhaTO> ListaMensagemLinha { get; set; }
    }
}
