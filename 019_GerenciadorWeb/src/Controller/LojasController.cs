using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using cloud.zalvivik.comuns.Protocolo;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.GerenciadorWeb;
using Alnolor.MGV7.Negocio.Persistencia;

namespace GerenciadorWeb.Controller
{
    /// <summary>
    /// TCP server of the scales (port PortaGerenciadorWeb of the central configuration). Each
    /// connection gets its PTOL framing and its sender (ConexoesTCP); each valid frame goes to the
    /// queue of the store the scale's IP belongs to (LojaController), and replies go back through
    /// EnviaMensagemTCP.
    /// </summary>
    class LojasController
    {
        private static readonly LojasController _instancia = new LojasController();
        public static LojasController Instancia { get { return _instancia; } }

        private TCPServerAlnolor servidorTcp;
        private readonly ConcurrentDictionary<int, ConexoesTCP> conexoes = new ConcurrentDictionary<int, ConexoesTCP>();

        public ConcurrentDictionary<int, LojaController> ListaDeLojas { get; set; }
        public bool ThreadPrincipalAtiva { get; private set; }
        public int Porta { get; private set; }

        private LojasController()
        {
        }

        public void Inicializa()
        {
            LojaNegocio.ObtemLojasConfiguradas();
            using (ConfiguracaoSistemaNegocio cfg = new ConfiguracaoSistemaNegocio(-1))
            {
                cfg.CarregaConfiguracaoAtual();
                Porta = cfg.PortaGerenciadorWeb;
                LojaController.ModoSincronizacaoGlobalHabilitado = cfg.SincronizacaoGlobalHabilitada;
            }
            if (ListaDeLojas == null)
            {
                ListaDeLojas = new ConcurrentDictionary<int, LojaController>();
            }
            ThreadPrincipalAtiva = true;

            Funcoes.AdicionaPortaAoFirewall("MGV7 - Gerenciador Web", Porta, Metodos.TipoPortaComunicacaoEnum.TCP_IP);
            servidorTcp = new TCPServerAlnolor();
            servidorTcp.AplicacaoSemFormularioWindows = true;
            servidorTcp.PermiteAdicionarIpRepetido = MgvIni.GW_PermiteIpsRepetidosNoServerTCP;
            servidorTcp.EstabelecimentoDeClientsSincrono = MgvIni.GW_EstabelecimentoDeClientsSincrono;
            servidorTcp.VerificarConexoesFechadasEmBackGround = MgvIni.GW_VerificarConexoesFechadasEmBackGround;
            servidorTcp.RespeitaFlagServerTransmitindo = MgvIni.GW_RespeitaFlagServerTransmitindo;
            servidorTcp.UtilizaTimeoutCliente = true;
            servidorTcp.TimeoutCliente = CONSTANTES.TIMEOUT_DESCONECTAR_BALANCAS;
            servidorTcp.TimeOutParaDesconectarCliente = CONSTANTES.TIMEOUT_DESCONECTAR_BALANCAS;
            servidorTcp.TimeOutEmMsParaVerificarConexoesFechadas = CONSTANTES.TIMEOUT_VERIFICAR_CX_FECHADAS;
            servidorTcp.OnConexaoClient += ServidorTcp_OnConexaoClient;
            servidorTcp.OnDesconexaoClient += ServidorTcp_OnDesconexaoClient;
            servidorTcp.OnChegadaDadosTCP += ServidorTcp_OnChegadaDadosTCP;
            servidorTcp.Inicializa(Porta);
        }

        public void Encerra()
        {
            ThreadPrincipalAtiva = false;
            if (servidorTcp != null)
            {
                servidorTcp.Para();
                servidorTcp = null;
            }
            foreach (int handle in conexoes.Keys.ToList())
            {
                RemoveConexao(handle);
            }
            LojaController.EncerraTodas();
        }

        /// <summary>
        /// Queues a reply to the scale of that connection (handle); a closed connection is logged
        /// by the sender.
        /// </summary>
        public void EnviaMensagemTCP(string msg, string ip, int handle, OpcodeRespostaGerenciadorWebEnum opCode, DadosLojaEBalanca dadosLojaBalanca, string dadosParaLog = null)
        {
            ConexoesTCP cx;
            conexoes.TryGetValue(handle, out cx);
            MessageController envio = cx != null ? cx.MsgController : new MessageController(dadosLojaBalanca.loja.CodigoInt, dadosLojaBalanca.codigoBalanca);
            envio.EnviaMsg(msg, ip, handle, opCode, dadosLojaBalanca, cx, dadosParaLog);
        }

        private void ServidorTcp_OnConexaoClient(object sender, DadosConexaoEventArgs e)
        {
            try
            {
                DadosLojaEBalanca dadosLoja = GerenciadorWebNegocio.EncontraBalancaPorIP(e.EnderecoRemetente);
                if (dadosLoja == null)
                {
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, GetType().Name, "Balança não cadastrada no MGV 7. IP: " + e.EnderecoRemetente, CategoriaLogAplicacao.GerenciadorWeb);
                    return;
                }

                ConexoesTCP cx = new ConexoesTCP();
                cx.DadosLoja = dadosLoja;
                cx.IpRemetente = e.EnderecoRemetente;
                cx.TcpServer = servidorTcp;
                cx.Ativo = true;
                cx.TempoInatividade = Stopwatch.StartNew();
                cx.MsgController = new MessageController(dadosLoja.loja.CodigoInt, dadosLoja.codigoBalanca);
                cx.Protocolo = new PTOLController();
                cx.Protocolo.Cfg.NumBytesOpCode = CONSTANTES.TAM_OPCODE;
                cx.Protocolo.OnMensagemPTOLValida += Protocolo_OnMensagemPTOLValida;
                cx.Protocolo.Inicia(1);

                ConexoesTCP anterior;
                if (conexoes.TryRemove(e.HandleRemetente, out anterior))
                {
                    EncerraConexao(anterior);
                }
                conexoes[e.HandleRemetente] = cx;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, GetType().Name, ex.Message, CategoriaLogAplicacao.Erro);
            }
        }

        private void ServidorTcp_OnDesconexaoClient(object sender, DadosConexaoEventArgs e)
        {
            RemoveConexao(e.HandleRemetente);
        }

        private void ServidorTcp_OnChegadaDadosTCP(object sender, DadosProtocoloEventArgs e)
        {
            ConexoesTCP cx;
            if (conexoes.TryGetValue(e.HandleRemetente, out cx))
            {
                cx.TempoInatividade.Restart();
                cx.Protocolo.TrataDados(e.HandleRemetente, e.EnderecoRemetente, e.Dado.Take(e.QtdBytes).ToArray());
            }
        }

        private void Protocolo_OnMensagemPTOLValida(object sender, DadosProntosEventArgs e)
        {
            ConexoesTCP cx;
            if (!conexoes.TryGetValue(e.HandleRemetente, out cx))
            {
                return;
            }
            DadosProtocoloTO dados = new DadosProtocoloTO();
            dados.Opcode = e.Opcode;
            dados.EnderecoRemetente = e.EnderecoRemetente;
            dados.HandleRemetente = e.HandleRemetente;
            dados.DadoPronto = e.DadoPronto.ToList();
            dados.DadoOriginal = e.DadoOriginal == null ? null : e.DadoOriginal.ToList();
            dados.QtdBytes = e.QtdBytes;
            LojaController.AdicionaMsgFila(dados, cx.DadosLoja);
        }

        private void RemoveConexao(int handle)
        {
            ConexoesTCP cx;
            if (conexoes.TryRemove(handle, out cx))
            {
                EncerraConexao(cx);
            }
        }

        private static void EncerraConexao(ConexoesTCP cx)
        {
            cx.Ativo = false;
            cx.Encerra();
            cx.Protocolo.Encerra(MgvIni.GW_UtilizaAbortParaFinalizarThreads);
        }
    }
}
