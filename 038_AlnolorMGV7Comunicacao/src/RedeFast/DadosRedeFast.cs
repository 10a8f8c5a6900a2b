/*
 * Holds per-scale settings and working state: feature switches, scale-compatible version strings,
 * line limits, frame sizes, firmware file paths, transmit buffers and request lists. Most members
 * are plain fields behind pass-through properties, but a few setters do more. The data-presence,
 * header 7/8 and firmware flags also copy their value into the current HeaderFast object, the two
 * firmware flags clear each other, and the firmware version and hard-key description are
 * normalized as they are assigned. So HeaderFast should be replaced before those flags are set,
 * and VersaoSoftwareFormatadaComPonto before VersaoFirmware.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Net.Sockets;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using System.Security.Cryptography;
using System.Drawing.Imaging;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {

        #region Variaveis

        #region Fields (109) 

        #region Estáticas
        /// <summary>
        /// Static, so a single lock object is shared by every instance in the process; a lock taken
        /// on it serializes work across all instances, not just within one.
        /// </summary>
        private static object _lockBlocoEnvio = new object();
        #endregion

        private int _tamanhoFrameCRC = 0;
        public TipoRemocaoAcentuacaoEnum TipoRemocaoAcentuacao;
        private String _pastaParaSalvarArquivosFTP;
        private bool _comunicacaoViaArquivo;
        private bool _enviaNumeroCargaNoUltimoPacote = false;
        /// <summary>
        /// An event field is null while it has no subscribers, so raising it directly without a
        /// null check would throw.
        /// </summary>
        public event LogComunicacaoHandler OnLogComunicacao;

        public bool EnviaNumeroCargaNoUltimoPacote
        {
            get { return _enviaNumeroCargaNoUltimoPacote; }
            set { _enviaNumeroCargaNoUltimoPacote = value; }
        }

        /// <summary>
        /// Like OnLogComunicacao, this starts with no subscribers and is null until a handler is
        /// attached.
        /// </summary>
        public event DebugHandler OnDebugMsg;
        private ControleTransmissao _controleTransmissao;
        /// <summary>
        /// Starts as an empty array rather than null, so reading its Length before any assignment
        /// yields 0 instead of throwing.
        /// </summary>
        private byte[] _sendByteStream = new byte[] { };
        private bool _possuiDadosFlex = false;
        private bool _possuiDados20000 = false;
        private bool _sinalControle1;
        private bool _sinalControle2;
        private bool _sinalControle3;
        private bool _sinalControle4;
        private bool _sinalControle5;
        private bool _sinalControle6;
        private bool _sinalControle7;
        private bool _sinalControle8;
        private bool _sinalControle9;
        private bool _sinalControle10;
        private bool _sinalControle11;
        /// <summary>
        /// Starts as an empty list and is exposed through ListaBytesToTx, whose setter can swap in
        /// a different list or null.
        /// </summary>
        private List<Byte[]> _listaBytesToTx = new List<byte[]>();
        /// <summary>
        /// Starts empty and is exposed through ListaCrcToTx; the setter replaces the reference
        /// rather than copying items.
        /// </summary>
        private List<UInt64> _listaCrcToTx = new List<UInt64>();
        /// <summary>
        /// Starts empty and is exposed through ListaBufferAlteradosToTx under the same
        /// replace-by-reference rule.
        /// </summary>
        private List<bool> _listaBufferAlteradosToTx = new List<bool>();
        private bool _possuiH7;
        private bool _utilizaOtimizacaoEtiqueta;
        /// <summary>
        /// Created eagerly because the setters of PossuiDadosFlex, PossuiDados20000, PossuiH7,
        /// AtualizaFirmwareBalanca, AtualizaFirmwareDisplay and UtilizaCabecalhoH8 write straight
        /// into it. If HeaderFast is set to null, any of those setters then throws a
        /// NullReferenceException.
        /// </summary>
        private HeaderRedeFast _headerFast = new HeaderRedeFast();
        private byte[] _bPacoteComBuffersOriginais;
        private byte[] _bPacoteRedefinido;
        private bool _bufferRedefinido;
        private bool _atualizaFirmwareBalanca;
        private bool _atualizaFirmwareDisplay;
        /// <summary>
        /// Null until ObjetoBalanca is assigned; nothing in this class creates it.
        /// </summary>
        private BalancaPrixRedeFast _balancaConectada = null;
        private int _codBalanca;
        private int _departamentoBalanca;
        private int _nCargaBalanca;
        private int _lojaBalanca;
        private bool _podeAtualizarFirmware;
        private bool _podeAtualizarDisplay;
        private String _arquivoFirmwareBalanca;
        private String _arquivoFirmwareDisplay;
        private String _arquivoLoaderBalanca;
        private bool _precisaLoader;
        private ParametroBalancaTO _parametroBalanca;
        private bool _recebeSobrecarga;
        private bool _possuiOperadores;
        private bool _possuiTeclado60;
        /// <summary>
        /// Default frame size of 24000 when no other value is assigned; the property setter accepts
        /// any int without range checks.
        /// </summary>
        private int _tamanhoFrameTX = 24000;
        /// <summary>
        /// Defaults to 0, separate from _tamanhoFrameTX; the class itself never derives one value
        /// from the other.
        /// </summary>
        private int _tamanhoFrameTXParaMidias = 0;
        private bool _converteImgConsumidorParaBmp = false;
        /// <summary>
        /// Default maximum of 800 by 480 pixels, replaceable through ResolucaoMaxImgConsumidor.
        /// </summary>
        private Size _resolucaoMaxImgConsumidor = new Size(800, 480);
        private bool _trabalhaComTecladoMaisVendido = false;
        private bool _trabalhaComIntervaloDeTara = false;
        private bool _trabalhaCom250Taras;
        private String _versaoBalancaCompativelComtervaloDeTara;
        private bool _trabalhaComAuditoriaOffLine;
        /// <summary>
        /// Like several other version strings here, this starts null, while the ones initialized to
        /// String.Empty start empty. Code reading them must handle both null and empty.
        /// </summary>
        private String _versaoBalancaCompativelAuditoriaOffLine;
        private String _versaoBalancaCompativelMidiaComIntervalo;
        private bool _trabalhaComIN_Colombia_RES_333_2011 = false;
        /// <summary>
        /// Starts as String.Empty rather than null, unlike _versaoBalancaCompativelComtervaloDeTara
        /// and _versaoBalancaCompativelAuditoriaOffLine.
        /// </summary>
        private String _versaoBalancaCompativelComIN_Colombia_RES_333_2011 = String.Empty;
        private bool _trabalhaComIN_RDC_429 = false;
        private String _versaoBalancaCompativelComIN_RDC_429 = String.Empty;
        private bool _trabalhaComSolicitacaoFornecedorViaQRCode = false;
        private String _versaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = String.Empty;
        private bool _trabalhaComIN_Uruguai;
        private String _versaoBalancaCompativelComIN_Uruguai = String.Empty;
        private bool _trabalhaComCod128Personalizado = false;
        private bool _trabalhaComFracaoMedidaCaseiraPersonalizada = false;
        private String _versaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada;
        private bool _trabalhaComLoteLeitorCodigoBarras = false;
        private bool _trabalhaComNovaVersaoModeloTreinamentoItens = false;
        private string _versaoTrabalhaComNovaVersaoModeloTreinamentoItens;
        private bool _trabalhaComInformacaoNutricionalChile = false;
        private String _versaoBalancaTrabalhaComInformacaoNutricionalChile;
        private String _versaoBalancaCompativelComCod128Personalizado = String.Empty;
        private bool _fazControleImpressaoLactoseGalactose = false;
        /// <summary>
        /// Defaults to true, unlike most feature switches in this class, which start false.
        /// </summary>
        private bool _converteImgMidiaItemParaJpeg = true;

        private String _versaoBalancaControleImpressaoLactoseGalactose = string.Empty;

        /// <summary>
        /// A public mutable field, not a property. Callers share this single list instance and can
        /// add, remove or replace entries directly.
        /// </summary>
        public List<int> CamposCode128 = new List<int>();

        private bool _utilizaCabecalhoH8;
        private int _limiteLinhasIE;
        private int _limiteLinhasConservacao;
        private int _limiteLinhasFracionador;
        private int _limiteLinhasCampoExtra1;
        private int _limiteLinhasCampoExtra2;
        private int _limiteLinhasCampoExtra3;
        private int _limiteLinhasCampoExtra4;
        private int _limiteLinhasFornecedor;
        private bool _atualizacaoFirmwareViaFenleLor;
        private string _descricaoHardKeyFirmWareViaFenleLor;
        private string _versaoFirmware;
        private bool _versaoSoftwareFormatadaComPonto;

        /// <summary>
        /// Defaults to true, so a forced firmware update is on unless a caller turns it off.
        /// </summary>
        private bool _forcaUpdateFirmware = true;
        private bool _pacoteComPathPropaganda;

        private bool modoAtualizacaoAutomaticaDeFirmware;
        private string infosModoAtualizacaoAutomaticaDeFirmware;
        private bool _trabalhaComOperadoresOffLine = false;
        private String _versaoBalancaCompativelOperadoresOffLine;
        private String _versaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico;

        /// <summary>
        /// Starts as an empty dictionary, so lookups work before any caller assigns variables.
        /// </summary>
        private Dictionary<String, String> _variaveisEtiquetaParaCarga = new Dictionary<string, string>();

        /// <summary>
        /// Defaults to true, so automatic network performance detection is on unless disabled.
        /// </summary>
        private bool _deteccaoDesempenhoRedeAutomatico = true;
        private bool _pacoteComRedefinido;
        private bool _validaBCCNaRecepcaoAcumulados = false;

        /// <summary>
        /// Defaults to the default field order, CONSTANTES.ORDEM_DEFAULT_CAMPOS_ETQ.
        /// </summary>
        private string _ordemCamposEtiqueta = CONSTANTES.ORDEM_DEFAULT_CAMPOS_ETQ;

        private bool _suportaVideo;

        private string _pastaComDadosDoMoleloDeTreinamento;
        /// <summary>
        /// Defaults to the Brazilian ANVISA rule.
        /// </summary>
        public EnumPadraoInfoNutricional PadraoInfoNutricional { get; set; } = EnumPadraoInfoNutricional.ANVISA_RDC_359_360;

        private CfgAdicionalBalancaTO _cfgAdicionalBalanca;
        private bool _enviaArquivoCfgAdicionais;


        /// <summary>
        /// Default logo size of 128 by 128 pixels.
        /// </summary>
        public Size TamanhoLogo { get; set; } = new Size(128, 128);

        public CfgAdicionalBalancaTO CfgAdicionalBalanca
        {
            // Null until assigned; no default object is created.
            get { return _cfgAdicionalBalanca; }
            set { _cfgAdicionalBalanca = value; }
        }

        /// <summary>
        /// Variáveis a serem processadas em arquivos de comunicação
        /// </summary>
        public Dictionary<String, String> VariaveisEtiquetaParaCarga
        {
            get { return _variaveisEtiquetaParaCarga; }
            // Stores the given reference as is, replacing the empty default; assigning null leaves
            // later lookups with a null dictionary.
            set { _variaveisEtiquetaParaCarga = value; }
        }

        /// <summary>
        /// Pasta que contém os dados do treinamento do modelo de treinamento de itens
        /// </summary>
        public String PastaComDadosDoMoleloDeTreinamento
        {
            get { return _pastaComDadosDoMoleloDeTreinamento; }
            set { _pastaComDadosDoMoleloDeTreinamento = value; }
        }

        private bool _suportaWinHost = false;

        /// <summary>
        /// Starts null; no property in this listing exposes it.
        /// </summary>
        private DadosParaRedeFastTO _dadosParaRedeFast = null;

        private PoliticaSegurancaTO _politicaSeguranca;

        private bool _outroSoftware = false;

        private ConfiguracaoAplicacaoTO _configuracaoAplicacao;

        private bool _suportaVideoNovoIndex = false;

        private bool _versaoDoSoftwareSuportaFIDCEColabore = false;

        private string _urlAutorizacaoBAL;

        private string _informacaoComplementar1;
        private string _informacaoComplementar2;
        private string _informacaoComplementar3;

        /// <summary>
        /// These request lists and handlers have no initializers, so each stays null until
        /// assigned.
        /// </summary>
        private List<AbstractTO> _listaPedido1A;
        private List<AbstractTO> _listaPedido1B;
        private PedidoHandler _pedidoHandler1A;
        private PedidoHandler _pedidoHandler1B;
        private ExportaDadosHandler _exportaDadosHandler1;
        private ExportaDadosHandler _exportaDadosHandler2;
        private EventHandler<EventoPadrao> _eventoPadraoHandler;
        private List<AbstractTO> _listaPedido2A;
        private List<AbstractTO> _listaPedido2B;
        private PedidoHandler _pedidoHandler2;
        private MensagemPublicitariaTO _mensagemPublicitaria;
        private PedidoHandler _pedidoHandler3;
        private List<AbstractTO> _listaPedido4A;
        private List<AbstractTO> _listaPedido4B;
        private List<AbstractTO> _listaPedido4C;
        private List<AbstractTO> _listaPedido4D;
        private PedidoHandler _pedidoHandler4;
        private TextoGenericoTO _textoGenerico;
        private PedidoHandler _pedidoHandler5;
        private List<AbstractTO> _listaPedido6A;
        private List<AbstractTO> _listaPedido6B;
        private PedidoHandler _pedidoHandler6;
        private List<AbstractTO> _listaPedido7A;
        private List<AbstractTO> _listaPedido7B;
        private PedidoHandler _pedidoHandler7;
        private List<AbstractTO> _listaPedido8A;
        private List<AbstractTO> _listaPedido8B;
        private PedidoHandler _pedidoHandler8;
        private List<AbstractTO> _listaPedido9;
        private PedidoHandler _pedidoHandler9;
        private List<AbstractTO> _listaPedido10A;
        private List<AbstractTO> _listaPedido10B;
        private PedidoHandler _pedidoHandler10;
        private List<AbstractTO> _listaPedido11A;
        private List<AbstractTO> _listaPedido11B;
        private PedidoHandler _pedidoHandler11;
        private List<AbstractTO> _listaPedido12A;
        private List<AbstractTO> _listaPedido12B;
        private PedidoHandler _pedidoHandler12;
        private List<AbstractTO> _listaPedido13A;
        private List<AbstractTO> _listaPedido13B;
        private PedidoHandler _pedidoHandler13;
        private List<AbstractTO> _listaPedido14A;
        private List<AbstractTO> _listaPedido14B;
        private PedidoHandler _pedidoHandler14;
        private List<AbstractTO> _listaPedido15A;
        private List<AbstractTO> _listaPedido15B;
        private PedidoHandler _pedidoHandler15;
        private List<AbstractTO> _listaPedido16;
        private PedidoHandler _pedidoHandler16;
        private List<AbstractTO> _listaPedido17;
        private PedidoHandler _pedidoHandler17;

        /// <summary>
        /// Backed by a field that defaults to true.
        /// </summary>
        public bool DeteccaoDesempenhoRedeAutomatico
        {
            get { return _deteccaoDesempenhoRedeAutomatico; }
            set { _deteccaoDesempenhoRedeAutomatico = value; }
        }

        public bool PacoteComRedefinido
        {
            get { return _pacoteComRedefinido; }
            set { _pacoteComRedefinido = value; }
        }

        public bool ValidaBCCNaRecepcaoAcumulados
        {
            get { return _validaBCCNaRecepcaoAcumulados; }
            set { _validaBCCNaRecepcaoAcumulados = value; }
        }

        /// <summary>
        /// The setter stores any string unchecked, replacing the
        /// CONSTANTES.ORDEM_DEFAULT_CAMPOS_ETQ default.
        /// </summary>
        public string OrdemCamposEtiqueta
        {
            get { return _ordemCamposEtiqueta; }
            set { _ordemCamposEtiqueta = value; }
        }


        public bool SuportaVideo
        {
            get { return _suportaVideo; }
            set { _suportaVideo = value; }
        }

        /// <summary>
        /// Internal, so only code in the same assembly can read or change it.
        /// </summary>
        internal bool PacoteComPathPropaganda
        {
            get { return _pacoteComPathPropaganda; }
            set { _pacoteComPathPropaganda = value; }
        }

        /// <summary>
        /// Backed by a field that defaults to true.
        /// </summary>
        public bool ForcaUpdateFirmware
        {
            get { return _forcaUpdateFirmware; }
            set { _forcaUpdateFirmware = value; }
        }

        /// <summary>
        /// Backed by the field modoAtualizacaoAutomaticaDeFirmware, which defaults to false.
        /// </summary>
        public bool ModoDeAtualizacaoAutomaticaDeFirmware
        {
            get { return modoAtualizacaoAutomaticaDeFirmware; }
            set { modoAtualizacaoAutomaticaDeFirmware = value; }
        }
        public string InformacoesParaLogModoDeAtualizacaoAutomaticaDeFirmware
        {
            get { return infosModoAtualizacaoAutomaticaDeFirmware; }
            set { infosModoAtualizacaoAutomaticaDeFirmware = value; }
        }

        public bool TrabalhaComOperadoresOffLine
        {
            get { return _trabalhaComOperadoresOffLine; }
            set { _trabalhaComOperadoresOffLine = value; }
        }

        public String VersaoBalancaCompativelOperadoresOffLine
        {
            get { return _versaoBalancaCompativelOperadoresOffLine; }
            set { _versaoBalancaCompativelOperadoresOffLine = value; }
        }

        public String VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico
        {
            get { return _versaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico; }
            set { _versaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = value; }
        }

        /// <summary>
        /// The getter returns the live list, so callers that add items modify this instance's
        /// buffer directly.
        /// </summary>
        public List<Byte[]> ListaBytesToTx
        {
            get { return _listaBytesToTx; }
            set { _listaBytesToTx = value; }
        }

        public List<UInt64> ListaCrcToTx
        {
            get { return _listaCrcToTx; }
            set { _listaCrcToTx = value; }
        }

        public List<bool> ListaBufferAlteradosToTx
        {
            get { return _listaBufferAlteradosToTx; }
            set { _listaBufferAlteradosToTx = value; }
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public BalancaPrixRedeFast ObjetoBalanca
        {
            get { return _balancaConectada; }
            set { _balancaConectada = value; }
        }

        public int Balanca
        {
            get { return _codBalanca; }
            set { _codBalanca = value; }
        }

        public int Departamento
        {
            get { return _departamentoBalanca; }
            set { _departamentoBalanca = value; }
        }

        public int NCargaBalanca
        {
            get { return _nCargaBalanca; }
            set { _nCargaBalanca = value; }
        }

        public int Loja
        {
            get { return _lojaBalanca; }
            set { _lojaBalanca = value; }
        }

        public HeaderRedeFast HeaderFast
        {
            get { return _headerFast; }
            set { _headerFast = value; }
        }

        /// <summary>
        /// The setter writes the flag to both the local field and HeaderFast, but the getter reads
        /// only the local field. If the header's flag is changed directly or HeaderFast is replaced
        /// later, the two can differ.
        /// </summary>
        public bool PossuiDadosFlex
        {
            get { return _possuiDadosFlex; }
            set
            {
                _possuiDadosFlex = value;
                HeaderFast.PossuiDadosFlex = value;
            }
        }

        /// <summary>
        /// Mirrors into HeaderFast.PossuiDados20000 in the same way as PossuiDadosFlex, with the
        /// same risk of drifting if the header is replaced.
        /// </summary>
        public bool PossuiDados20000
        {
            get { return _possuiDados20000; }
            set
            {
                _possuiDados20000 = value;
                HeaderFast.PossuiDados20000 = value;
            }
        }

        /// <summary>
        /// Writes the flag into HeaderFast.PossuiHeader7 as well; HeaderFast must be non-null when
        /// this is set.
        /// </summary>
        public bool PossuiH7
        {
            get { return _possuiH7; }
            set
            {
                _possuiH7 = value;
                HeaderFast.PossuiHeader7 = value;
            }
        }

        public bool UtilizaOtimizacaoEtiqueta
        {
            get { return _utilizaOtimizacaoEtiqueta; }
            set { _utilizaOtimizacaoEtiqueta = value; }
        }

        public bool ComunicacaoViaArquivo
        {
            get { return _comunicacaoViaArquivo; }
            set { _comunicacaoViaArquivo = value; }
        }

        public String PastaParaSalvarArquivosFTP
        {
            get { return _pastaParaSalvarArquivosFTP; }
            set { _pastaParaSalvarArquivosFTP = value; }
        }

        public bool PodeAtualizarFirmware
        {
            get { return _podeAtualizarFirmware; }
            set { _podeAtualizarFirmware = value; }
        }

        public bool PodeAtualizarDisplay
        {
            get { return _podeAtualizarDisplay; }
            set { _podeAtualizarDisplay = value; }
        }

        public bool PrecisaLoader
        {
            get { return _precisaLoader; }
            set { _precisaLoader = value; }
        }

        public bool RecebeSobrecarga
        {
            get { return _recebeSobrecarga; }
            set { _recebeSobrecarga = value; }
        }

        /// <summary>
        /// Setting true also clears the local display flag, so at most one of the two firmware
        /// flags is true in this object. Example: set AtualizaFirmwareDisplay = true, then
        /// AtualizaFirmwareBalanca = true; AtualizaFirmwareDisplay now reads false. Only
        /// HeaderFast.AtualizaFirmwareBalanca is written here, so the header's display flag is not
        /// touched. Setting false clears only this flag.
        /// </summary>
        public bool AtualizaFirmwareBalanca
        {
            get { return _atualizaFirmwareBalanca; }
            set
            {
                _atualizaFirmwareBalanca = value;
                if (_atualizaFirmwareBalanca)
                    _atualizaFirmwareDisplay = false;
                HeaderFast.AtualizaFirmwareBalanca = value;
            }
        }

        /// <summary>
        /// Mirror of AtualizaFirmwareBalanca: setting true clears the local scale firmware flag,
        /// and only HeaderFast.AtualizaFirmwareDisplay is written. Setting false leaves the scale
        /// flag as it was.
        /// </summary>
        public bool AtualizaFirmwareDisplay
        {
            get { return _atualizaFirmwareDisplay; }
            set
            {
                _atualizaFirmwareDisplay = value;
                if (_atualizaFirmwareDisplay)
                    _atualizaFirmwareBalanca = false;
                HeaderFast.AtualizaFirmwareDisplay = value;
            }
        }

        public bool PossuiTeclado60
        {
            get { return _possuiTeclado60; }
            set { _possuiTeclado60 = value; }
        }

        public bool PossuiOperadores
        {
            get { return _possuiOperadores; }
            set { _possuiOperadores = value; }
        }

        public String ArquivoFirmwareBalanca
        {
            get { return _arquivoFirmwareBalanca; }
            set { _arquivoFirmwareBalanca = value; }
        }

        public String ArquivoFirmwareDisplay
        {
            get { return _arquivoFirmwareDisplay; }
            set { _arquivoFirmwareDisplay = value; }
        }

        public String ArquivoLoaderBalanca
        {
            get { return _arquivoLoaderBalanca; }
            set { _arquivoLoaderBalanca = value; }
        }

        public ParametroBalancaTO ParametrosBalanca
        {
            get { return _parametroBalanca; }
            set { _parametroBalanca = value; }
        }

        /// <summary>
        /// No validation: zero or negative values are stored as given.
        /// </summary>
        public int TamanhoFrameTX
        {
            get { return _tamanhoFrameTX; }
            set { _tamanhoFrameTX = value; }
        }

        public int TamanhoFrameTXParaMidias
        {
            get { return _tamanhoFrameTXParaMidias; }
            set { _tamanhoFrameTXParaMidias = value; }
        }

        public bool ConverteImgConsumidorParaBmp
        {
            get { return _converteImgConsumidorParaBmp; }
            set { _converteImgConsumidorParaBmp = value; }
        }

        public Size ResolucaoMaxImgConsumidor
        {
            get { return _resolucaoMaxImgConsumidor; }
            set { _resolucaoMaxImgConsumidor = value; }
        }

        public bool TrabalhaComTecladoMaisVendido
        {
            get { return _trabalhaComTecladoMaisVendido; }
            set { _trabalhaComTecladoMaisVendido = value; }
        }

        public bool TrabalhaComIntervaloDeTara
        {
            get { return _trabalhaComIntervaloDeTara; }
            set { _trabalhaComIntervaloDeTara = value; }
        }

        public bool TrabalhaCom250Taras
        {
            get { return _trabalhaCom250Taras; }
            set { _trabalhaCom250Taras = value; }
        }

        public String VersaoBalancaCompativelComtervaloDeTara
        {
            get { return _versaoBalancaCompativelComtervaloDeTara; }
            set { _versaoBalancaCompativelComtervaloDeTara = value; }
        }

        public bool TrabalhaComAuditoriaOffLine
        {
            get { return _trabalhaComAuditoriaOffLine; }
            set { _trabalhaComAuditoriaOffLine = value; }
        }

        public String VersaoBalancaCompativelAuditoriaOffLine
        {
            get { return _versaoBalancaCompativelAuditoriaOffLine; }
            set { _versaoBalancaCompativelAuditoriaOffLine = value; }
        }

        public String VersaoBalancaCompativelMidiaComIntervalo
        {
            get { return _versaoBalancaCompativelMidiaComIntervalo; }
            set { _versaoBalancaCompativelMidiaComIntervalo = value; }
        }

        public bool TrabalhaComIN_Colombia_RES_333_2011
        {
            get { return _trabalhaComIN_Colombia_RES_333_2011; }
            set { _trabalhaComIN_Colombia_RES_333_2011 = value; }
        }

        public String VersaoBalancaCompativelComIN_Colombia_RES_333_2011
        {
            get { return _versaoBalancaCompativelComIN_Colombia_RES_333_2011; }
            set { _versaoBalancaCompativelComIN_Colombia_RES_333_2011 = value; }
        }

        public bool TrabalhaComIN_RDC_429
        {
            get { return _trabalhaComIN_RDC_429; }
            set { _trabalhaComIN_RDC_429 = value; }
        }

        public String VersaoBalancaCompativelComIN_RDC_429
        {
            get { return _versaoBalancaCompativelComIN_RDC_429; }
            set { _versaoBalancaCompativelComIN_RDC_429 = value; }
        }

        public bool TrabalhaComSolicitacaoFornecedorViaQRCode
        {
            get { return _trabalhaComSolicitacaoFornecedorViaQRCode; }
            set { _trabalhaComSolicitacaoFornecedorViaQRCode = value; }
        }

        public String VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode
        {
            get { return _versaoBalancaCompativelComSolicitacaoFornecedorViaQRCode; }
            set { _versaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = value; }
        }

        public bool TrabalhaComIN_Uruguai
        {
            get { return _trabalhaComIN_Uruguai; }
            set { _trabalhaComIN_Uruguai = value; }
        }

        public String VersaoBalancaCompativelComIN_Uruguai
        {
            get { return _versaoBalancaCompativelComIN_Uruguai; }
            set { _versaoBalancaCompativelComIN_Uruguai = value; }
        }

        public bool TrabalhaComCod128Personalizado
        {
            get { return _trabalhaComCod128Personalizado; }
            set { _trabalhaComCod128Personalizado = value; }
        }

        public bool TrabalhaComFracaoMedidaCaseiraPersonalizada
        {
            get { return _trabalhaComFracaoMedidaCaseiraPersonalizada; }
            set { _trabalhaComFracaoMedidaCaseiraPersonalizada = value; }
        }

        public String VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada
        {
            get { return _versaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada; }
            set { _versaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = value; }
        }

        public bool TrabalhaComLoteLeitorCodigoBarras
        {
            get { return _trabalhaComLoteLeitorCodigoBarras; }
            set { _trabalhaComLoteLeitorCodigoBarras = value; }
        }

        public bool TrabalhaComNovaVersaoModeloTreinamentoItens
        {
            get { return _trabalhaComNovaVersaoModeloTreinamentoItens; }
            set { _trabalhaComNovaVersaoModeloTreinamentoItens = value; }
        }

        public string VersaoTrabalhaComNovaVersaoModeloTreinamentoItens
        {
            get { return _versaoTrabalhaComNovaVersaoModeloTreinamentoItens; }
            set { _versaoTrabalhaComNovaVersaoModeloTreinamentoItens = value; }
        }

        public bool TrabalhaComInformacaoNutricionalChile
        {
            get { return _trabalhaComInformacaoNutricionalChile; }
            set { _trabalhaComInformacaoNutricionalChile = value; }
        }

        public String VersaoTrabalhaComInformacaoNutricionalChile
        {
            get { return _versaoBalancaTrabalhaComInformacaoNutricionalChile; }
            set { _versaoBalancaTrabalhaComInformacaoNutricionalChile = value; }
        }

        public String VersaoBalancaCompativelComCod128Personalizado
        {
            get { return _versaoBalancaCompativelComCod128Personalizado; }
            set { _versaoBalancaCompativelComCod128Personalizado = value; }
        }

        public bool FazControleImpressaoLactoseGalactose
        {
            get { return _fazControleImpressaoLactoseGalactose; }
            set { _fazControleImpressaoLactoseGalactose = value; }
        }

        public bool ConverteImgMidiaItemParaJpeg
        {
            get { return _converteImgMidiaItemParaJpeg; }
            set { _converteImgMidiaItemParaJpeg = value; }
        }

        public String VersaoBalancaControleImpressaoLactoseGalactose
        {
            get { return _versaoBalancaControleImpressaoLactoseGalactose; }
            set { _versaoBalancaControleImpressaoLactoseGalactose = value; }
        }

        public bool UtilizaCabecalhoH8
        {
            get { return _utilizaCabecalhoH8; }
            set
            {
                _utilizaCabecalhoH8 = value;
                HeaderFast.UtilizaHeader8 = value;
            }
        }

        /// <summary>
        /// Like all the line limits below, this is an int with no initializer, so it reads 0 until
        /// assigned.
        /// </summary>
        public int LimiteLinhasIE
        {
            get { return _limiteLinhasIE; }
            set { _limiteLinhasIE = value; }
        }

        public int LimiteLinhasConservacao
        {
            get { return _limiteLinhasConservacao; }
            set { _limiteLinhasConservacao = value; }
        }

        public int LimiteLinhasFracionador
        {
            get { return _limiteLinhasFracionador; }
            set { _limiteLinhasFracionador = value; }
        }

        public int LimiteLinhasCampoExtra1
        {
            get { return _limiteLinhasCampoExtra1; }
            set { _limiteLinhasCampoExtra1 = value; }
        }

        public int LimiteLinhasCampoExtra2
        {
            get { return _limiteLinhasCampoExtra2; }
            set { _limiteLinhasCampoExtra2 = value; }
        }

        public int LimiteLinhasCampoExtra3
        {
            get { return _limiteLinhasCampoExtra3; }
            set { _limiteLinhasCampoExtra3 = value; }
        }

        public int LimiteLinhasCampoExtra4
        {
            get { return _limiteLinhasCampoExtra4; }
            set { _limiteLinhasCampoExtra4 = value; }
        }

        public int LimiteLinhasFornecedor
        {
            get { return _limiteLinhasFornecedor; }
            set { _limiteLinhasFornecedor = value; }
        }

        public bool AtualizacaoFirmwareViaFenleLor
        {
            get { return _atualizacaoFirmwareViaFenleLor; }
            set { _atualizacaoFirmwareViaFenleLor = value; }
        }

        public string DescricaoHardKeyFirmWareViaFenleLor
        {
            get { return _descricaoHardKeyFirmWareViaFenleLor; }
            // Pads to at least 15 characters so Substring(0, 15) cannot throw, then cuts to 15 and
            // trims spaces at both ends. Example: "ABC" becomes "ABC" followed by 12 spaces, then
            // trims back to "ABC". A 20-character value keeps only its first 15 characters, minus
            // any edge spaces.
            set { _descricaoHardKeyFirmWareViaFenleLor = Alnolor.Componentes.Metodos.NullAsString(value).PadRight(15, ' ').Substring(0, 15).Trim(); }
        }

        public string VersaoFirmware
        {
            get { return _versaoFirmware; }
            // Formatting happens once, at assignment, using the current value of
            // VersaoSoftwareFormatadaComPonto. Changing that flag later does not reformat a
            // version that is already stored.
            set { _versaoFirmware = FormatacaoVersao.FormataVersaoFirmware(value, VersaoSoftwareFormatadaComPonto); }
        }

        /// <summary>
        /// Read by the VersaoFirmware setter, so it must be set first to affect how a version is
        /// formatted.
        /// </summary>
        public bool VersaoSoftwareFormatadaComPonto
        {
            get { return _versaoSoftwareFormatadaComPonto; }
            set { _versaoSoftwareFormatadaComPonto = value; }
        }

        public bool EnviaArquivoCfgAdicionais
        {
            get { return _enviaArquivoCfgAdicionais; }
            set { _enviaArquivoCfgAdicionais = value; }
        }

        #endregion Fields 
        #endregion Variaveis
    }
}
