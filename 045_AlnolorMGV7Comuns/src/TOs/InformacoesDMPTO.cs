/*
 * Serializable snapshot of what a scale reports about itself: versions, language, network and
 * Wi-Fi settings, maintenance and calibration dates, CPU and error readings, label counters and
 * load details. Nearly every property is nullable or a string, so a reading that was never filled
 * in stays null and can be told apart from a real zero. The class has no logic beyond its
 * constructor.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;
using EnumTipoRedeBalanca = cloud.zalvivik.MGV.Shared.Enum.EnumTipoRedeBalanca;
using EnumTipoCriptoWifiBal = cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptoWifiBal;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Esta classe guarda informacoes sobre a balanca.
    /// </summary>
    [Serializable]
    public class InformacoesDMPTO
    {
        /// <summary>
        /// Nullable enums and numbers mean null stands for "not set"; consumers need to check
        /// HasValue before using them.
        /// </summary>
        public TipoBalancaEnum? TipoBalanca { get; set; }
        public string VersaoBalanca { get; set; }
        public string VersaoIPD { get; set; }
        public string VersaoWifiWeb { get; set; }
        public string VersaoSO { get; set; }
        public EnumIdiomaBalanca? Idioma { get; set; }
        public EnumModoExportacaoBalanca? TipoExportacao { get; set; }
        public byte? EndRede { get; set; }
        public byte? Depto { get; set; }
        /// <summary>
        /// Plain nullable property kept under its name as it stands; nothing in this class reads
        /// it.
        /// </summary>
        public int? ncarga { get; set; }
        public EnumTipoRedeBalanca? TipoRede { get; set; }
        public string MacAddressWifi { get; set; }
        public string IP { get; set; }
        public string Mask { get; set; }
        public string Gateway { get; set; }
        public int? IPPorta { get; set; }
        public string ChaveCripto { get; set; }
        public string IPGerenciadorWeb { get; set; }

        public string WIFI_SSID { get; set; }
        public int? WIFI_OWNCHAN { get; set; }
        /// <summary>
        /// Typed with the shared EnumTipoCriptoWifiBal, not a bool, despite the FLAG suffix in its
        /// name.
        /// </summary>
        public EnumTipoCriptoWifiBal? WIFI_WEP_FLAG { get; set; }
        public string IP_MIT { get; set; }
        public int? IPPorta_MIT { get; set; }
        public DateTime? DataHoraUltimaManutencao { get; set; }
        public DateTime? DataHoraUltimaCalibracao { get; set; }
        public byte? TemperaturaCPU { get; set; }
        public byte? ProcessamentoCPU { get; set; }
        public byte? ErrosIntegridade { get; set; }
        public string ErrosGerais { get; set; }
        public short? NumeroEtiqueta { get; set; }
        public int? ContadorEtiquetasImpressas { get; set; }
        public int? QualidadeSinalWifi { get; set; }
        public string VersaoModeloTreinado { get; set; }
        public string VersaoPlacaBalanca { get; set; }
        public string VersaoPlacaImpressor { get; set; }
        /// <summary>
        /// The only non-nullable bool here, so it reads false whenever DHCP use was not reported.
        /// </summary>
        public bool UtilizandoDHCP { get; set; }
        public string IdentificadorUnico { get; set; }
        public string IdentificadorDeOrigemDeCarga { get; set; }
        /// <summary>
        /// Held as text rather than DateTime, so no parsing or format check is done in this class.
        /// </summary>
        public string DataHoraUltimaCarga { get; set; }
        public string ParametrosIoT { get; set; }

        /// <summary>
        /// Three numbered address and time slots, each address paired with the DataHoraCargaIP
        /// property of the same number; all are kept as strings.
        /// </summary>
        public string EnderecoIPCarga1 { get; set; }
        public string DataHoraCargaIP1 { get; set; }

        public string EnderecoIPCarga2 { get; set; }
        public string DataHoraCargaIP2 { get; set; }

        public string EnderecoIPCarga3 { get; set; }
        public string DataHoraCargaIP3 { get; set; }

        /// <summary>
        /// Sets each listed property to its default value, so a new instance starts with every
        /// value null and UtilizandoDHCP false. The properties it leaves out are strings, which
        /// also start null.
        /// </summary>
        public InformacoesDMPTO()
        {
            this.TipoBalanca = null;
            this.VersaoBalanca = null;
            this.VersaoIPD = null;
            this.VersaoWifiWeb = null;
            this.VersaoSO = null;
            this.Idioma = null;
            this.TipoExportacao = null;
            this.EndRede = null;
            this.Depto = null;
            this.ncarga = null;
            this.TipoRede = null;
            this.MacAddressWifi = null;
            this.IP = null;
            this.Mask = null;
            this.Gateway = null;
            this.IPPorta = null;
            this.ChaveCripto = null;
            this.IPGerenciadorWeb = null;
            this.WIFI_SSID = null;
            this.WIFI_OWNCHAN = null;
            this.WIFI_WEP_FLAG = null;
            this.IP_MIT = null;
            this.IPPorta_MIT = null;
            this.DataHoraUltimaManutencao = null;
            this.DataHoraUltimaCalibracao = null;
            this.TemperaturaCPU = null;
            this.ProcessamentoCPU = null;
            this.ErrosIntegridade = null;
            this.ErrosGerais = null;
            this.NumeroEtiqueta = null;
            this.ContadorEtiquetasImpressas = null;
            this.QualidadeSinalWifi = null;
            this.VersaoModeloTreinado = null;
            this.VersaoPlacaImpressor = null;
            this.VersaoPlacaBalanca = null;
            this.UtilizandoDHCP = false;
            this.IdentificadorUnico = null;
            this.IdentificadorDeOrigemDeCarga = null;
        }
    }
}
