using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Every member is nullable, so an unset value stays distinct from a zero or empty one.
    /// </summary>
    [Serializable]
    public class InformacoesDMPTO
    {
        public Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum? TipoBalanca { get; set; }
        public String VersaoBalanca { get; set; }
        public String VersaoIPD { get; set; }
        public String VersaoWifiWeb { get; set; }
        public String VersaoSO { get; set; }

        /// <summary>
        /// Idiona a ser usado no envio da tela da balanca.
        /// Valores possiveis:
        /// 1 - Português
        /// 2 - Ingles
        /// 3 - Espanhol 
        /// </summary>
        public Alnolor.MGV6.Comuns.Enums.EnumIdiomaBalanca? Idioma { get; set; }
        /// <summary>
        /// Modo de exportação usado pela balanca.
        /// Valores possíveis:
        /// 1 - DEFINIDO_POR_ITEM, 
        /// 2 - UM_POR_VEZ, 
        /// 3 - TODOS
        /// </summary>
        public Alnolor.MGV6.Comuns.Enums.EnumModoExportacaoBalanca? TipoExportacao { get; set; }
        /// <summary>
        /// Byte? limits these to 0–255; a wider value must be rejected or converted before
        /// assignment.
        /// </summary>
        public Byte? EndRede { get; set; }
        public Byte? Depto { get; set; }
        public Int32? ncarga { get; set; }
        /// <summary>
        /// Tipo de rede que a balanca deve se comunicar no modo full.
        /// 1 - Rede Serial, 2 - Rede Ethernet, 3 - Rede WiFi.
        /// </summary>
        public cloud.zalvivik.MGV.Shared.Enum.EnumTipoRedeBalanca? TipoRede { get; set; }
        public String MacAddressWifi { get; set; }
        public String IP { get; set; }
        public String Mask { get; set; }
        public String Gateway { get; set; }
        /// <summary>
        /// The type admits any Int32, while TCP ports run from 0 to 65535.
        /// </summary>
        public Int32? IPPorta { get; set; }
        public String ChaveCripto { get; set; }
        public String IPGerenciadorWeb { get; set; }
        public String WIFI_SSID { get; set; }
        public Int32? WIFI_OWNCHAN { get; set; }

        /// <summary>
        /// Determina o tipo de criptografia da rede wifi.
        /// 1 - Sem senha, 2 - Usa chave wep, 3 - Usa criptografia WPA.
        /// </summary>
        public cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptoWifiBal ? WIFI_WEP_FLAG { get; set; }
        public String IP_MIT { get; set; }
        public Int32? IPPorta_MIT { get; set; }
        public DateTime? DataHoraUltimaManutencao { get; set; }
        public DateTime? DataHoraUltimaCalibracao { get; set; }
        /// <summary>
        /// These three are Byte?, so each holds 0–255.
        /// </summary>
        public Byte? TemperaturaCPU { get; set; }
        public Byte? ProcessamentoCPU { get; set; }
        public Byte? ErrosIntegridade { get; set; }
        public String ErrosGerais { get; set; }
        /// <summary>
        /// Int16? holds -32768 to 32767.
        /// </summary>
        public Int16? NumeroEtiqueta { get; set; }
        /// <summary>
        /// Int32? caps the count at 2147483647.
        /// </summary>
        public Int32? ContadorEtiquetasImpressas { get; set; }
        public Int32? QualidadeSinalWifi { get; set; }
    }
}
