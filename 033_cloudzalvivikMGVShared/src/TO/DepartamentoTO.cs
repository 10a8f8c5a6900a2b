using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class DepartamentoTO : AbstractTO
    {
        public string Descricao { get; set; }
        public bool AtivaModoAuditoria { get; set; }
    }
}
