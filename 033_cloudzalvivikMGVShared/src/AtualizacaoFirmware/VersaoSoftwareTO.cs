using System;
using System.Collections.Generic;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.MGV.Shared.AtualizacaoFirmware
{
    /// <summary>
    /// A registered software version and the versions it depends on (e.g. the scale board
    /// firmware).
    /// </summary>
    public class VersaoSoftwareTO
    {
        public EnumProdutoTALNEVAN IdProduto { get; set; }
        public string Versao { get; set; }
        public EnumDominio Dominio { get; set; }
        public int VersaoZalvivik { get; set; }
        public DateTime DataInsercao { get; set; }
        public List<VersaoSoftwareTO> Softwares_Dependentes { get; set; }
    }

    /// <summary>
    /// Scale data read from the DMP.
    /// </summary>
    public class DadosDMPTO
    {
        public int TipoBalanca { get; set; }
        public string VersaoBalanca { get; set; }
        public string VersaoPlacaBalanca { get; set; }
    }

    /// <summary>
    /// Brand domain a software version belongs to.
    /// </summary>
    public enum EnumDominio
    {
        Zalvivik = 0,
        Alnolor = 1,
        CalneNor = 2
    }
}
