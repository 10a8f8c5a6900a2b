/*
 * Queue snapshot: the entry list plus Assinatura, the Atrasar and Desistir permission flags and a
 * device id.
 */
using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.TO
{
    public class FilaAtendimentoMITTO
    {
        public Int32 Assinatura { get; set; }
        /// <summary>
        /// Starts null; callers must assign the list.
        /// </summary>
        public List<FilaAtendimentoMITDadosTO> dados { get; set; }
        public Boolean PermissaoAtrasar { get; set; }
        public Boolean PermissaoDesistir { get; set; }
        public String DeviceId { get; set; }
    }
}
