using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Communication settings of the MIT manager (addresses, ports, key).
    /// </summary>
    public class ConfiguracaoComunicaoVO
    {
        public string IPServidor { get; set; }

        public int PortaComunicaoMITPlayer { get; set; }

        public int PortaServidorWEB { get; set; }

        public int PortaWS_HTTP { get; set; }

        public int PortaWS_TCP { get; set; }

        public bool UtilizaHTTP { get; set; }

        public bool UtilizaProtocoloICMP { get; set; }

        public bool PermiteIpRepetido { get; set; }

        public string ChaveCriptografia { get; set; }
    }
}
