using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Configuration for a peripheral. The TCP fields and the serial fields are nullable because
    /// which set applies depends on Meio.
    /// </summary>
    public class EPeriferico : EBase
    {

        #region atributos

        /// <summary>
        ///     Enum Interface Tipo Meio.
        /// </summary>
        int meio;

        /// <summary>
        ///     IpV4 Eth
        /// </summary>
        string enderecoIp;

        /// <summary>
        ///     Porta TCP Periferico.
        /// </summary>
        int? portaTcp;

        /// <summary>
        ///     Porta Serial Periferico.
        /// </summary>
        int? portaSerial;

        /// <summary>
        ///     BaudRate Periferico Serial.
        /// </summary>
        int? baudRate;

        /// <summary>
        ///     Paridade 
        /// </summary>
        short? paridade;

        /// <summary>
        ///     DataBits
        /// </summary>
        short? dataBits;

        /// <summary>
        ///     StopBits
        /// </summary>
        short? stopBits;

        /// <summary>
        ///     Estado do Licenciamento
        /// </summary>
        int estado;

        /// <summary>
        ///     Informacao de Data
        /// </summary>
        DateTime? data;

        /// <summary>
        ///     Perifeiricos Modelos Catalogo EST_INSS_PERIFER_1
        /// </summary>
        int modelo;

        /// <summary>
        ///     IpV4 Ethernet Leitor
        /// </summary>
        string enderecoIpLeitor;

        /// <summary>
        ///     Porta TCP Leitor
        /// </summary>
        int? portaTcpLeitor;

        /// <summary>
        ///     Canal MetroSerraSantaFe
        /// </summary>
        int? canal;

        /// <summary>
        ///     Posicão MetroSerraSantaFe
        /// </summary>
        int? posicao;

        /// <summary>
        ///     Lado de Utilizacao
        /// </summary>
        int lado;

        /// <summary>
        ///     Usuario Servidor de Imagem
        /// </summary>
        string usuarioServidorImagem;

        /// <summary>
        ///     Senha Servidor de Imagem
        /// </summary>
        string senhaServidorImagem;

        /// <summary>
        ///     Peso Minimo para captura em Balancas e Eixos Duplos
        /// </summary>
        /// 

        decimal pesoMinimo;

        /// <summary>
        ///     Código ERP do Tipo de Periférico
        /// </summary>
        /// 
        private int tipoPerifericoCodigo;

        /// <summary>
        ///     Potencia do Enlace no Periferico.
        /// </summary>
        /// 
        private int potencia;


        #endregion

        #region construtores

        /// <summary>
        /// Instancia um novo elemento de EPeriferico.
        /// </summary>
        public EPeriferico()
        {

        }

        #endregion

        #region propriedades 

        /// <summary>
        ///     Código do Tipo de Interface do Periférico
        /// </summary>
        [DataMember]
        public int Meio { get => meio; set => meio = value; }

        /// <summary>
        ///     Endereço IP do Interface.
        /// </summary>
        [DataMember]
        public string EnderecoIp { get => enderecoIp; set => enderecoIp = value; }

        /// <summary>
        ///     Porta TCP do Interface.
        /// </summary>
        [DataMember]
        public int? PortaTcp { get => portaTcp; set => portaTcp = value; }

        /// <summary>
        ///     Porta Serial do Interface.
        /// </summary>
        [DataMember]
        public int? PortaSerial { get => portaSerial; set => portaSerial = value; }

        /// <summary>
        ///     BaudRate do Interface Serial.
        /// </summary>
        [DataMember]
        public int? BaudRate { get => baudRate; set => baudRate = value; }

        /// <summary>
        ///     Bit de Paridade.
        /// </summary>
        [DataMember]
        public short? Paridade { get => paridade; set => paridade = value; }

        /// <summary>
        ///     Quantos Bits formam um conjunto.
        /// </summary>
        [DataMember]
        public short? DataBits { get => dataBits; set => dataBits = value; }

        /// <summary>
        ///     Bits que indicam o fim de um conjunto.
        /// </summary>
        [DataMember]
        public short? StopBits { get => stopBits; set => stopBits = value; }

        /// <summary>
        ///     Indica o Licenciamento deste Periferico no Software.
        /// </summary>
        [DataMember]
        public int Estado { get => estado; set => estado = value; }

        /// <summary>
        ///     Data do Licenciamento
        /// </summary>
        [DataMember]
        public DateTime? Data { get => data; set => data = value; }

        /// <summary>
        ///     Enum Modelo Periferico.
        /// </summary>
        [DataMember]
        public int Modelo { get => modelo; set => modelo = value; }

        /// <summary>
        ///     Endereco IPV4 Leitor
        /// </summary>
        [DataMember]
        public string EnderecoIpLeitor { get => enderecoIpLeitor; set => enderecoIpLeitor = value; }

        /// <summary>
        ///     Porta TCP do Leitor
        /// </summary>
        [DataMember]
        public int? PortaTcpLeitor { get => portaTcpLeitor; set => portaTcpLeitor = value; }

        /// <summary>
        ///     Canal MetroSerraFoz
        /// </summary>
        [DataMember]
        public int? Canal { get => canal; set => canal = value; }

        /// <summary>
        ///     Posicao MetroSerraFoz
        /// </summary>
        [DataMember]
        public int? Posicao { get => posicao; set => posicao = value; }

        /// <summary>
        ///     Lado em que o periferico esta localizado.
        /// </summary>
        [DataMember]
        public int Lado { get => lado; set => lado = value; }

        /// <summary>
        ///     Usuario Servidor de Imagem
        /// </summary>
        [DataMember]
        public string UsuarioServidorImagem { get => usuarioServidorImagem; set => usuarioServidorImagem = value; }
        
        /// <summary>
        ///     Senha Servidor de Imagem
        /// </summary>
        [DataMember]
        public string SenhaServidorImagem { get => senhaServidorImagem; set => senhaServidorImagem = value; }

        /// <summary>
        ///     Peso Minimo para Captura de Peso 
        /// </summary>
        [DataMember]
        public decimal PesoMinimo { get => pesoMinimo; set => pesoMinimo = value; }

        /// <summary>
        ///     Cód ERP Tipo Periférico
        /// </summary>
        [DataMember]
        public int TipoPerifericoCodigo { get => tipoPerifericoCodigo; set => tipoPerifericoCodigo = value; }
        
        /// <summary>
        ///     Potencia do Enlace
        /// </summary>
        [DataMember]
        public int Potencia { get => potencia; set => potencia = value; }


        #endregion propriedades
    }
}
