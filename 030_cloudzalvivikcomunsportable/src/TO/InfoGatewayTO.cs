/*
 * Describes one gateway process and its host as a flat set of values: version, memory, processors,
 * OS, addresses, folders, update service type, stores, process and thread counts, install flags,
 * errors and an installation id. It is serialized with Newtonsoft.Json. Some properties pin their
 * JSON name with JsonProperty, and the rest take the name the serializer derives from the
 * property. Nothing here fills or checks the values, so every default is the type default: null
 * strings and array, 0 counts, false flags and the zero value of EnumTipoServicoUpdt.
 */
using cloud.zalvivik.comuns.portable.Enums;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Informações sobre o GatewayZALVIVIK
    /// </summary>
    public class InfoGatewayTO
    {
        private string _versao;
        private int _memoriaUtilizadaEmMb;
        private int _qtdeProcessadores;
        private bool _so64Bits;
        private string _windowsVersion;
        private string _computerName;
        private string _enderecosIP;
        private string _infoProcessador;
        private string _infoComputerMemory;
        private string _pastaAplicativo;
        private EnumTipoServicoUpdt _tipoServicoUpdt;
        private int[] _lojas;
        private string _ipPublico;
        private bool _linux;
        private int _processId;
        private string _iniCfg;
        private bool _dotnet8Instalado;
        private bool _tentouInstalarDotnet8;
        private string _errors;
        private string _instalationId;
        private int _numeroThreads;
        private int _numeroHandlers;

        public InfoGatewayTO() { }
        
        /// <summary>
        /// The attribute fixes the JSON name as written, so renaming the C# property does not
        /// change the wire format; properties without it, such as SO64Bits or WindowsVersion,
        /// change their JSON name with a rename.
        /// </summary>
        [JsonProperty(PropertyName = "Versao")]
        public string Versao { get { return _versao; } set { _versao = value; } }

        [JsonProperty(PropertyName = "MemoriaUtilizadaEmMb")]
        public int MemoriaUtilizadaEmMb { get { return _memoriaUtilizadaEmMb; } set { _memoriaUtilizadaEmMb = value; } }

        [JsonProperty(PropertyName = "QtdeProcessadores")]
        public int QtdeProcessadores { get { return _qtdeProcessadores; } set { _qtdeProcessadores = value; } }

        public bool SO64Bits { get { return _so64Bits; } set { _so64Bits = value; } }

        public string WindowsVersion { get { return _windowsVersion; } set { _windowsVersion = value; } }

        [JsonProperty(PropertyName = "ComputerName")]
        public string ComputerName { get { return _computerName; } set { _computerName = value; } }

        [JsonProperty(PropertyName = "EnderecosIP")]
        public string EnderecosIP { get { return _enderecosIP; } set { _enderecosIP = value; } }

        public string InfoProcessador { get { return _infoProcessador; } set { _infoProcessador = value; } }

        public string InfoComputerMemory { get { return _infoComputerMemory; } set { _infoComputerMemory = value; } }

        public string PastaAplicativo { get { return _pastaAplicativo; } set { _pastaAplicativo = value; } }

        public EnumTipoServicoUpdt TipoServicoUpdt { get { return _tipoServicoUpdt; } set { _tipoServicoUpdt = value; } }

        /// <summary>
        /// Lojas is null until assigned, so readers must tell a null array apart from an empty one
        /// before looping.
        /// </summary>
        public int[] Lojas { get { return _lojas; } set { _lojas = value; } }

        public string IpPublico { get { return _ipPublico; } set { _ipPublico = value; } }

        [JsonProperty(PropertyName = "Linux")]
        public bool Linux { get { return _linux; } set { _linux = value; } }

        public int ProcessId { get { return _processId; } set { _processId = value; } }

        /// <summary>
        /// Parâmetros de configuração do programa
        /// </summary>
        public string IniCfg { get { return _iniCfg; } set { _iniCfg = value; } }

        /// <summary>
        /// Indica se o DotNet8 está instalado
        /// </summary>
        public bool Dotnet8Instalado { get { return _dotnet8Instalado; } set { _dotnet8Instalado = value; } }

        /// <summary>
        /// Indica se o processo de instalação do DotNet8 foi tentado
        /// </summary>
        public bool TentouInstalarDotnet8 { get { return _tentouInstalarDotnet8; } set { _tentouInstalarDotnet8 = value; } }

        public string Errors { get { return _errors; } set { _errors = value; } }

        /// <summary>
        /// Identificação da instalação
        /// </summary>
        public string InstalationId { get { return _instalationId; } set { _instalationId = value; } }

        /// <summary>
        /// NumeroThreads and NumeroHandlers are plain ints set from outside; the object never
        /// refreshes them, so they show the values from when it was filled.
        /// </summary>
        public int NumeroThreads { get { return _numeroThreads; } set { _numeroThreads = value; } }

        public int NumeroHandlers { get { return _numeroHandlers; } set { _numeroHandlers = value; } }
    }
}
