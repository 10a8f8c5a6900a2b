using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comunicacao.Handlers;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Storage the other DadosRedeFast parts read and write but whose declarations are in none of
    /// them: the backing fields of their properties and events, the "data already requested" flag
    /// of each entity, and the item section (lists and OnPedidoItens) as the MGV6 twin declares it.
    /// </summary>
    public partial class DadosRedeFast
    {
        private string _pastaFirmware;
        private bool _converterParaBmp;
        private bool _normaliza_xy;
        private bool _modoAuditoriaLigadoDeptPrincipal;
        private ConfiguracaoAplicacaoTO _configApp;
        private string _unMonetaria;
        private string _unMassa;
        private string _sequencialCode128AlphaNumeric;
        private bool _forcaAplicarSequencialZera;
        private List<AbstractTO> _etiquetasBalanca;
        private List<AbstractTO> _operadoresBalanca;
        private PedidoHandler _onPedidoConfiguracao;
        private PedidoHandler _onSolicitaModeloTreinamento;
        private ExportaDadosHandler _onPedidoExportacao;
        private ExportaDadosHandler _onPedidoExportacaoNCarga;
        private System.EventHandler<Componentes.Eventos.EventoPadrao> _onSelecionaEtiquetaParaBalancaFTP;

        // Frame data and load number kept for the last packet.
        private byte[] _dadosTransmissao = new byte[] { };
        private static readonly object syncNumeroCarga = new object();
        private int _NCarga;
        private byte[] dcw;
        private byte[] dcx;

        // Set once the host answered the request of each entity, so it is asked only once.
        private bool dcz, dda, ddb, ddc, ddd, dde, ddf, solicitarCE2, solicitarCE3, solicitarCE4;

        private List<AbstractTO> itensBalanca, glaciadosBalanca, itensExcluidosBalanca, precosItensBalanca;
        private PedidoHandler dhw;
        private TextoGenericoTO dhx;
        private PedidoHandler dhy, dib, die, dii, dik, din, diq, dit, diw, dje, djg, EvtPedidoCE3, EvtPedidoCE4;
        private List<AbstractTO> dhz, dia, dic, did, dig, dih, dij, dil, dim, dio, dip, dir, dis, diu, div, djf;
        private Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional dif;
        private List<AbstractTO> camposExtra3Balanca, camposExtra3ExcluidosBalanca, camposExtra4Balanca, camposExtra4ExcluidosBalanca, teclasBalanca;

        public List<AbstractTO> ItensBalanca
        {
            get { return itensBalanca; }
            set { itensBalanca = value; }
        }

        public List<AbstractTO> GlaciadosBalanca
        {
            get { return glaciadosBalanca; }
            set { glaciadosBalanca = value; }
        }

        public List<AbstractTO> ItensExcluidosBalanca
        {
            get { return itensExcluidosBalanca; }
            set { itensExcluidosBalanca = value; }
        }

        public List<AbstractTO> PrecosItensBalanca
        {
            get { return precosItensBalanca; }
            set { precosItensBalanca = value; }
        }

        /// <summary>Set by the driver: the scale already runs the firmware version to send.</summary>
        public bool PossuiFirmwareCompativel { get; set; }

        public bool MesmaVersaoFirmware()
        {
            return PossuiFirmwareCompativel;
        }

        public event PedidoHandler OnPedidoItens
        {
            add { dhw += value; }
            remove { dhw -= value; }
        }

        /// <summary>
        /// Called before each entity asks the host for its data: the frames are built with the
        /// scale's parameters and the store's settings, which the configuration request supplies,
        /// so it is made once, before the first entity.
        /// </summary>
        private void PreparaControleTransmissao()
        {
            if (ParametrosBalanca == null && _onPedidoConfiguracao != null)
            {
                OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Completa;
                _onPedidoConfiguracao(this, new PedidoMessage(Balanca, ref opcao, ObjetoBalanca));
            }
        }
    }
}
