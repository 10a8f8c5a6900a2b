/*
 * Describes one scale for a consolidated view: store, scale code, model, label numbers,
 * communication, network, Wi-Fi and version details. It holds no logic; the overrides of
 * DescricaoTO and Codigo carry [IgnoreDataMember].
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ConsolidadoBalancasTO : AbstractTO
    {
        /// <summary>
        /// Get-only with no initializer, and this class has no constructor, so it is always null.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO { get; }

        /// <summary>
        /// Almaxenar o ID da balança no wenbase
        /// </summary>
        [IgnoreDataMember]
        public override string Codigo { get; set; }

        public int CodigoLoja { get; set; }
        public int CodigoBalanca { get; set; }
        public string Observacao { get; set; }
        public string ModeloBalanca { get; set; }
        /// <summary>
        /// NumeroEtiqueta1 sits here, and NumeroEtiqueta2 and NumeroEtiqueta3 are at the end of the
        /// class.
        /// </summary>
        public int NumeroEtiqueta1 { get; set; }
        public string MeioComunicacao { get; set; }
        public string VersaoBalanca { get; set; }
        public string EnderecoIp { get; set; }

        /// <summary>
        /// ok,locked,unlocked
        /// </summary>
        public string Estado { get; set; }

        public bool Ativa { get; set; }

        public string VersaoIp { get; set; }

        public string VersaoWifiWeb { get; set; }

        public string VersaoSistemaOperacional { get; set; }

        /// <summary>
        /// pt-BR,es-ar,en-US - Identificação
        /// </summary>
        public string Idioma { get; set; }

        /// <summary>
        /// Nullable byte, so it is either empty or a value from 0 to 255.
        /// </summary>
        public byte? CodigoNaBalanca { get; set; }

        public int Departamento { get; set; }

        /// <summary>
        /// Identificação
        /// </summary>
        public string DescricaoDepartamento { get; set; }

        /// <summary>
        /// Identificação
        /// </summary>
        public string TipoRede { get; set; }

        /// <summary>
        /// Identificação
        /// </summary>
        public string MACAddress { get; set; }

        /// <summary>
        /// Identificação
        /// </summary>
        public string Mascara { get; set; }

        /// <summary>
        /// Identificação
        /// </summary>
        public int? Porta { get; set; }

        public string IpGerenciadorWeb { get; set; }

        public string WifiSSID { get; set; }

        public int? Channel { get; set; }

        public string IpMIT { get; set; }

        public int? PortaMIT { get; set; }
        public int? QualidadeRede { get; set; }
        public string DeviceId { get; set; }
        public string SharedKey { get; set; }

        /// <summary>
        /// Nullable, so a scale with no recorded connection has no date rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? UltimaConexaoGerenciadorWeb { get; set; }
        public string NumeroSerie { get; set; }
        public string LoteFabricacao { get; set; }
        public int NumeroEtiqueta2 { get; set; }
        public int NumeroEtiqueta3 { get; set; }
    }
}
