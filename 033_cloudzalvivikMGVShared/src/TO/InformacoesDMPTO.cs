/*
 * Holds a device's status snapshot and a weighing reading as plain property bags with no logic.
 * InformacoesDMPTO extends AbstractTO and carries identification, firmware versions, network and
 * Wi-Fi settings, maintenance and CPU readings, label counters and recent load history.
 * InformacoesModuloPesagemTO pairs gross and net weights with a ModuloPesagemTO reference. Every
 * property reads and writes its backing field directly, so nothing is validated, converted or
 * derived, and callers may fill and read them in any order. Absent readings stay null rather than
 * zero, except UtilizandoDHCP, which is a plain bool and reads false until set.
 */
using cloud.zalvivik.MGV.Shared.TO.Integracao;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InformacoesDMPTO : AbstractTO
    {
        /// <summary>
        /// Numeric fields are nullable so a reading the device never reported stays null and cannot
        /// be mistaken for a real 0; callers must check HasValue before using them.
        /// </summary>
        private Int32? _TipoBalanca;
        private String _VersaoBalanca;
        private String _VersaoIPD;
        private String _VersaoWifiWeb;
        private String _VersaoSO;
        private Int32? _Idioma;
        private Int32? _TipoExportacao;
        private byte? _EndRede;
        private byte? _Depto;
        private Int32? _ncarga;
        private Int32? _TipoRede;
        private String _MacAddressWifi;
        private String _IP;
        private String _Mask;
        private String _Gateway;
        private Int32? _IPPorta;
        /// <summary>
        /// The key is kept as an ordinary string and the property returns it exactly as stored,
        /// with no masking or transformation.
        /// </summary>
        private String _ChaveCripto;
        private String _IPGerenciadorWeb;
        private String _WIFI_SSID;
        private Int32? _WIFI_OWNCHAN;
        private Int32? _WIFI_WEP_FLAG;
        private String _IP_MIT;
        private Int32? _IPPorta_MIT;
        /// <summary>
        /// Maintenance and calibration times are typed DateTime?, while the load timestamps further
        /// down are plain strings whose format nothing in this class checks.
        /// </summary>
        private DateTime? _DataHoraUltimaManutencao;
        private DateTime? _DataHoraUltimaCalibracao;
        /// <summary>
        /// These byte? fields only hold 0 to 255, so an assignment from a wider integer needs an
        /// explicit cast, and a checked cast throws on out-of-range values.
        /// </summary>
        private byte? _TemperaturaCPU;
        private byte? _ProcessamentoCPU;
        private byte? _ErrosIntegridade;
        private String _ErrosGerais;
        /// <summary>
        /// Int16? tops out at 32767, unlike the Int32? counter below, so a label number past that
        /// range cannot be stored.
        /// </summary>
        private Int16? _NumeroEtiqueta;
        private Int32? _ContadorEtiquetasImpressas;
        private Int32? _QualidadeSinalWifi;
        private String _VersaoModeloTreinado;
        private String _VersaoPlacaBalanca;
        private String _VersaoPlacaImpressor;
        /// <summary>
        /// Unlike the other scalars this bool is not nullable, so "not reported" and "not using
        /// DHCP" both read as false.
        /// </summary>
        private Boolean _UtilizandoDHCP;
        private String _IdentificadorUnico;
        private String _IdentificadorDeOrigemDeCarga;
        /// <summary>
        /// The raw and formatted last-load values are independent fields; setting one does not
        /// update the other, so callers must keep them consistent.
        /// </summary>
        private String _DataHoraUltimaCarga;
        private String _DataHoraUltimaCargaFormatada;
        private String _ParametrosIoT;
        /// <summary>
        /// Load history is three fixed address/time slots rather than a collection; tracking a
        /// fourth load would need new fields and properties.
        /// </summary>
        private String _EnderecoIPCarga1;
        private String _DataHoraCargaIP1;
        private String _EnderecoIPCarga2;
        private String _DataHoraCargaIP2;
        private String _EnderecoIPCarga3;
        private String _DataHoraCargaIP3;

        /// <summary>
        /// The constructor does nothing, so every field starts at its type default: null for
        /// strings and nullables, false for UtilizandoDHCP.
        /// </summary>
        public InformacoesDMPTO()
        {
        }

        public Int32? TipoBalanca { get => this._TipoBalanca; set => this._TipoBalanca = value; }
        public String VersaoBalanca { get => this._VersaoBalanca; set => this._VersaoBalanca = value; }
        public String VersaoIPD { get => this._VersaoIPD; set => this._VersaoIPD = value; }
        public String VersaoWifiWeb { get => this._VersaoWifiWeb; set => this._VersaoWifiWeb = value; }
        public String VersaoSO { get => this._VersaoSO; set => this._VersaoSO = value; }
        public Int32? Idioma { get => this._Idioma; set => this._Idioma = value; }
        public Int32? TipoExportacao { get => this._TipoExportacao; set => this._TipoExportacao = value; }
        public byte? EndRede { get => this._EndRede; set => this._EndRede = value; }
        public byte? Depto { get => this._Depto; set => this._Depto = value; }
        public Int32? ncarga { get => this._ncarga; set => this._ncarga = value; }
        public Int32? TipoRede { get => this._TipoRede; set => this._TipoRede = value; }
        public String MacAddressWifi { get => this._MacAddressWifi; set => this._MacAddressWifi = value; }
        public String IP { get => this._IP; set => this._IP = value; }
        public String Mask { get => this._Mask; set => this._Mask = value; }
        public String Gateway { get => this._Gateway; set => this._Gateway = value; }
        public Int32? IPPorta { get => this._IPPorta; set => this._IPPorta = value; }
        public String ChaveCripto { get => this._ChaveCripto; set => this._ChaveCripto = value; }
        public String IPGerenciadorWeb { get => this._IPGerenciadorWeb; set => this._IPGerenciadorWeb = value; }
        public String WIFI_SSID { get => this._WIFI_SSID; set => this._WIFI_SSID = value; }
        public Int32? WIFI_OWNCHAN { get => this._WIFI_OWNCHAN; set => this._WIFI_OWNCHAN = value; }
        public Int32? WIFI_WEP_FLAG { get => this._WIFI_WEP_FLAG; set => this._WIFI_WEP_FLAG = value; }
        public String IP_MIT { get => this._IP_MIT; set => this._IP_MIT = value; }
        public Int32? IPPorta_MIT { get => this._IPPorta_MIT; set => this._IPPorta_MIT = value; }
        public DateTime? DataHoraUltimaManutencao { get => this._DataHoraUltimaManutencao; set => this._DataHoraUltimaManutencao = value; }
        public DateTime? DataHoraUltimaCalibracao { get => this._DataHoraUltimaCalibracao; set => this._DataHoraUltimaCalibracao = value; }
        public byte? TemperaturaCPU { get => this._TemperaturaCPU; set => this._TemperaturaCPU = value; }
        public byte? ProcessamentoCPU { get => this._ProcessamentoCPU; set => this._ProcessamentoCPU = value; }
        public byte? ErrosIntegridade { get => this._ErrosIntegridade; set => this._ErrosIntegridade = value; }
        public String ErrosGerais { get => this._ErrosGerais; set => this._ErrosGerais = value; }
        public short? NumeroEtiqueta { get => this._NumeroEtiqueta; set => this._NumeroEtiqueta = value; }
        public Int32? ContadorEtiquetasImpressas { get => this._ContadorEtiquetasImpressas; set => this._ContadorEtiquetasImpressas = value; }
        public Int32? QualidadeSinalWifi { get => this._QualidadeSinalWifi; set => this._QualidadeSinalWifi = value; }
        public String VersaoModeloTreinado { get => this._VersaoModeloTreinado; set => this._VersaoModeloTreinado = value; }
        public String VersaoPlacaBalanca { get => this._VersaoPlacaBalanca; set => this._VersaoPlacaBalanca = value; }
        public String VersaoPlacaImpressor { get => this._VersaoPlacaImpressor; set => this._VersaoPlacaImpressor = value; }
        public bool UtilizandoDHCP { get => this._UtilizandoDHCP; set => this._UtilizandoDHCP = value; }
        public string IdentificadorUnico { get => this._IdentificadorUnico; set => this._IdentificadorUnico = value; }
        public string IdentificadorDeOrigemDeCarga { get => this._IdentificadorDeOrigemDeCarga; set => this._IdentificadorDeOrigemDeCarga = value; }
        public string DataHoraUltimaCarga { get => this._DataHoraUltimaCarga; set => this._DataHoraUltimaCarga = value; }
        public string DataHoraUltimaCargaFormatada { get => this._DataHoraUltimaCargaFormatada; set => this._DataHoraUltimaCargaFormatada = value; }
        public string ParametrosIoT { get => this._ParametrosIoT; set => this._ParametrosIoT = value; }
        public string EnderecoIPCarga1 { get => this._EnderecoIPCarga1; set => this._EnderecoIPCarga1 = value; }
        public string DataHoraCargaIP1 { get => this._DataHoraCargaIP1; set => this._DataHoraCargaIP1 = value; }
        public string EnderecoIPCarga2 { get => this._EnderecoIPCarga2; set => this._EnderecoIPCarga2 = value; }
        public string DataHoraCargaIP2 { get => this._DataHoraCargaIP2; set => this._DataHoraCargaIP2 = value; }
        public string EnderecoIPCarga3 { get => this._EnderecoIPCarga3; set => this._EnderecoIPCarga3 = value; }
        public string DataHoraCargaIP3 { get => this._DataHoraCargaIP3; set => this._DataHoraCargaIP3 = value; }
    }

    /// <summary>
    /// This type does not derive from AbstractTO, so it lacks whatever base members that class
    /// provides, such as Codigo and DescricaoTO.
    /// </summary>
    public class InformacoesModuloPesagemTO
    {

        /// <summary>
        /// Gross and net weight are stored separately; the net value is never computed from the
        /// gross one here, so both must be assigned.
        /// </summary>
        private Decimal? _PesoBruto;
        private Decimal? _PesoLiquido;
        /// <summary>
        /// Only the reference is held: the getter returns the same ModuloPesagemTO instance it was
        /// given, so changes made through it are seen by every holder.
        /// </summary>
        private ModuloPesagemTO _ModuloPesagem;

        public InformacoesModuloPesagemTO()
        {
        }

        public Decimal? PesoBruto { get => this._PesoBruto; set => this._PesoBruto = value; }
        public Decimal? PesoLiquido { get => this._PesoLiquido; set => this._PesoLiquido = value; }
        public ModuloPesagemTO ModuloPesagem { get => this._ModuloPesagem; set => this._ModuloPesagem = value; }

    }
}
