/*
 * Holds the shared helper types for the store controller: fixed field widths and timing values,
 * the record that carries one queued outgoing message, and the per-connection state object. A
 * DadosfilaMsg bundles everything MessageController.Envia needs to send the message later, and
 * ConexoesTCP ties together a connection's protocol, its TCP server and its sending controller, so
 * that Encerra can shut that sender down.
 */
using System.Collections.Concurrent;
using System.Runtime.ConstrainedExecution;
using cloud.zalvivik.comuns.Protocolo;
using Alnolor.MGV7.Negocio.GerenciadorWeb;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Net.Sockets;

namespace GerenciadorWeb.Controller
{
    internal struct CONSTANTES
    {
        public const string CHAVE_CRIPTO = "";

        /// <summary>
        /// These are field widths passed to formatting helpers. TAM_OPCODE is the width used for
        /// the opcode in MessageController.Envia.
        /// </summary>
        public const int TAM_NCARGA = 4;
        public const int TAM_NCARGA_PRIX5 = 2;
        public const int TAM_NBAL = 2;
        public const int TAM_NMAC = 12;
        public const int TAM_NSEQUENCIAL = 10;
        public const int TAM_OPCODE = 2;

        public const string NULO = "\0";
        public const string FORMATO_BALANCA = "{0:00}";
        public const string FORMATO_TEMPO = "{0:000}";
        public const int TEMPO_PING_BALANCAS = 30000;
        public const int TIMEOUT_DESCONECTAR_BALANCAS = 240000;
        public const int TIMEOUT_VERIFICAR_CX_FECHADAS = 60000;
        public const string DATA_VALIDADE_ZERO = "00/00/00";
        public const byte BALANCA_ESTADO_LOGIN = 48;
        public const byte BALANCA_ESTADO_LOGOFF = 49;
    }

    internal class DadosfilaMsg
    {
        public string Msg;
        public string IP;
        public int HandleDestino;
        public OpcodeRespostaGerenciadorWebEnum opCode;
        public DadosLojaEBalanca dadosLojaBalanca;
        public ConexoesTCP cx;
        public string DadosParaLog;
    }

    internal class ConexoesTCP
    {
        public DadosLojaEBalanca DadosLoja;
        public PTOLController Protocolo { get; set; }
        public TCPServerAlnolor TcpServer { get; set; }
        public bool Ativo { get; set; }
        public MessageController MsgController { get; set; }
        public string IpRemetente { get; set; }
        public System.Diagnostics.Stopwatch TempoInatividade { get; set; }

        /// <summary>
        /// NotificaEncerramento runs before Encerra so the sender flag is cleared and pending
        /// messages are discarded before the worker is joined or aborted. The two MgvIni settings
        /// choose whether to join and whether to abort. Nothing happens when no MessageController
        /// is set.
        /// </summary>
        public void Encerra()
        {
            if (MsgController != null)
                MsgController.NotificaEncerramento();

            if (MsgController != null)
                MsgController.Encerra(MgvIni.GW_UtilizaAbortParaFinalizarThreads, MgvIni.GW_UtilizaJoinParaFinalizarThreads);
        }
    }
}
