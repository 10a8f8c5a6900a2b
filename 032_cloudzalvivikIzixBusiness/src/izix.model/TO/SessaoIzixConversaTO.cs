using System;
using System.Collections.Generic;

namespace cloud.zalvivik.izix.model.TO
{
    public class SessaoIzixConversaTO
    {
        public string GuidConversa { get; set; }

        public string IdentUsuario { get; set; }

        public DateTime DataHoraInicioUTC { get; set; }

        public DateTime DataHoraAlteracaoUTC { get; set; }

        public string DeviceID { get; set; }

        public string SharedKey { get; set; }

        public bool ConversaAtiva { get; set; }

        public List<SessaoIzixConversaRotuloTO> Rotulos { get; set; } = new List<SessaoIzixConversaRotuloTO>();
    }

    public class SessaoIzixConversaRotuloTO
    {
        public long CodigoRotulo { get; set; }
    }
}
