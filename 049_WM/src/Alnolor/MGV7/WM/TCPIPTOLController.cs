/*
 * Imports item records that scales send over TCP/IP into the store's item database, with one
 * worker per store. Callers get the instance with Objeto, start it with Inicializa, enqueue
 * SolicitacaoTCPIPTOL requests with AdicionaNaFila and stop it with Encerra. For each item,
 * TrataDadosRecebidos overlays the message on PLURecord and feeds the linked text through an
 * STX/ETX state machine that splits it into IE, IN, supplier and family sections. ProcessaItem
 * then saves the item with its related records. Parsing state and lookup caches are instance
 * fields, so the worker thread handles requests one at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Per-store singleton. Its fields hold the parsing state of the item being processed and
    /// lookup caches that last for one batch.
    /// </summary>
    internal class TCPIPTOLController
    {
        #region CONSTANTES

        /// <summary>
        /// Thresholds, search keys and framing bytes shared by the text parser and the save
        /// methods.
        /// </summary>
        private struct CONSTANTES
        {
            /// <summary>
            /// ExecutaSolicitacao compares the running count of processed records against this
            /// value. Above 300 it requests a load at once; otherwise the load waits for
            /// VerificaSeSolicitaCarga.
            /// </summary>
            public const int QTD_DADOS_PROCESSADOS_CARGA_IMEDIATA = 300;

            /// <summary>
            /// Either sequence switches the expanded-text parser into IN mode. The marker
            /// characters themselves are copied into linhaIN, so ObtemDadosIN can later find
            /// "PORCAO DE" as a key.
            /// </summary>
            public const string CHAVE_PESQUISA_IN_01 = "***";
            public const string CHAVE_PESQUISA_IN_02 = "PORCAO DE";
            /// <summary>
            /// Any '@' that does not start one of the recognized keys below records the item's
            /// linked record number in lstErrosArroba.
            /// </summary>
            public const char INICIO_CHAVE_PESQUISA = '@';
            /// <summary>
            /// Each @-key switches the parser into a new section. The switch happens before the
            /// character is copied, so the key text opens that section. EncontraCodigoFornecedor
            /// and EncontraFamiliaRegistro search for the key again there.
            /// </summary>
            public const string CHAVE_PESQUISA_FORNECEDOR = "@F:";
            public const string CHAVE_PESQUISA_DESCRITIVO = "@C:";
            public const string CHAVE_PESQUISA_DELI = "@D";
            public const string CHAVE_PESQUISA_DELI_RE = "@R";
            public const string CHAVE_PESQUISA_DELI_REGISTRO = "@D:";
            public const string CHAVE_PESQUISA_DELI_RE_REGISTRO = "@R:";

            /// <summary>
            /// Prefixes for the measure fields inside the IN text. MC selects an entry of
            /// TIPOS_MEDIDAS; PI and PF are stored as integers in MedidaCaseira and
            /// FracaoMedidaCaseira.
            /// </summary>
            public const string CHAVE_PESQUISA_MC = "MC:";
            public const string CHAVE_PESQUISA_PI = "PI:";
            public const string CHAVE_PESQUISA_PF = "PF:";

            /// <summary>
            /// Format strings that take the looked-up code. They are logged as AVISO together with
            /// the scale and department.
            /// </summary>
            public const string MSG_NAO_ENCONTROU_FAMILIA_REGISTRO = "Não foi possível encontrar a família de produto de código {0}.";
            public const string MSG_NAO_ENCONTROU_FORNECEDOR = "Não foi possível encontrar o fornecedor {0}";

            /// <summary>
            /// Line width used to wrap, align and pad the IE text and the family lines inserted
            /// into it.
            /// </summary>
            public const int MAX_CARACTERES_POR_LINHA = 56;

            /// <summary>
            /// Spellings with and without accents. Each Encontra method tries them in array order
            /// and stops at the first match.
            /// </summary>
            public static readonly string[] CHAVES_PORCAO = new string[] { "PORCAO DE", "PORÇÃO DE", "COMPOSIÇÃO MÉDIA POR", "COMPOSICAO MEDIA POR" };
            public static readonly string[] CHAVES_PROTEINAS = new string[] { "PROTEINAS", "PROTEÍNAS" };
            public static readonly string[] CHAVES_VALOR_CALORICO = new string[] { "VALOR CALORICO", "VALOR CALÓRICO", "CALOR CALORICO", "CALOR CALÓRICO", "VALOR ENERGETICO", "VALOR ENERGÉTICO" };
            public static readonly string[] CHAVES_CARBOIDRATOS = new string[] { "CARBOIDRATOS" };
            public static readonly string[] CHAVES_COLESTEROL = new string[] { "COLESTEROL" };
            public static readonly string[] CHAVES_FIBRA_ALIMENTAR = new string[] { "FIBRA ALIMENTAR" };
            public static readonly string[] CHAVES_FERRO = new string[] { "FERRO" };
            public static readonly string[] CHAVES_GORDURAS_TOTAIS = new string[] { "GORDURAS TOTAIS" };
            public static readonly string[] CHAVES_GORDURA_TRANS = new string[] { "GORDURA TRANS", "GORDURAS TRANS" };
            /// <summary>
            /// The longer forms must come before their prefixes. If "GORDURAS SATURADA" were tried
            /// first on "GORDURAS SATURADAS 1", the leftover "S" would stop the digit scan and the
            /// value would read as 0.
            /// </summary>
            public static readonly string[] CHAVES_GORDURAS_SATURADAS = new string[] { "GORDURAS SATURADAS", "GORDURAS SATURADA", "SATURADAS", "SATURADA" };
            public static readonly string[] CHAVES_CALCIO = new string[] { "CALCIO", "CÁLCIO" };
            public static readonly string[] CHAVES_SODIO = new string[] { "SODIO", "SÓDIO" };

            /// <summary>
            /// Indexed by the MC value minus one, so MC:1 gives FAT and MC:3 gives FPC. MC:0 leaves
            /// the measure unset.
            /// </summary>
            public static readonly DescMedidaCaseiraEnum[] TIPOS_MEDIDAS = new DescMedidaCaseiraEnum[]
            {
                DescMedidaCaseiraEnum.FAT,
                DescMedidaCaseiraEnum.FC,
                DescMedidaCaseiraEnum.FPC,
                DescMedidaCaseiraEnum.C1CH,
                DescMedidaCaseiraEnum.C1CS,
                DescMedidaCaseiraEnum.C2S,
                DescMedidaCaseiraEnum.C7CP,
                DescMedidaCaseiraEnum.C8CP,
                DescMedidaCaseiraEnum.C1CP,
                DescMedidaCaseiraEnum.CB,
                DescMedidaCaseiraEnum.COLHCH,
                DescMedidaCaseiraEnum.COLHCP,
                DescMedidaCaseiraEnum.C9CP,
                DescMedidaCaseiraEnum.I,
                DescMedidaCaseiraEnum.INT,
                DescMedidaCaseiraEnum.IT,
                DescMedidaCaseiraEnum.L,
                DescMedidaCaseiraEnum.LA,
                DescMedidaCaseiraEnum.LAT,
                DescMedidaCaseiraEnum.N,
                DescMedidaCaseiraEnum.PC,
                DescMedidaCaseiraEnum.PI,
                DescMedidaCaseiraEnum.UN,
                DescMedidaCaseiraEnum.VG,
                DescMedidaCaseiraEnum.TAB,
                DescMedidaCaseiraEnum.X,
                DescMedidaCaseiraEnum.XIC
            };

            /// <summary>
            /// Framing bytes of the linked text. Bytes before the first ETX form the header, and
            /// each later STX..ETX span is one TextRecord.
            /// </summary>
            public const byte STX = 0x02;
            public const byte ETX = 0x03;
        }

        #endregion

        #region PRIVATE PROPERTYS

        /// <summary>
        /// One controller per store code, created on demand by Objeto.
        /// </summary>
        private static readonly ConcurrentDictionary<int, TCPIPTOLController> tcpiptolControllers = new ConcurrentDictionary<int, TCPIPTOLController>();

        /// <summary>
        /// Loaded once per batch from the first row returned. It is null when there are no rows,
        /// and then no image codes or family lines are produced.
        /// </summary>
        private OrgaoInspecaoEstadualTO orgaoInspecaoEstadualTO = null;
        /// <summary>
        /// Maps a tare value to its tare code. It is filled from the database at batch start,
        /// extended by AdicionaTara and cleared when the batch ends.
        /// </summary>
        private readonly Dictionary<decimal, int> tarasBanco = new Dictionary<decimal, int>();

        /// <summary>
        /// Characters between STX and ETX of the packet currently being read.
        /// </summary>
        private string dadosTextoExpandido = string.Empty;
        /// <summary>
        /// Header characters accumulated before the first ETX.
        /// </summary>
        private string dadosHeaderTextoExpandido = string.Empty;
        /// <summary>
        /// Collects bytes outside any STX..ETX packet, plus characters read while in Deli image
        /// mode. It is reset for each item.
        /// </summary>
        private string dadosErroTextoExpandido = string.Empty;

        private bool temImagemItemDeli;
        private bool temImagemReItemDeli;
        private bool temImagemFamiliaDeli;
        private bool temImagemReFamiliaDeli;

        /// <summary>
        /// Last parsed header. Its Linked_record_no is the code under which the IN and IE records
        /// are saved.
        /// </summary>
        private HeaderTextRecord headerTextoExpandido =  new HeaderTextRecord();
        private TextRecord textoExpandido = new TextRecord();
        /// <summary>
        /// Current section of the expanded text. It persists across the packets of one item, so a
        /// section can continue into the next packet. It is reset to IE before each item's text is
        /// parsed.
        /// </summary>
        private OpcoesTextoExpandido opcaoTextoExpandido = OpcoesTextoExpandido.opteIE;
        /// <summary>
        /// Current state of the byte parser. Each state method replaces it when it sees its framing
        /// byte.
        /// </summary>
        private MaquinaEstado maquinaTextoExpandido;

        /// <summary>
        /// Accumulated section texts for the current item, reset at the start of each item.
        /// </summary>
        private string linhaIE = string.Empty;
        private string linhaIN = string.Empty;
        private string linhaForn = string.Empty;
        private string linhaDescri = string.Empty;

        /// <summary>
        /// Records processed since the last load request. It is compared against
        /// QTD_DADOS_PROCESSADOS_CARGA_IMEDIATA and reset to 0 whenever a load is requested.
        /// </summary>
        private int qtdDadosProcessados;
        /// <summary>
        /// Time, store and configuration of the last batch that did not trigger an immediate load.
        /// VerificaSeSolicitaCarga uses them to request the deferred load.
        /// </summary>
        private DateTime ultimaPendenciaTransmissao = DateTime.MinValue;
        private int ultimaLojaRecebida;
        private ConfiguracaoAplicacaoTO ultimaConfiguracaoRecebida;
        /// <summary>
        /// Linked record numbers whose text had an unrecognized @ sequence, without duplicates. It
        /// is cleared at batch end.
        /// </summary>
        private readonly List<string> lstErrosArroba = new List<string>();

        /// <summary>
        /// Per-batch lookup caches keyed by supplier code, family code and scale number, so each
        /// code reaches the database at most once per batch. Negative results are cached as well,
        /// as false, null or -1.
        /// </summary>
        private readonly Dictionary<int, bool> fornecedoresBanco = new Dictionary<int, bool>();
        private readonly Dictionary<int, FamiliaRegistroTO> familiasBanco = new Dictionary<int, FamiliaRegistroTO>();
        private readonly Dictionary<int, int> departamentoBalanca = new Dictionary<int, int>();

        /// <summary>
        /// Requests are enqueued by other threads and drained by ControleThread. threadAtiva is the
        /// stop flag of that loop.
        /// </summary>
        private readonly ConcurrentQueue<SolicitacaoTCPIPTOL> filaSolicitacao = new ConcurrentQueue<SolicitacaoTCPIPTOL>();
        private bool threadAtiva = false;
        private Thread threadControle;

        #endregion

        #region PUBLIC PROPERTYS

        /// <summary>
        /// Time of the last data arrival, set by InformaChegadaDados and Inicializa. ControleThread
        /// reports the import finished once the queue is empty and more than 5 seconds have passed
        /// since this time.
        /// </summary>
        public DateTime UltimaRecepcaoConteudo { get; private set; }

        #endregion

        #region METODOS PRIVADER / PROTEGIDO
        /// <summary>
        /// Runs after each batch. It first removes the existing scale associations, passing the
        /// configuration's SalvarAssociacaoRealizacaManualmente flag, then recreates them for all
        /// data. Errors are logged and not rethrown, so the load decision that follows still runs.
        /// </summary>
        private void ExecutaAssociacaoAutomatica(int loja, ConfiguracaoAplicacaoTO configuracao)
        {
            try
            {
                using (BalancaNegocio balancaN = new BalancaNegocio(loja))
                {
                    balancaN.DesassociaDadosBalancas(configuracao.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.MGV);
                    balancaN.AssociaDadosBalancas(null, tipoDado: null);
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
            }
        }

        /// <summary>
        /// Saves a "CARGA REMOTA" load request only when CargaRemotaBalanca is not BALANCA_RETORNA
        /// and remote load is not inhibited. Otherwise nothing is recorded, but callers still reset
        /// their counter.
        /// </summary>
        private void SolicitaCargaComunicacao(int loja, ConfiguracaoAplicacaoTO configuracao)
        {
            try
            {
                if (configuracao.CargaRemotaBalanca != TipoCargaRemotaEnum.BALANCA_RETORNA && configuracao.CargaRemotaInibida == false)
                {
                    using (ConfiguracaoComunicacaoNegocio confCom = new ConfiguracaoComunicacaoNegocio(loja))
                        confCom.SalvaPedidoCarga("CARGA REMOTA", false);
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
            }
        }
        
        /// <summary>
        /// Loads the inspection configuration lazily, so repeated calls within a batch do nothing.
        /// TrataDadosRecebidos sets the field back to null at the end, so the next batch reads it
        /// again.
        /// </summary>
        private void ObtemOrgaoInspecaoEstadual(int loja)
        {
            if (orgaoInspecaoEstadualTO == null)
            {
                using (OrgaoInspecaoEstadualNegocio negocio = new OrgaoInspecaoEstadualNegocio(loja))
                {
                    List<AbstractTO> lsOrgaoInspecaoEstadualTOs = negocio.SelecionaTOs();
                    if (lsOrgaoInspecaoEstadualTOs.Count > 0)
                    {
                        orgaoInspecaoEstadualTO = (OrgaoInspecaoEstadualTO)lsOrgaoInspecaoEstadualTOs[0];
                    }
                }
            }
        }

        /// <summary>
        /// Preloads every existing tare so AdicionaTara reuses codes instead of creating records.
        /// When two records have the same tare value, the first code read is kept.
        /// </summary>
        private void CarregaTarasExistentes(int loja)
        {
            using (TaraNegocio taraNegocio = new TaraNegocio(loja))
            {
                List<AbstractTO> lsTaras = taraNegocio.SelecionaTOs();
                foreach (TaraTO tara in lsTaras)
                {
                    if (!tarasBanco.ContainsKey(tara.Tara))
                        tarasBanco.Add(tara.Tara, Convert.ToInt32(tara.Codigo));
                }
            }
        }

        /// <summary>
        /// First state: every byte up to the first ETX belongs to the header. On ETX the header is
        /// decoded and the machine switches to waiting for STX.
        /// </summary>
        private void ObtemHeaderTextoExpandido(byte valByte)
        {
            if (valByte == CONSTANTES.ETX)
            {
                TrataDadosHeader();
                maquinaTextoExpandido = new MaquinaEstado(AguardaSTXTextoExpandido);
            }
            else
            {
                dadosHeaderTextoExpandido += (char)valByte;
            }
        }

        /// <summary>
        /// Packet state: appends data bytes until ETX, then decodes the packet and returns to
        /// waiting for STX. Each byte is cast straight to a char.
        /// </summary>
        private void AguardaETXTextoExpandido(byte valByte)
        {
            if (valByte == CONSTANTES.ETX)
            {
                TrataDadosTextoExpandido();
                maquinaTextoExpandido = new MaquinaEstado(AguardaSTXTextoExpandido);
            }
            else
            {
                dadosTextoExpandido += (char)valByte;
            }
        }

        /// <summary>
        /// Idle state between packets. STX starts a new packet with an empty buffer; any other byte
        /// is appended to the error buffer.
        /// </summary>
        private void AguardaSTXTextoExpandido(byte valByte)
        {
            if (valByte == CONSTANTES.STX)
            {
                dadosTextoExpandido = string.Empty;
                maquinaTextoExpandido = new MaquinaEstado(AguardaETXTextoExpandido);
            }
            else
            {
                dadosErroTextoExpandido += (char)valByte;
            }
        }
        
        /// <summary>
        /// Overlays the header text on the 15-byte HeaderTextRecord. Longer text is cut to 15
        /// bytes; shorter text leaves the remaining bytes zero.
        /// </summary>
        private void TrataDadosHeader()
        {
            byte[] dados = new byte[Marshal.SizeOf(headerTextoExpandido)];
            if (dadosHeaderTextoExpandido.Length > Marshal.SizeOf(headerTextoExpandido))
                Buffer.BlockCopy(Metodos.ConvertStringToByteList(dadosHeaderTextoExpandido), 0, dados, 0, Marshal.SizeOf(headerTextoExpandido));
            else
                Buffer.BlockCopy(Metodos.ConvertStringToByteList(dadosHeaderTextoExpandido), 0, dados, 0, dadosHeaderTextoExpandido.Length);
            object lPackage = headerTextoExpandido;
            Metodos.ByteArrayToStructure(dados, ref lPackage);
            headerTextoExpandido = (HeaderTextRecord)lPackage;
        }

        /// <summary>
        /// Does the same overlay for the 497-byte TextRecord, then uses packet_length to keep only
        /// the valid part of data_string. For example, a length field of "042" keeps its first 42
        /// characters.
        /// </summary>
        private void TrataDadosTextoExpandido()
        {
            byte[] dados = new byte[Marshal.SizeOf(textoExpandido)];
            if (dadosTextoExpandido.Length > Marshal.SizeOf(textoExpandido))
                Buffer.BlockCopy(Metodos.ConvertStringToByteList(dadosTextoExpandido), 0, dados, 0, Marshal.SizeOf(textoExpandido));
            else
                Buffer.BlockCopy(Metodos.ConvertStringToByteList(dadosTextoExpandido), 0, dados, 0, dadosTextoExpandido.Length);
            object lPackage = textoExpandido;
            Metodos.ByteArrayToStructure(dados, ref lPackage);
            textoExpandido = (TextRecord)lPackage;

            int tamanhoPacote = Convert.ToInt32(Metodos.ConvertByteListToString(textoExpandido.packet_length));
            string lLinha = Metodos.ConvertByteListToString(textoExpandido.data_string).Substring(0, tamanhoPacote);

            ProcessaLinhaTextoExpandido(lLinha);
        }

        /// <summary>
        /// Walks the packet one character at a time. At each index it first checks for section
        /// markers, which may change opcaoTextoExpandido, then appends the character to the buffer
        /// of the current section.
        /// </summary>
        private void ProcessaLinhaTextoExpandido(string linha)
        {
            string textoIE = string.Empty;
            bool textoFinalIE = false;
            bool mensagemErroArroba = false;

            for (int i = 0; i < linha.Length; i++)
            {
                // This check is skipped while already in IN mode, so "***" or "PORCAO DE" inside
                // IN text are copied as data. textoFinalIE records that IN began in this packet.
                if (opcaoTextoExpandido != OpcoesTextoExpandido.opteIN && (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_IN_01) || EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_IN_02)))
                {
                    textoFinalIE = true;
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteIN;
                }

                // An '@' counts as an error unless one of the recognized keys below matches at the
                // same index.
                mensagemErroArroba = linha[i] == CONSTANTES.INICIO_CHAVE_PESQUISA;

                if (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_FORNECEDOR))
                {
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteForn;
                    mensagemErroArroba = false;
                }

                // The @D item flag cannot be set while the @R item flag is set, and the @R check
                // below has the mirror condition. Only @D: or @R: clears an item flag once it is
                // set.
                if (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_DELI) && !temImagemReItemDeli)
                {
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteImagemDeli;
                    temImagemFamiliaDeli = false;
                    temImagemItemDeli = true;
                    mensagemErroArroba = false;
                }

                // This runs after the @D check at the same index. At a "@D:", the item flag is set
                // first and then replaced, ending in descriptive mode with temImagemFamiliaDeli
                // true and temImagemItemDeli false.
                if (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_DELI_REGISTRO))
                {
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteDescritivo;
                    temImagemFamiliaDeli = true;
                    temImagemItemDeli = false;
                    mensagemErroArroba = false;
                }

                if (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_DELI_RE) && !temImagemItemDeli)
                {
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteImagemDeli;
                    temImagemReFamiliaDeli = false;
                    temImagemReItemDeli = true;
                    mensagemErroArroba = false;
                }

                if (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_DELI_RE_REGISTRO))
                {
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteDescritivo;
                    temImagemReFamiliaDeli = true;
                    temImagemReItemDeli = false;
                    mensagemErroArroba = false;
                }

                if (EncontraChavePesquisa(linha, i, CONSTANTES.CHAVE_PESQUISA_DESCRITIVO))
                {
                    opcaoTextoExpandido = OpcoesTextoExpandido.opteDescritivo;
                    mensagemErroArroba = false;
                }

                // The error is recorded under the header's linked record number. The '@' character
                // itself is still copied to the current section.
                if (mensagemErroArroba)
                {
                    string linkedRecordNO = Metodos.ConvertByteListToString(headerTextoExpandido.Linked_record_no);
                    if (!lstErrosArroba.Contains(linkedRecordNO))
                        lstErrosArroba.Add(linkedRecordNO);
                }

                // Characters read in opteImagemDeli mode fall to default and go to the error
                // buffer. Text that follows a bare @D or @R therefore lands in no section.
                switch (opcaoTextoExpandido)
                {
                    case OpcoesTextoExpandido.opteIE:
                        textoIE += linha[i];
                        break;
                    case OpcoesTextoExpandido.opteIN:
                        linhaIN += linha[i];
                        break;
                    case OpcoesTextoExpandido.opteForn:
                        linhaForn += linha[i];
                        break;
                    case OpcoesTextoExpandido.opteDescritivo:
                        linhaDescri += linha[i];
                        break;
                    default:
                        dadosErroTextoExpandido += linha[i];
                        break;
                }

            }

            // Non-short-circuit OR, so both sides are evaluated. The packet's IE text is appended
            // trimmed and followed by one space, so packets join with single spaces. When IN
            // starts mid-packet, the IE text before the marker is kept.
            if (opcaoTextoExpandido == OpcoesTextoExpandido.opteIE | textoFinalIE)
                linhaIE = linhaIE + textoIE.Trim() + " ";
        }

        /// <summary>
        /// Compares a substring at a fixed position. It returns false instead of throwing when the
        /// key would run past the end of the line.
        /// </summary>
        private static bool EncontraChavePesquisa(string linha, int indice, string chave)
        {
            if (indice + chave.Length > linha.Length)
            {
                return false;
            }

            return linha.Substring(indice, chave.Length) == chave;
        }

        /// <summary>
        /// Saves one PLU. The IN and IE records use the header's linked record number as their
        /// code; the item uses PLU_no and is created if absent. Returns false when the scale is not
        /// found or any step throws. The error log includes the department when it is already
        /// known.
        /// </summary>
        private bool ProcessaItem(int loja, int balanca, PLURecord plu, bool temImagemItemDeli, bool temImagemReItemDeli, string linhaIE, string linhaIN, string linhaForn, string linhaDescri, ConfiguracaoAplicacaoTO configuracao, bool temImagemFamiliaDeli, bool temImagemReFamiliaDeli)
        {
            int depto = 0;
            bool success = true;
            try
            {
                bool temIN = false;
                string codigoTextoExpandido = Metodos.ConvertByteListToString(headerTextoExpandido.Linked_record_no);
                string codTextoExpandNaIN = string.Empty;
                int pluNO = Convert.ToInt32(Metodos.ConvertByteListToString(plu.PLU_no));
                // ObtemDepartamentoBalanca returns -1 when the scale is not found. In that case an
                // alert is logged and nothing is saved for the item.
                depto = ObtemDepartamentoBalanca(loja, balanca);

                // Verifica se o departamento é válido
                if (depto == -1)
                {
                    string mensagem = string.Format(
                        "Não foi localizada a balança {0} na loja {1} ou ela está sem departamento.", 
                        balanca, loja);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                        loja, 
                        balanca.ToString(), 0, 
                        Metodos.ConvertStringToByteList(mensagem), 
                        TipoInformacaoCargaRemotaTCP.ALERTA);                    
                    return false;
                }
                
                // Tare field as text, for example "0250". It feeds both the tare record of weighed
                // items and the net-weight line of unit items.
                string tara1 = Metodos.ConvertByteListToString(plu.Tare1_Ounces_grams);                           

                // IN is saved only when both the header code and the IN text are present. A
                // successful save sets temIN, which carries the code to CodInfoNutricional.
                if (codigoTextoExpandido.Trim() != string.Empty && linhaIN.Trim() != string.Empty)
                    temIN = AdicionaInformacaoNutricional(loja, codigoTextoExpandido, linhaIN.Trim(), configuracao);

                if (temIN)                
                    codTextoExpandNaIN = codigoTextoExpandido;      

                // The family is looked up from the descriptive section even when there is no
                // header code. A found family alone is enough to create an IE record.
                FamiliaRegistroTO familia = EncontraFamiliaRegistro(loja, linhaDescri, balanca, depto);

                if (((codigoTextoExpandido.Trim() != string.Empty && Convert.ToInt32(codigoTextoExpandido) != 0) || familia != null))
                {
                    // Without a usable header code, the IE record is saved under the PLU number.
                    // For example, PLU_no "001234" gives IE code "001234".
                    if (codigoTextoExpandido.Trim() == string.Empty || Convert.ToInt32(codigoTextoExpandido) == 0)
                        codigoTextoExpandido = Metodos.ConvertByteListToString(plu.PLU_no);

                    // Returns empty when the formatted IE text is blank or saving failed, and that
                    // makes CodInfoExtra null below.
                    codigoTextoExpandido = AdicionaInformacaoExtra(loja, codigoTextoExpandido, linhaIE, configuracao, familia, depto);
                }

                using (ItemNegocio neg = new ItemNegocio(loja))
                {
                    // Localiza loads an existing item; otherwise Novo starts a new one. A PLU sent
                    // twice therefore updates its item.
                    if (!neg.Localiza(pluNO, null))
                        neg.Novo();

                    neg.Codigo = pluNO.ToString();
                    neg.CodDepartamento = depto;
                    
                    // Single-entry association list holding only the department of the scale that
                    // sent the item.
                    DeptosItemTO deptoTO = new DeptosItemTO();
                    deptoTO.CodigoItem = Convert.ToInt32(pluNO);
                    deptoTO.CodigoDepto = depto;
                    List<DeptosItemTO> listaDeptos = new List<DeptosItemTO>();
                    listaDeptos.Add(deptoTO);
                    neg.SetListaDeptosAssociados(listaDeptos);    

                    // The price arrives in cents: "001299" becomes 12.99.
                    neg.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(plu.Current_price)) / 100;
                    neg.DiasValidade = Convert.ToInt32(Metodos.ConvertByteListToString(plu.Shelf_life));

                    // Any non-zero PLU_type is sold by unit. Type 0 is sold by weight and is the
                    // only case that gets a tare code.
                    if (Convert.ToInt32(Metodos.ConvertByteListToString(plu.PLU_type)) != 0)
                    {
                        neg.TipoVenda = TipoVendaEnum.UNIDADE;
                    }
                    else
                    {
                        neg.TipoVenda = TipoVendaEnum.PESO;
                        neg.CodTara = AdicionaTara(loja, tara1);
                    }

                    if (codigoTextoExpandido.Trim() != string.Empty && Convert.ToInt32(codigoTextoExpandido) != 0)
                        neg.CodInfoExtra = Convert.ToInt32(codigoTextoExpandido);
                    else
                        neg.CodInfoExtra = null;

                    if (temIN)
                        neg.CodInfoNutricional = Convert.ToInt32(codTextoExpandNaIN);
                    else
                        neg.CodInfoNutricional = null;
                    
                    if (linhaForn.Trim() != string.Empty)                     
                        neg.CodFornecedor = EncontraCodigoFornecedor(loja, linhaForn.Trim(), depto, balanca);
                    else
                        neg.CodFornecedor = null;

                    // Takes the first 25 of the 32 characters of each description line and joins
                    // them with "$#$". That is the separator the alignment calls split on.
                    neg.Descricao = Metodos.ConvertByteListToString(plu.description01).Substring(0, 25).Trim() + "$#$" + Metodos.ConvertByteListToString(plu.description02).Substring(0, 25).Trim();
                    // For unit items with a tare, the second line is replaced by the net weight.
                    // For example, tare "0250" gives "PESO LIQUIDO 0,250 kg".
                    neg.Descricao = VerificaSegundaLinhaDescritivoItemUnidade(neg.Descricao, neg.TipoVenda, tara1);
                    if (configuracao.ListaCentralizacao[TipoDadoEnum.DESCRITIVO_PRODUTO])
                        neg.Descricao = Formatacao.AlinharTexto(neg.Descricao, 25, TipoAlinhamentoEnum.CENTRO, "$#$");
                    else
                        neg.Descricao = Formatacao.AlinharTexto(neg.Descricao, 25, TipoAlinhamentoEnum.ESQUERDA, "$#$");
                    
                    // Derived from the department, family and Deli flags rather than from the
                    // record, so it is recomputed on every import.
                    neg.CodImagem = ObtemCodigoImagem(depto, familia, temImagemItemDeli, temImagemReItemDeli, temImagemFamiliaDeli, temImagemReFamiliaDeli);
                    neg.Salva();
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                // depto is still 0 when the exception happened before the department lookup. In
                // that case the log entry has no department.
                int? departamento = null;
                if (depto != 0)
                   departamento = depto;
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    balanca.ToString(), 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO, departamento);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Chooses the label image from the inspection configuration. Returns null when that
        /// configuration is missing or the department matches none of the three configured ones.
        /// The checks are separate ifs, so if configured departments are equal, the later one
        /// (Peixaria, then Deli) wins.
        /// </summary>
        private int? ObtemCodigoImagem(int departamento, FamiliaRegistroTO familia, bool temImagemItemDeli, bool temImagemReItemDeli, bool temImagemFamiliaDeli, bool temImagemReFamiliaDeli)
        {
            int? codigoImagem = null;

            if (orgaoInspecaoEstadualTO != null)
            {
                // For the Acougue and Peixaria departments, no family gives the generic image. A
                // family with ImprimeRotulo gives the reinspected image; otherwise the inspected
                // one.
                if (departamento == orgaoInspecaoEstadualTO.CodDepartamentoAcougue)
                {
                    if (familia == null)
                        codigoImagem = orgaoInspecaoEstadualTO.CodImgGenericaAcougue;
                    else
                    {
                        if (familia.ImprimeRotulo)
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgReinspecionadoAcougue;
                        else
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgInspecionadoAcougue;
                    }
                } 

                if (departamento == orgaoInspecaoEstadualTO.CodDepartamentoPeixaria)
                {
                    if (familia == null)
                        codigoImagem = orgaoInspecaoEstadualTO.CodImgGenericaPeixaria;
                    else
                    {
                        if (familia.ImprimeRotulo)
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgReinspecionadoPeixaria;
                        else
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgInspecionadoPeixaria;
                    }
                }

                // For Deli, the item flags from @D or @R take priority over the family. The family
                // flags from @D: and @R: count only when no family record was found. Otherwise
                // ImprimeRotulo decides, as for the other departments.
                if (departamento == orgaoInspecaoEstadualTO.CodDepartamentoDeli)
                {
                    if (temImagemItemDeli)
                        codigoImagem = orgaoInspecaoEstadualTO.CodImgInspecionadoDeli;
                    else if (temImagemReItemDeli)
                        codigoImagem = orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli;
                    else if(familia == null)
                    {
                        if (temImagemFamiliaDeli)
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgInspecionadoDeli;
                        else if (temImagemReFamiliaDeli)
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli;
                        else
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgGenericaDeli;
                    }
                    else
                    {
                        if (familia.ImprimeRotulo)
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli;
                        else
                            codigoImagem = orgaoInspecaoEstadualTO.CodImgInspecionadoDeli;
                    }
                }
            }

            return codigoImagem;
        }

        /// <summary>
        /// Converts the 4-digit tare text to kilograms by placing the culture's decimal separator
        /// after the first digit, so "0250" becomes 0.250 before ArredondaValorTara. Returns the
        /// code for that value and creates a tare record the first time a value appears. A zero
        /// tare, or any exception, returns null.
        /// </summary>
        private int? AdicionaTara(int loja, string valorTara)
        {
            int? resultado = null;
            try
            {
                if (Convert.ToInt32(valorTara) != 0)
                {
                    using (TaraNegocio taraNegocio = new TaraNegocio(loja))
                    {                        
                        // The rounded value is the cache key, so tares that round to the same
                        // value share one code.
                        decimal valorToleranciaTara = Convert.ToDecimal(taraNegocio.ArredondaValorTara(string.Format("{0}{1}{2}", valorTara[0], DecimalSeparator(), valorTara.Substring(1))));
                        if(!tarasBanco.ContainsKey(valorToleranciaTara))
                        {
                            taraNegocio.Novo();
                            taraNegocio.Codigo = taraNegocio.ProximoCodigoParaCadastro();
                            taraNegocio.FTaraTO.Codigo = taraNegocio.Codigo;
                            taraNegocio.FTaraTO.Tara = valorToleranciaTara;
                            taraNegocio.FTaraTO.Descricao = string.Format("TARA DE {0} kg", valorToleranciaTara);
                            taraNegocio.Salva();

                            // Cached right after saving so later items in the same batch reuse the
                            // new code.
                            tarasBanco.Add(valorToleranciaTara, Convert.ToInt32(taraNegocio.Codigo));
                        }
                        resultado = tarasBanco[valorToleranciaTara];
                    }
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
                resultado = null;
            }
            return resultado;
        }

        /// <summary>
        /// Changes only unit-sold items with a non-blank tare. A description without "$#$" is
        /// resized to two entries before the second line is set.
        /// </summary>
        private static string VerificaSegundaLinhaDescritivoItemUnidade(string descritivo, TipoVendaEnum tipoVendaEnum, string valorTara)
        {
            string resultado = descritivo;

            if (tipoVendaEnum == TipoVendaEnum.UNIDADE && valorTara.Trim() != string.Empty)
            {
                string[] linhasDescritivo = descritivo.Split(new string[] { "$#$" }, StringSplitOptions.None);
                if (linhasDescritivo.Length != 2)
                    Array.Resize(ref linhasDescritivo, 2);

                linhasDescritivo[1] = string.Format("PESO LIQUIDO {0},{1} kg", valorTara[0], valorTara.Substring(1));

                resultado = string.Join("$#$", linhasDescritivo);
            }

            return resultado;
        }

        private FamiliaRegistroTO EncontraFamiliaRegistro(int loja, string linhaDescri, int balanca, int depto)
        {
            FamiliaRegistroTO result = null;
            try
            {
                if (linhaDescri.Trim() != string.Empty)
                {
                    int codFamiliaRegistro = 0;
                    bool temChave = false;

                    string input = linhaDescri;

                    // Stops at the first index where any key matches; at each index the three keys
                    // are tried in the order shown.
                    for (int i = 0; i < input.Length && !temChave; i++)
                    {
                        string valor = string.Empty;
                        if (ObtemValorComBaseEmChave(i, ref input, CONSTANTES.CHAVE_PESQUISA_DESCRITIVO, out valor) ||
                        ObtemValorComBaseEmChave(i, ref input, CONSTANTES.CHAVE_PESQUISA_DELI_REGISTRO, out valor) ||
                        ObtemValorComBaseEmChave(i, ref input, CONSTANTES.CHAVE_PESQUISA_DELI_RE_REGISTRO, out valor))
                        {
                            temChave = true;
                            codFamiliaRegistro = Convert.ToInt32(valor);
                        }
                    }

                    if (familiasBanco.ContainsKey(codFamiliaRegistro))
                        result = familiasBanco[codFamiliaRegistro];
                    else
                    {
                        using (FamiliaRegistroNegocio fReg = new FamiliaRegistroNegocio(loja))
                        {
                            if (fReg.Localiza(codFamiliaRegistro, null))
                                familiasBanco.Add(codFamiliaRegistro, fReg.Entidade);
                            else
                            {
                                string mensagem = string.Format(CONSTANTES.MSG_NAO_ENCONTROU_FAMILIA_REGISTRO, codFamiliaRegistro);
                                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                                    loja, balanca.ToString(), 0,
                                    Metodos.ConvertStringToByteList(mensagem),
                                    TipoInformacaoCargaRemotaTCP.AVISO, depto);
                                // Caching null means a missing family is warned about once per
                                // batch, not once per item.
                                familiasBanco.Add(codFamiliaRegistro, null);
                            }
                            result = familiasBanco[codFamiliaRegistro];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
                result = null; 
            }
            return result;
        }

        private int? EncontraCodigoFornecedor(int loja, string linhaForn, int depto, int balanca)
        {
            int? result = null;
            try
            {
                bool temChave = false;
                string input = linhaForn;

                int codFornecedor = 0;
                for (int i = 0; i < input.Length && !temChave; i++)
                {
                    string valor;
                    if (ObtemValorComBaseEmChave(i, ref input, CONSTANTES.CHAVE_PESQUISA_FORNECEDOR, out valor))
                    {
                        temChave = true;
                        codFornecedor = Convert.ToInt32(valor);
                    }
                }

                if (temChave)
                {
                    if (!fornecedoresBanco.ContainsKey(codFornecedor))
                    {
                        using (FornecedorNegocio fornNeg = new FornecedorNegocio(loja))
                        {
                            if (fornNeg.Localiza(codFornecedor, null))
                                fornecedoresBanco.Add(codFornecedor, true);
                            else
                                fornecedoresBanco.Add(codFornecedor, false);
                        }
                    }
                    if (fornecedoresBanco[codFornecedor])
                        result = codFornecedor;
                    else
                    {
                        string mensagem = string.Format(CONSTANTES.MSG_NAO_ENCONTROU_FORNECEDOR, codFornecedor);
                        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, balanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagem), TipoInformacaoCargaRemotaTCP.AVISO, depto);
                    }
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    balanca.ToString(), 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO, depto);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Parses the IN text into a nutrition record. A matcher that finds its key at index i cuts
        /// the text after that key's value, so the scan restarts at 0 on the shorter text. Text
        /// before a key and unrecognized words are dropped. For example, "PORCAO DE 100G PROTEINAS
        /// 2,5" sets 100 grams, then restarts on "PROTEINAS 2,5" and sets Proteina to 2.5.
        /// </summary>
        private static InformacaoNutricionalTO ObtemDadosIN(string codigoTextoExpandido, string linhaIN)
        {
            InformacaoNutricionalTO dadosIN = new InformacaoNutricionalTO();
            dadosIN.Codigo = codigoTextoExpandido;
            string linhaParaAvaliar = linhaIN;

            for (int i = 0; i < linhaParaAvaliar.Length;)
            {
                // The matchers are tried in this order at each index, and the first one that
                // recognizes a key wins.
                if (EncontraPorcao(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraMedidaCaseira(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraProteina(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraValorCalorico(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraGordurasSaturadas(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraSodio(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraGorduraTrans(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraGordurasTotais(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraCarboidratos(i, ref linhaParaAvaliar, ref dadosIN) ||
                    EncontraFibraAlimentar(i, ref linhaParaAvaliar, ref dadosIN) 
                    )
                {
                    i=0;
                }
                else
                {
                    ++i;
                }

            }

            return dadosIN;
        }

        /// <summary>
        /// Handles the MC, PI and PF keys. MC:0 counts as a match but leaves DescricaoMedidaCaseira
        /// unchanged.
        /// </summary>
        private static bool EncontraMedidaCaseira(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;
            string valor = string.Empty;

            if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, CONSTANTES.CHAVE_PESQUISA_MC, out valor))
            {
                result = true;
                // MC:n selects TIPOS_MEDIDAS[n - 1]. For example, MC:3 stores FPC.
                if (Convert.ToInt32(valor) > 0)
                    dadosIN.DescricaoMedidaCaseira = (int)CONSTANTES.TIPOS_MEDIDAS[Convert.ToInt32(valor) - 1];
            }
            else if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, CONSTANTES.CHAVE_PESQUISA_PI, out valor))
            {
                result = true;
                    dadosIN.MedidaCaseira = Convert.ToInt32(valor);
            }
            else if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, CONSTANTES.CHAVE_PESQUISA_PF, out valor))
            {
                result = true;
                dadosIN.FracaoMedidaCaseira = Convert.ToInt32(valor);
            }

            return result;
        }

        public static string DecimalSeparator()
        {
            return CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        }

        /// <summary>
        /// If chave starts at index i, drops everything up to the end of the key and reads the run
        /// of digits after it, plus ',' and '.' when permiteDecimais is set. The rest is left
        /// trimmed in linhaParaAvaliar, and no digits gives "0". For example, "VALOR CALORICO 250
        /// KCAL" returns "250" and leaves "KCAL".
        /// </summary>
        private static bool ObtemValorComBaseEmChave(int i, ref string linhaParaAvaliar, string chave, out string valor, bool permiteDecimais = false)
        {
            valor = string.Empty;
            bool result = false;

            if (EncontraChavePesquisa(linhaParaAvaliar, i, chave))
            {
                result = true;
                linhaParaAvaliar = linhaParaAvaliar.Substring(i + chave.Length).Trim();

                int j = 0;
                while (j < linhaParaAvaliar.Length && ValidaCaractereNumerico(linhaParaAvaliar[j], permiteDecimais))
                {
                    valor += linhaParaAvaliar[j].ToString();
                    ++j;
                }

                linhaParaAvaliar = linhaParaAvaliar.Substring(j).Trim();

                if (permiteDecimais)
                {
                    // Both separators map to the culture's separator, so "2.5" and "2,5" parse the
                    // same.
                    valor = valor.Replace(",", DecimalSeparator()).Replace(".", DecimalSeparator());
                }

                if (string.IsNullOrEmpty(valor)) valor = "0";
            }

            return result;
        }

        /// <summary>
        /// A character is numeric when int.TryParse accepts it as a single digit.
        /// </summary>
        private static bool ValidaCaractereNumerico(char caractere, bool permiteDecimais)
        {
            int numeroValido = 0;
            bool isOk = int.TryParse(caractere.ToString(), out numeroValido);

            if (!isOk && permiteDecimais)
                isOk = caractere == '.' || caractere == ',';

            return isOk;
        }

        /// <summary>
        /// Returns the truncated value only when the fraction is exactly .5, so 12.5 becomes 12.
        /// Other values pass through unchanged, so the Math.Round that follows never sees a
        /// midpoint.
        /// </summary>
        private static double ArredondaPontoMedio(double valor)
        {
            if (valor - 0.5 == Math.Truncate(valor))
            {
                return Math.Truncate(valor);
            }
            else
            {
                return valor;
            }
        }

        /// <summary>
        /// Applies per-nutrient rules after removing spaces. Values at or below a floor become 0,
        /// values under 10 keep one decimal, mid-range values round to an integer with halves going
        /// down, and larger ones are truncated. For carbohydrate: 0.4 gives 0, 3.46 gives 3.5, 12.5
        /// gives 12, 12.7 gives 13 and 1234.8 gives 1234.
        /// </summary>
        private static double FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum tipoValor, string valorCampo)
        {
            double valor = 0;
            valorCampo = valorCampo.Replace(" ", string.Empty);

            // An empty string or a lone separator gives 0 instead of a parse error.
            if (!string.IsNullOrEmpty(valorCampo) && !valorCampo.Equals(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
                valor = Convert.ToDouble(valorCampo);

            switch (tipoValor)
            {
                // Energy values of 4 or less become 0; larger values are returned unchanged.
                case TipoValorEnergeticoNutrientesEnum.VALOR_ENERGETICO_KCAL_KJ:  //Valor energetico Cal, Kcal, Kj
                    if (valor <= 4)
                    {
                        valor = 0;
                    }
                    break;

                case TipoValorEnergeticoNutrientesEnum.CARBOIDRATO:  // Carboidrato
                    if (valor <= 0.5)
                    {
                        valor = 0;
                    }
                    else if (valor < 10)
                    {
                        valor = Math.Round(valor, 1);
                    }
                    else if (valor < 999)
                    {
                        valor = Math.Round(ArredondaPontoMedio(valor), 0);
                    }
                    else
                    {
                        valor = Math.Truncate(valor);
                    }
                    break;

                case TipoValorEnergeticoNutrientesEnum.PROTEINA:  // Proteina
                case TipoValorEnergeticoNutrientesEnum.GORDURAS_TOTAIS:  // Gorduras totais
                case TipoValorEnergeticoNutrientesEnum.FIBRA_ALIMENTAR:  // Fibra alimentar
                    if (valor <= 0.5)
                    {
                        valor = 0;
                    }
                    else if (valor < 10)
                    {
                        valor = Math.Round(valor, 1);
                    }
                    else if (valor <= 99)
                    {
                        valor = Math.Round(ArredondaPontoMedio(valor), 0);
                    }
                    else
                    {
                        valor = Math.Truncate(valor);
                    }
                    break;

                case TipoValorEnergeticoNutrientesEnum.GORDURA_SATURADA:  // Gordura saturada
                case TipoValorEnergeticoNutrientesEnum.GORDURA_TRANS:  // Gordura trans
                    // Values up to 0.2 count as zero for both fat kinds.
                    if (valor <= 0.2f)
                    {
                        valor = 0.0;
                    }
                    else if (valor < 10)
                    {
                        valor = Math.Round(valor, 1);
                    }
                    else if (valor <= 99)
                    {
                        valor = Math.Round(ArredondaPontoMedio(valor), 0);
                    }
                    else
                    {
                        valor = Math.Truncate(valor);
                    }
                    break;

                // Sodium has a higher floor and range: 5 gives 0, 7.26 gives 7.3, 150.5 gives 150,
                // and values above 9999 are truncated.
                case TipoValorEnergeticoNutrientesEnum.SODIO:  // Sodio
                    if (valor <= 5)
                    {
                        valor = 0;
                    }
                    else if (valor < 10)
                    {
                        valor = Math.Round(valor, 1);
                    }
                    else if (valor <= 9999)
                    {
                        valor = Math.Round(ArredondaPontoMedio(valor), 0);
                    }
                    else
                    {
                        valor = Math.Truncate(valor);
                    }
                    break;

                default:
                    break;
            }

            return valor;
        }

        /// <summary>
        /// Each nutrient matcher tries its key variants in array order with decimals allowed and
        /// stops after the first match. The value passes through FormataValorEnergeticoNutrientes
        /// and is stored as a decimal.
        /// </summary>
        private static bool EncontraFibraAlimentar(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_FIBRA_ALIMENTAR)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.FibraAlimentar = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.FIBRA_ALIMENTAR, valor));
                    }
                }
            }

            return result;
        }

        private static bool EncontraGordurasTotais(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_GORDURAS_TOTAIS)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.GorduraTotal = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.GORDURAS_TOTAIS, valor));
                    }
                }
            }

            return result;
        }

        private static bool EncontraGorduraTrans(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_GORDURA_TRANS)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.GorduraTrans = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.GORDURA_TRANS, valor));
                    }
                }
            }

            return result;
        }

        private static bool EncontraSodio(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_SODIO)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.Sodio = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.SODIO, valor));
                    }
                }
            }

            return result;
        }

        private static bool EncontraGordurasSaturadas(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_GORDURAS_SATURADAS)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.GorduraSaturada = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.GORDURA_SATURADA, valor));
                    }
                }
            }

            return result;
        }

        private static bool EncontraCarboidratos(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_CARBOIDRATOS)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.Carboidrato = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.CARBOIDRATO, valor));
                    }
                }
            }

            return result;
        }

        private static bool EncontraProteina(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_PROTEINAS)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor, true))
                    {
                        result = true;
                        dadosIN.Proteina = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.PROTEINA, valor));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Energy is read without decimals and stored as is. "VALOR ENERGETICO 250,5" yields 250
        /// and leaves ",5" in the text.
        /// </summary>
        private static bool EncontraValorCalorico(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_VALOR_CALORICO)
            {
                if (!result)
                {
                    string valor = string.Empty;
                    if (ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor))
                    {
                        result = true;
                        dadosIN.ValorEnergetico = Convert.ToInt32(valor);
                    }
                }
            }

            return result;
        }               

        /// <summary>
        /// Reads the portion amount, then the unit right after it. A leading 'G' means grams; "ML"
        /// and "UN" are consumed as those units; anything else leaves the unit unset and the text
        /// unchanged. For example, "PORCAO DE 30 G" gives 30 grams.
        /// </summary>
        private static bool EncontraPorcao(int i, ref string linhaParaAvaliar, ref InformacaoNutricionalTO dadosIN)
        {
            bool result = false;

            foreach (string chavePesquisa in CONSTANTES.CHAVES_PORCAO)
            {
                if (!result)
                {
                    string valor = string.Empty;

                    // result is overwritten on each try until a key matches, and the !result guard
                    // then skips the remaining keys.
                    result = ObtemValorComBaseEmChave(i, ref linhaParaAvaliar, chavePesquisa, out valor);
                    
                    if(result)
                    {
                        dadosIN.QtdPorcao = Convert.ToInt32(valor);

                        if (linhaParaAvaliar[0] == 'G') // Unidade Gramas / Mililitros
                        {
                            dadosIN.UnidadePorcao = (int)UnidadePorcaoEnum.gramas;
                            linhaParaAvaliar = linhaParaAvaliar.Substring(1).Trim();
                        }
                        else
                        {
                            switch(linhaParaAvaliar.Substring(0, 2))
                            {
                                case "ML":
                                    dadosIN.UnidadePorcao = (int)UnidadePorcaoEnum.militros;
                                    linhaParaAvaliar = linhaParaAvaliar.Substring(2).Trim();
                                    break;
                                case "UN":
                                    dadosIN.UnidadePorcao = (int)UnidadePorcaoEnum.unidade;
                                    linhaParaAvaliar = linhaParaAvaliar.Substring(2).Trim();
                                    break;
                            }
                        }                        
                    }                                        
                }
            }

            return result;
        }

        /// <summary>
        /// Parses the linhaIN field into a nutrition record, loads or creates the record with that
        /// code, copies the values and runs ValidaIntervalos. It returns what Salva returns; any
        /// exception is logged and gives false.
        /// </summary>
        private bool AdicionaInformacaoNutricional(int loja, string codigoTextoExpandido, string p, ConfiguracaoAplicacaoTO configuracao)
        {
            bool result = false;
            try
            {
                InformacaoNutricionalTO dadosIN = ObtemDadosIN(codigoTextoExpandido, linhaIN);

                using (InformacaoNutricionalNegocio infoN = new InformacaoNutricionalNegocio(loja))
                {
                    if (!infoN.Localiza(Convert.ToInt32(codigoTextoExpandido), null))
                        infoN.Novo();                    
                    
                    infoN.AtualizaDados(dadosIN);
                    infoN.ValidaIntervalos(true);
                    result = infoN.Salva();
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Formats the IE text into lines of at most 56 characters. It wraps the text, inserts the
        /// family lines, aligns each line (centered or left per configuration), pads lines to full
        /// width and stores the line count. Returns the code, or empty when the text is blank or an
        /// exception occurs.
        /// </summary>
        private string AdicionaInformacaoExtra(int loja, string codigoTextoExpandido, string linhaIE, ConfiguracaoAplicacaoTO configuracao, FamiliaRegistroTO familia, int departamento)
        {
            string result = codigoTextoExpandido;

            try
            {                
                using (InformacaoExtraNegocio infoE = new InformacaoExtraNegocio(loja))
                {
                    if (!infoE.Localiza(Convert.ToInt32(codigoTextoExpandido), null))
                        infoE.Novo();

                    infoE.Codigo = codigoTextoExpandido;
                    infoE.Observacao = string.Empty;

                    // This count only drives the wrap; the lines are counted again after padding
                    // for storage.
                    int numeroLinhas = Formatacao.CalculaNumeroLinhas(CONSTANTES.MAX_CARACTERES_POR_LINHA, linhaIE);
                    infoE.InformacaoExtra = Formatacao.InsereQuebraDeLinha(linhaIE, CONSTANTES.MAX_CARACTERES_POR_LINHA, numeroLinhas, Environment.NewLine);
                    infoE.InformacaoExtra = InsereFamiliaRegistroNaIE(loja, familia, departamento, infoE.InformacaoExtra);
                    if (configuracao.ListaCentralizacao[TipoDadoEnum.INFORMACAO_IMPORTANTE_ALIMENTO])
                        infoE.InformacaoExtra = Formatacao.AlinharTexto(infoE.InformacaoExtra, CONSTANTES.MAX_CARACTERES_POR_LINHA, TipoAlinhamentoEnum.CENTRO, Environment.NewLine);
                    else
                        infoE.InformacaoExtra = Formatacao.AlinharTexto(infoE.InformacaoExtra, CONSTANTES.MAX_CARACTERES_POR_LINHA, TipoAlinhamentoEnum.ESQUERDA, Environment.NewLine);
                    infoE.InformacaoExtra = Formatacao.PreencheEspacoBrancoDireitaLinha(infoE.InformacaoExtra, CONSTANTES.MAX_CARACTERES_POR_LINHA, Environment.NewLine);
                    infoE.NumeroLinhas = Formatacao.CalculaNumeroLinhas(CONSTANTES.MAX_CARACTERES_POR_LINHA, infoE.InformacaoExtra);

                    // Blank text is not saved, and the empty code makes ProcessaItem leave
                    // CodInfoExtra null.
                    if (infoE.InformacaoExtra.Trim() == string.Empty)
                        result = string.Empty;
                    else
                        infoE.Salva();
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Writes the family and registration lines at a fixed position in the IE text: index 2, or
        /// 12 for the Deli department. The array grows to at least that index plus three, and
        /// string.Join turns the added null slots into empty lines. Without a family or inspection
        /// configuration the text is unchanged.
        /// </summary>
        private string InsereFamiliaRegistroNaIE(int loja, FamiliaRegistroTO familia, int departamento, string informacaoExtra)
        {
            string result = informacaoExtra;

            if (familia != null && orgaoInspecaoEstadualTO != null)
            {
                int linhaInsereFamiliaRegistro = 2;

                if (departamento == orgaoInspecaoEstadualTO.CodDepartamentoDeli)
                    linhaInsereFamiliaRegistro = 12;

                // Splits on Environment.NewLine, the separator that the wrapping step inserted.
                string[] linhas = informacaoExtra.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                if (linhas.Length < linhaInsereFamiliaRegistro + 3)
                    Array.Resize(ref linhas, linhaInsereFamiliaRegistro + 3);

                // DescricaoDados holds pieces separated by "$#$". The second piece, when present,
                // is followed by the family's registration number.
                string[] linhasDescricaoFamiliaRegistro = orgaoInspecaoEstadualTO.DescricaoDados.Split(new string[] { "$#$" }, StringSplitOptions.None);

                // Values of ComposicaoFamProd not listed here leave the text as it was, apart from
                // the empty lines added by the resize.
                switch (orgaoInspecaoEstadualTO.ComposicaoFamProd)
                {
                    case EnumComposicaoFamProd.FAMILIA_25_LINHA2_34:
                        linhas[linhaInsereFamiliaRegistro] = familia.FamiliaProduto;
                        linhas[linhaInsereFamiliaRegistro + 1] = linhasDescricaoFamiliaRegistro[0];

                        if(linhasDescricaoFamiliaRegistro.Length > 1)
                            linhas[linhaInsereFamiliaRegistro + 2] = linhasDescricaoFamiliaRegistro[1].Trim() + " " + familia.NumeroRegistro;

                        break;

                    case EnumComposicaoFamProd.FAMILIA_14_LINHA2_25:
                        linhas[linhaInsereFamiliaRegistro] = familia.FamiliaProduto;
                        linhas[linhaInsereFamiliaRegistro + 1] = Metodos.NullAsString(familia.Linha2);
                        if (linhasDescricaoFamiliaRegistro.Length > 1)
                            linhas[linhaInsereFamiliaRegistro + 2] = linhasDescricaoFamiliaRegistro[1].Trim() + " " + familia.NumeroRegistro;
                        break;

                    // Joins family name, Linha2, the description pieces and the registration
                    // number into one string, then rewraps it over the three reserved lines.
                    case EnumComposicaoFamProd.FAMILIA_LINHA2_25_25_COM_NUMERO_REGISTRO:                        
                        string linha = familia.FamiliaProduto.Trim() + " ";
                        if (Metodos.NullAsString(familia.Linha2).Trim().Length != 0)
                            linha += familia.Linha2.Trim() + " ";

                        linha += linhasDescricaoFamiliaRegistro[0].Trim();

                        if (linhasDescricaoFamiliaRegistro.Length > 1)
                            linha += " " + linhasDescricaoFamiliaRegistro[1].Trim() + " " + familia.NumeroRegistro;

                        // Rewrapped to 56 characters; only the first three resulting lines are
                        // written.
                        string[] linhasCriadas = Formatacao.CriaLinhas(linha, 56);

                        linhas[linhaInsereFamiliaRegistro] = linhasCriadas[0];
                        if (linhasCriadas.Length >= 2)
                            linhas[linhaInsereFamiliaRegistro + 1] = linhasCriadas[1];
                        if (linhasCriadas.Length >= 3)
                            linhas[linhaInsereFamiliaRegistro + 2] = linhasCriadas[2];
                        break;
                }
                result = string.Join(Environment.NewLine, linhas);
            }
            return result;
        }

        /// <summary>
        /// Deletes each code in ListaExclusaoLocal. Codes not found still count. A code that
        /// throws, such as a non-numeric key, is logged and skipped without stopping the rest.
        /// </summary>
        private int ApagaItens(SolicitacaoTCPIPTOL solicitacao)
        {
            int result = 0;
            using (ItemNegocio negocio = new ItemNegocio(solicitacao.Loja))
            {
                foreach (string codigoItem in solicitacao.ListaExclusaoLocal.Keys)
                {
                    try
                    {
                        int iCodigoItem = Convert.ToInt32(codigoItem);

                        if (negocio.Localiza(iCodigoItem, null))
                            negocio.Exclui();

                        result++;
                    }
                    catch (Exception ex)
                    {
                        string mensagem = string.Format(
                            "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                            GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            ex.Message, ex.StackTrace);
                        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                            solicitacao.Loja,
                            string.Empty, 0,
                            Metodos.ConvertStringToByteList(mensagem),
                            TipoInformacaoCargaRemotaTCP.ERRO);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the scale's department and caches it per scale for the batch. It returns -1 when
        /// the scale is not found, and that -1 is cached too.
        /// </summary>
        public int ObtemDepartamentoBalanca(int loja, int balanca)
        {
            int depto = -1;
            if (departamentoBalanca.ContainsKey(balanca))
                depto = departamentoBalanca[balanca];
            else
            {
                using (BalancaNegocio balNegocio = new BalancaNegocio(loja))
                {
                    if (balNegocio.Localiza(balanca, null))
                        depto = balNegocio.CodDepartamento;

                    departamentoBalanca.Add(balanca, depto);
                }
            }
            return depto;
        }

        /// <summary>
        /// Writes import progress for the store: every 10 items, once after the loop, and as
        /// FINALIZADO at batch end or when the worker is idle.
        /// </summary>
        private void AtualizaStatusProcesso(int loja, EnumSituacaoImportacaoWM situacao, int totalReg, int regAtual, int? balanca, int? depto)
        {
            using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(loja))
            {
                negocio.AtualizaDadosWM(situacao, totalReg, regAtual, balanca, depto);
            }
        }

        /// <summary>
        /// Processes one request. For each item message it decodes the PLU, resets per-item parsing
        /// state, parses the linked text if there is any and saves the item, then applies the
        /// deletions. The count includes every item attempted, whether ProcessaItem succeeded or
        /// not. The finally block clears the caches and reports FINALIZADO even if an exception
        /// escapes.
        /// </summary>
        private int TrataDadosRecebidos(SolicitacaoTCPIPTOL solicitacao)
        {
            int result = 0;
            int? depto = null;
            int? balanca = null;
            try
            {                
                // Both are loaded before the loop because the image codes, family insertion and
                // tare reuse read them.
                ObtemOrgaoInspecaoEstadual(solicitacao.Loja);
                CarregaTarasExistentes(solicitacao.Loja);
                int lidos = 0;
                foreach (string chaveBalancaCodigo in solicitacao.ListaItemLocal.Keys)
                {
                    // Obtem a informação de item de acordo com a loja, balança e código
                    string mensagem = solicitacao.ListaItemLocal[chaveBalancaCodigo].Mensagem;
                    PLURecord plu = new PLURecord();

                    // Copia os dados para a estrutura PLURecord
                    byte[] dados = new byte[Marshal.SizeOf(plu)];
                    // The message is overlaid on the 189-byte PLURecord. Longer messages are cut;
                    // shorter ones leave the tail bytes zero.
                    if (mensagem.Length > Marshal.SizeOf(plu))
                        Buffer.BlockCopy(Metodos.ConvertStringToByteList(mensagem), 0, dados, 0, Marshal.SizeOf(plu));
                    else
                        Buffer.BlockCopy(Metodos.ConvertStringToByteList(mensagem), 0, dados, 0, mensagem.Length);

                    // converte o array para a estrutura
                    object objeto = plu;
                    Metodos.ByteArrayToStructure(dados, ref objeto);
                    plu = (PLURecord)objeto;

                    // The text-parsing fields belong to one item and must be reset here, or one
                    // item's sections and flags would carry into the next.
                    dadosErroTextoExpandido = string.Empty;
                    dadosTextoExpandido = string.Empty;
                    dadosHeaderTextoExpandido = string.Empty;

                    temImagemItemDeli = false;
                    temImagemReItemDeli = false;
                    temImagemFamiliaDeli = false;
                    temImagemReFamiliaDeli = false;

                    linhaIE = string.Empty;
                    linhaIN = string.Empty;
                    linhaForn = string.Empty;
                    linhaDescri = string.Empty;

                    // Only the first link field is used as the key for the item's expanded text.
                    string numeroLink1 = Metodos.ConvertByteListToString(plu.link_rec_1);

                    if (solicitacao.ListaTextoExpandidoLocal.ContainsKey(numeroLink1))
                    {
                        // The mode is reset to IE and the machine to its header state, then every
                        // character is pushed through it. The section fields fill as each packet
                        // ends.
                        opcaoTextoExpandido = OpcoesTextoExpandido.opteIE;
                        string mensagemTextoExpandido = solicitacao.ListaTextoExpandidoLocal[numeroLink1].Mensagem;
                        maquinaTextoExpandido = new MaquinaEstado(ObtemHeaderTextoExpandido);
                        for (int i = 0; i < mensagemTextoExpandido.Length; i++)
                        {
                            maquinaTextoExpandido((byte)mensagemTextoExpandido[i]);
                        }
                    }

                    balanca = solicitacao.ListaItemLocal[chaveBalancaCodigo].Balanca;
                    if (balanca.HasValue)
                        depto = ObtemDepartamentoBalanca(solicitacao.Loja, balanca.Value);
                    else
                        depto = null;

                    lidos++;
                    // Reports progress every 10 items. For example, 25 items give updates at 10
                    // and 20, plus the one after the loop.
                    if (lidos % 10 == 0)
                        AtualizaStatusProcesso(solicitacao.Loja, EnumSituacaoImportacaoWM.EM_EXECUCAO, solicitacao.ListaItemLocal.Count, lidos, balanca, depto);

                    ProcessaItem(solicitacao.Loja, solicitacao.ListaItemLocal[chaveBalancaCodigo].Balanca, plu, temImagemItemDeli, temImagemReItemDeli, linhaIE, linhaIN, linhaForn, linhaDescri, solicitacao.Configuracao, temImagemFamiliaDeli, temImagemReFamiliaDeli);
                    result++;
                }
                AtualizaStatusProcesso(solicitacao.Loja, EnumSituacaoImportacaoWM.EM_EXECUCAO, solicitacao.ListaItemLocal.Count, lidos, balanca, depto);
                // Deletions run after all saves of the request, and their count is added to the
                // result.
                result += ApagaItens(solicitacao);
            }
            finally
            {
                // The caches live for one batch only, so the next batch sees database changes made
                // in between.
                lstErrosArroba.Clear();
                departamentoBalanca.Clear();
                fornecedoresBanco.Clear();
                familiasBanco.Clear();
                tarasBanco.Clear();
                orgaoInspecaoEstadualTO = null;
                AtualizaStatusProcesso(solicitacao.Loja, EnumSituacaoImportacaoWM.FINALIZADO, 0, 0, null, null);
            }
            return result;
        }

        /// <summary>
        /// Runs one request on the worker thread with the remote-load log paused. The accumulated
        /// count decides between an immediate load request and a pending one for
        /// VerificaSeSolicitaCarga. The log is resumed and reinitialized even after an error.
        /// </summary>
        private void ExecutaSolicitacao(SolicitacaoTCPIPTOL solicitacao)
        {            
            LogCargaRemotaTCP.Objeto.Pausada = true;
            int loja = solicitacao.Loja;
            try
            {
                qtdDadosProcessados += TrataDadosRecebidos(solicitacao);

                ExecutaAssociacaoAutomatica(solicitacao.Loja, solicitacao.Configuracao);

                // For example, batches of 200 and 150 records reach 350, so the second batch
                // requests the load and resets the count. In that case the pending time and store
                // are left as they were.
                if (qtdDadosProcessados > CONSTANTES.QTD_DADOS_PROCESSADOS_CARGA_IMEDIATA)
                {
                    SolicitaCargaComunicacao(solicitacao.Loja, solicitacao.Configuracao);
                    qtdDadosProcessados = 0;
                }
                else
                {
                    ultimaPendenciaTransmissao = DateTime.Now;
                    ultimaLojaRecebida = solicitacao.Loja;
                    ultimaConfiguracaoRecebida = solicitacao.Configuracao;
                }
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
            }
            finally
            {
                LogCargaRemotaTCP.Objeto.Pausada = false;
                LogCargaRemotaTCP.Objeto.Reinicializa();
            }
        }

        #endregion

        #region PUBLIC METODOS
        /// <summary>
        /// Returns the store's controller and creates it on first use. If two threads race, TryAdd
        /// keeps a single instance and both callers get the stored one.
        /// </summary>
        public static TCPIPTOLController Objeto(int loja)
        {
            if (!tcpiptolControllers.ContainsKey(loja))
                tcpiptolControllers.TryAdd(loja, new TCPIPTOLController());
            return tcpiptolControllers[loja];
        }

        internal bool FilaVazia()
        {
            return filaSolicitacao.IsEmpty;
        }

        internal void AdicionaNaFila(SolicitacaoTCPIPTOL solicitacao)
        {
            filaSolicitacao.Enqueue(solicitacao);
        }

        /// <summary>
        /// Starts the background worker for the store, named with the store code padded to four
        /// digits. The store code is passed as the thread argument.
        /// </summary>
        internal void Inicializa(int loja)
        {
            try
            {
                this.UltimaRecepcaoConteudo = DateTime.Now;
                this.threadAtiva = true;

                this.threadControle = new Thread(new ParameterizedThreadStart(ControleThread));
                this.threadControle.Name = string.Format("threadTCPIPTOLController_Loja_{0:0000}", loja);
                this.threadControle.IsBackground = true;
                this.threadControle.Start(loja);
            }
            catch (Exception ex)
            {
                string mensagem = string.Format(
                    "Erro no método {0}.{1}: {2}; StackTrace: {3}",
                    GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(
                    loja,
                    string.Empty, 0,
                    Metodos.ConvertStringToByteList(mensagem),
                    TipoInformacaoCargaRemotaTCP.ERRO);
            }
        }

        /// <summary>
        /// Clears the loop flag, waits up to 200 ms for the worker to exit, then aborts it.
        /// </summary>
        internal void Encerra()
        {
            this.threadAtiva = false;
            if (this.threadControle != null)
            {
                if (!this.threadControle.Join(200))
                    this.threadControle.Abort();
            }
        }

        /// <summary>
        /// Handles one queued request per pass. When the queue is empty, it checks for a deferred
        /// load and polls every 5 ms for up to 5 seconds until a request arrives or the flag
        /// clears. It then reports FINALIZADO if the queue is still empty and no data arrived in
        /// the last 5 seconds.
        /// </summary>
        private void ControleThread(object loja)
        {
            while (this.threadAtiva)
            {
                SolicitacaoTCPIPTOL solicitacao = null;

                // Requests run in the order they were enqueued, one at a time.
                if (filaSolicitacao.TryDequeue(out solicitacao))
                    ExecutaSolicitacao(solicitacao);
                else
                {
                    VerificaSeSolicitaCarga();
                    DateTime inicio = DateTime.Now;
                    while (filaSolicitacao.Count == 0 && DateTime.Now.Subtract(inicio).TotalMilliseconds <= 5000 && this.threadAtiva)
                        Thread.Sleep(5);
                    // The cast works because Inicializa passes the store code as the thread
                    // argument.
                    if (filaSolicitacao.Count == 0 && DateTime.Now.Subtract(UltimaRecepcaoConteudo).TotalMilliseconds > 5000)
                        AtualizaStatusProcesso((int)loja, EnumSituacaoImportacaoWM.FINALIZADO, 0, 0, null, null);
                }
            }
        }

        /// <summary>
        /// Requests the deferred load when records are pending and more minutes than the policy's
        /// TempoEsperaItensIndividuais have passed since the last pending batch. It uses that
        /// batch's store and configuration. The policy is read from the management store on every
        /// idle pass.
        /// </summary>
        private void VerificaSeSolicitaCarga()
        {
            using (PoliticaSegurancaNegocio poltSeg = new PoliticaSegurancaNegocio(Comuns.Utils.InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                PoliticaSegurancaTO politica = poltSeg.CarregaPoliticaSegurancaAtual();
                if (qtdDadosProcessados > 0 && DateTime.Now.Subtract(ultimaPendenciaTransmissao).TotalMinutes > politica.TempoEsperaItensIndividuais)
                {
                    SolicitaCargaComunicacao(ultimaLojaRecebida, ultimaConfiguracaoRecebida);
                    qtdDadosProcessados = 0;
                }
            }
        }

        /// <summary>
        /// Called on each data arrival, so the worker does not report the import finished while
        /// data is still coming.
        /// </summary>
        internal void InformaChegadaDados()
        {
            UltimaRecepcaoConteudo = DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Fixed-layout header of the linked text: 15 bytes with Pack = 1, and each field is read
        /// as text digits.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct HeaderTextRecord
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Hrd;

            /// <summary>
            /// ProcessaItem parses these six characters as the code of the IN and IE records.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Linked_record_no;     // * lookup key the user's item number defined by pc program

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Linked_record_attr;   // * ethics in pettings program, tells it how soon to
                // remove message * won't send it at all if it has expired
            // * in balancce we expect up to 10 lines per plu,
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Total_record_length;  // indicates total length of this message, every line excess 53
                // will generate new packet
        }

        /// <summary>
        /// One step of the expanded-text parser: each call consumes one byte and may replace
        /// maquinaTextoExpandido.
        /// </summary>
        private delegate void MaquinaEstado(byte valByte);

        #region STRUCTS

        /// <summary>
        /// Item record overlaid on the message text. With Pack = 1 the arrays add up to 189 bytes,
        /// so field offsets follow declaration order and the fields must not be reordered.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct PLURecord
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Record_status;     // * 1 record valid
            //* 2 if record changed (being changed) dont download
            //* 4 if record being updated dont download
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] PLU_type;          // * 0 direct plu (zero entered)
            //* 1 indirect plu (prefix, suffix, multi, entry)
            //* 2 indirect part of multi plu (pcf)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dept_no;           // * pc program will resolve item based on dept, too
            /// <summary>
            /// Read with Convert.ToInt32, so leading zeros drop: "001234" gives item 1234.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] PLU_no;            // * stored but not printed used for pos
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] Item_no;           // * 10 digits is limit because of pc's 32 bit file reads
            // *     2 ** 32 is roughly 4,076,000,000
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Group_no;          // * used to link items to across
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Grade;             // * used in discount calculations
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Price_modifier;    //* used to modify greater than zero prices 
            /// <summary>
            /// Six text digits in cents that ProcessaItem divides by 100.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Current_price;     //* each plu may have up to 4 prices
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Special_price;     // * each plu has 4 special prices 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Effective_date;    // * used to determine which price to use in addition to price flags
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Effective_time;    //*
            /// <summary>
            /// Four text digits whose first digit becomes the kilogram part, so "1250" is 1.250 kg.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Tare1_Ounces_grams;//* tare to be used with the plu
            /// <summary>
            /// Parsed as an integer into the item's DiasValidade.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Shelf_life;        // * in days. used on labels 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Use_by_days;       // * days til by product is expected to be sold or used. 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] action_code_no;    // * various opeations are associated with action code
            // * my convention uses by global group
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] tare2;             // currently designated tare variation
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] special_code_no;   // *
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] control_flags;     // *
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] printf_field_flags;// 002 printf label fields "off" flags in 3 byte
            // (could probably decrease to two bytes) (twelve bits)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] bar_code_type;     // *0 random weight UPCE (alpha option)
            // *1 fixed weight pound/ounce
            // *2 fixed weight grams
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] random_wgt_type;   // forces type of random wgt 1-dec int 2 2dec int
            /// <summary>
            /// Only the first 25 of these 32 characters reach the item description.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] description01;     // * first description line)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] description02;     // * second description line
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] link_rec_header_1; // * always 'NM' cut from vectron
            /// <summary>
            /// Looked up as text in ListaTextoExpandidoLocal to find the item's expanded text.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] link_rec_1;        // * ingredient 1
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] link_rec_header_2; // 'NN'
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] link_rec_2;        // * ingredient 2
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] link_rec_header_3; // 'NO'
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] link_rec_3;        // * ingredient 3 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] link_rec_header_4; // 'NP'
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] link_rec_4;        // * ingredient 4
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] link_rec_header_5; // 'NQ'
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] link_rec_5;        // * ingredient 5
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] special_price_type;// 'S1' to 'S4'
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] spare;             // * various opeations are associated with spare
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] security_flags;    // * password protect pc program	
        }

        /// <summary>
        /// One STX..ETX packet of 497 bytes: a three-digit length, a three-digit sequence and up to
        /// 491 data characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TextRecord
        {
            /// <summary>
            /// Decimal text giving how many characters of data_string TrataDadosTextoExpandido
            /// keeps.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] packet_length;   // *  current record length

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] sequence_number; // * message number from 1 to 999 in decimal
            // * value from pc identifies pkt and controls assembly at vect 
            // * pc dont start with 0000 used for checksum at start
            // * not too sure about other uses at moment
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 491)]
            public byte[] data_string;     // * probably cant assume that balancees handle data string size
            // * greater than about a k 
        }
        #endregion
    }
}
