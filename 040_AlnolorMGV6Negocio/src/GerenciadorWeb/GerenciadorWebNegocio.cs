/*
 * Converts messages from store scales into transaction records and saves them. Each message is a
 * fixed-layout byte string. For each message, `MontaEstruturaTransacao` or
 * `MontaEstruturaInfoTransacaoRaw` marshals the bytes into a structure. A
 * `MontaTransacaoBalancaTO` overload then turns that structure into a `TransacaoBalancaTO`.
 * `Trata_PesagemRealizada` and `Trata_Transacao` check the operator and save that object through
 * `RegistraTransacao`. `Trata_TransacaoRaw` repacks the message and stores it as text, and
 * `Trata_Transacao_WS` returns the parsed objects without saving them. Other methods detect
 * load-number mismatches between a scale and the program, and find a scale's store by its IP
 * address. Instances share one static list of messages that failed to convert, so repeats of those
 * messages are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using static Alnolor.Componentes.Metodos;

namespace Alnolor.MGV6.Negocio.GerenciadorWeb
{
    /// <summary>
    /// One instance serves one store. Every business object it creates receives the same store
    /// number, and every log line it writes is prefixed with that number.
    /// </summary>
    public class GerenciadorWebNegocio
    {
        /// <summary>
        /// Raw messages whose conversion returned null, shared by every instance of the class.
        /// `Trata_PesagemRealizada` answers a listed message with Falha and does not parse it
        /// again. The list is trimmed to at most 301 entries, dropping the oldest first.
        /// </summary>
        private static List<string> listaMsgsComProblema = new List<string>();

        #region Acessores
        /// <summary>
        /// Set once in the constructor. Every `...Negocio` object created here receives it, and it
        /// is printed as "Loja" in log messages.
        /// </summary>
        private int NumeroUnidadeNegocio { get; set; }
        /// <summary>
        /// Read only when building log text, where null is printed through `NullAsString`. Set it
        /// before calling the handlers so error logs identify the scale.
        /// </summary>
        public string IpBalanca { get; set; }
        #endregion

        #region Construtores
        public GerenciadorWebNegocio(int numeroUnidadeNegocio)
        {
            this.NumeroUnidadeNegocio = numeroUnidadeNegocio;
        }
        #endregion
        #region Constantes
        internal struct CONSTANTES
        {
            public const string CHAVE_CRIPTO = "";
            public const int TAM_NCARGA = 4;
            public const int TAM_NBAL = 2;
            public const int TAM_OPCODE = 2;
            public const string NULO = "\0";
            /// <summary>
            /// Pads a scale number to two digits, so 7 becomes "07".
            /// </summary>
            public const string FORMATO_BALANCA = "{0:00}";
            /// <summary>
            /// Pads to three digits, so 30 becomes "030".
            /// </summary>
            public const string FORMATO_TEMPO = "{0:000}";
            public const int TEMPO_PING_BALANCAS = 30000;
            /// <summary>
            /// The same "00/00/00" literal is what both parsers treat as "no expiry date".
            /// </summary>
            public const string DATA_VALIDADE_ZERO = "00/00/00";
            public const byte BALANCA_ESTADO_LOGIN = 0x30;
            public const byte BALANCA_ESTADO_LOGOFF = 0x31;
        }
        #endregion

        #region "Tratamento de mensagens da Balança"
        /// <summary>
        /// Este método não é mais utilizado, a OpCode 100 foi substituída pela OpCode 107. Mas mantive para evitar retrabalho nos testes.
        /// </summary>
        public int Trata_Transacao(string dados, bool auditoria)
        {
            // Starts as NaoTrouxeDados and stays there when the operator check fails or the save
            // returns false. It becomes Sucesso only after a successful save, and Falha on any
            // exception.
            int status = (int)RetornosOperadores.NaoTrouxeDados;
            try
            {
                /// Estrutura completa da Transação
                EstruturasGW.InfoTransacao estrutura = new EstruturasGW.InfoTransacao();
                // `MontaEstruturaTransacao` logs and rethrows when it fails, so a malformed
                // message ends in the catch below with Falha.
                estrutura = MontaEstruturaTransacao<EstruturasGW.InfoTransacao>(dados);
                /// Converte os dados da transação para o objeto da camada de negócio
                TransacaoBalancaTO balTransacao = this.MontaTransacaoBalancaTO(estrutura, dados);
                /// Verifica se o operador é válido (existe na base local de operadores)
                bool operadorValido = auditoria ? OperadorValido(balTransacao.CodigoDoOperador, balTransacao.Balanca) : true;
                /// Grava a transação caso ela seja válida
                if (operadorValido)
                {
                    // Reached when `auditoria` is false, which skips the operator check, or when
                    // `OperadorValido` passed. `GW_AcumuladosViaRecepcaoTransacao` decides whether
                    // the save also accumulates data.
                    if (this.RegistraTransacao(balTransacao, MgvIni.GW_AcumuladosViaRecepcaoTransacao))
                    {
                        status = (int)RetornosOperadores.Sucesso;
                    }
                }
                /// Gera mensagem de log no caso de falha
                if (status != (int)RetornosOperadores.Sucesso)
                {
                    // The failure description is logged only when debug logging is on.
                    // `Enumerador.RecuperaDescricao` turns the numeric status back into its enum
                    // description.
                    if (MgvIni.GW_GeraLogDebug)
                    {
                        RetornosOperadores retOperador = (RetornosOperadores)Convert.ToInt32(status);
                        string descricao = Enumerador.RecuperaDescricao(retOperador);
                        LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + string.Format("Falha na auditoria. Resposta transação {0}: ", descricao), CategoriaLogAplicacao.Dados);
                    }
                }
            }
            catch(Exception erro)
            {
                // Any exception, from parsing, conversion or saving, is reported as Falha and
                // logged together with the scale IP.
                status = ((int)RetornosOperadores.Falha);
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + erro.Message + " - IP Balanca: " + IpBalanca.NullAsString(), CategoriaLogAplicacao.Erro);
            }
            return status;
        }

        /// <summary>
        /// Recebe a transação que está na estrutura InfoTransacoaRaw 
        /// de acordo com o protocolo comum do Gerenciador WEB [2015/01].
        /// Realiza a tipificação dos dados recebidos e grava no banco de dados.
        /// </summary>
        /// <param name="dados">InfoTransacoaRaw contendo os dados no padrão 2015-01</param>
        /// <returns>Código se sucesso ou falha</returns>
        public string Trata_PesagemRealizada(string dados)
        {
            // Returned as text. It stays the bare Falha code when the message is in the problem
            // list or its conversion gives null. Otherwise the Sequencial field is appended after
            // the code.
            string status = ((int)RetornosOperadores.Falha).ToString();
            try
            {
                // Exact string comparison against the raw message, so only a byte-for-byte repeat
                // of a failed message is skipped.
                if (!GerenciadorWebNegocio.listaMsgsComProblema.Contains(dados))
                {
                    /// Estrutura completa da Transação
                    EstruturasGW.InfoPesagemBalancaVersao201501 estrutura = new EstruturasGW.InfoPesagemBalancaVersao201501();
                    // Parsed with the 201501 layout. That layout wraps the basic transaction
                    // inside `InfoPesagemBalancaComLote.InfoPesagemBalanca`.
                    estrutura = MontaEstruturaTransacao<EstruturasGW.InfoPesagemBalancaVersao201501>(dados);
                    /// Converte os dados da transação para o objeto da camada de negócio
                    TransacaoBalancaTO balTransacao = this.MontaTransacaoBalancaTO(estrutura, dados);
                    // Null means the conversion overload already logged the error. The message is
                    // remembered so identical retransmissions are answered without reparsing.
                    if (balTransacao == null)
                    {
                        // The removal happens before the add. A list of 301 entries drops its
                        // first one and then grows back to 301, which caps the list at 301
                        // entries.
                        if (GerenciadorWebNegocio.listaMsgsComProblema.Count > 300) GerenciadorWebNegocio.listaMsgsComProblema.RemoveAt(0);
                        GerenciadorWebNegocio.listaMsgsComProblema.Add(dados);
                    }
                    else
                    {
                        /// Verifica se o operador é válido (existe na base local de operadores)
                        bool operadorValido = balTransacao.ModoQuebra || OperadorValido(balTransacao.CodigoDoOperador, balTransacao.Balanca);
                        /// Grava a transação caso ela seja válida
                        if (operadorValido)
                        {
                            // Weighings in break mode (sale types 14 or 15) skip `OperadorValido`
                            // and go straight to the save.
                            if (this.RegistraTransacao(balTransacao, MgvIni.GW_AcumuladosViaRecepcaoTransacao))
                            {
                                status = ((int)RetornosOperadores.Sucesso).ToString();
                            }
                        }
                        /// Gera mensagem de log no caso de falha
                        if (status != ((int)RetornosOperadores.Sucesso).ToString())
                        {
                            // Here `status` is still the Falha text, which `Convert.ToInt32`
                            // parses back into the enum before the description lookup.
                            if (MgvIni.GW_GeraLogDebug)
                            {
                                RetornosOperadores retOperador = (RetornosOperadores)Convert.ToInt32(status);
                                string descricao = Enumerador.RecuperaDescricao(retOperador);
                                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + string.Format("Falha na auditoria. Resposta transação {0}: ", descricao), CategoriaLogAplicacao.Dados);
                            }
                        }
                        // Runs whether or not the save succeeded. The reply is the status code
                        // text followed directly by the Sequencial field bytes converted to text.
                        status += ConvertByteListToString(estrutura.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial);
                    }
                }
            }
            catch (Exception e)
            {
                // Resets the status to plain Falha, dropping any Sequencial suffix already
                // appended.
                status = ((int)RetornosOperadores.Falha).ToString();
                // Includes the full raw message in the log, unlike the null-conversion path, which
                // only records the message in the list.
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - Não salvou a transação. Erro: " + e.Message.NullAsString() + "  - Transação: " + dados + " - IP Balança: " + IpBalanca.NullAsString(), CategoriaLogAplicacao.Erro);
            }
            return status;
        }


        #region Auxiliar

        /// <summary>
        /// Hands the transaction to a `TransacaoBalancaNegocio` that is disposed right after the
        /// save. `inTransacao: false` is always passed here. The boolean result becomes the
        /// handlers' success test.
        /// </summary>
        private bool RegistraTransacao(TransacaoBalancaTO trasacaobalanca, bool acumulaDados)
        {
            bool retorno = false;
            using (TransacaoBalancaNegocio transacoesbal = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio))
            {
                transacoesbal.TransacaoBalanca = trasacaobalanca;
                retorno = transacoesbal.RegistraTransacao(inTransacao: false, acumulaDados: acumulaDados);
            }
            return retorno;
        }

        /// <summary>
        /// Builds a `TransacaoBalancaTO` from the basic transaction fields. A PesoQuantidade
        /// reading "AAA,AAA" in any letter case throws before the try, so that exception reaches
        /// the caller. Any error inside the try is logged with `dadosParaLog` and returns null
        /// instead.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(EstruturasGW.InfoTransacao dados, string dadosParaLog)
        {
            TransacaoBalancaTO retorno = new TransacaoBalancaTO();
            if (ConvertByteListToString(dados.PesoQuantidade).ToUpper() == "AAA,AAA")
            {
                throw new Exception("Erro na estrutura da transação");
            }
            try
            {
                // Date and time arrive as separate text fields and are parsed independently.
                DateTime tempoDia = Funcoes.ConvertParaDateTimeBR(ConvertByteListToString(dados.Data));
                DateTime tempoHora = Funcoes.ConvertParaDateTimeBR(ConvertByteListToString(dados.Hora));

                // The date comes from the first parse and the time of day from the second, to
                // whole seconds. For example, a date of 05/03/21 and a time of 14:07:09 give
                // 05/03/21 14:07:09 with no milliseconds.
                DateTime tempoGerado = new DateTime(tempoDia.Year, tempoDia.Month, tempoDia.Day, tempoHora.TimeOfDay.Hours, tempoHora.TimeOfDay.Minutes, tempoHora.TimeOfDay.Seconds);

                retorno.Data = tempoGerado;
                retorno.Peso = 0;
                retorno.Quantidade = 0;
                // `TipoItem` packs two values: the low nibble is the sale type and the high nibble
                // the audit mark. For example, 0x43 gives sale type 3 with the audited mark. 0x33
                // gives sale type 3 without it, so Situacao becomes OperadorInvalido.
                TipoVendaEnum tipoVenda = (TipoVendaEnum)(dados.TipoItem & 0x0F);
                bool auditado = (dados.TipoItem & 0xF0) == 0x40;
                if (auditado)
                {
                    retorno.Situacao = SituacaoTransacaoBalancaEnum.OperadorValido;
                }
                else
                {
                    retorno.Situacao = SituacaoTransacaoBalancaEnum.OperadorInvalido;
                }
                retorno.TipoDavenda = (int)tipoVenda;
                // Weight sale types fill Peso, and count or total types fill Quantidade. Any other
                // type leaves both at the zero set above.
                switch (tipoVenda)
                {
                    case TipoVendaEnum.PesoNormal:
                    case TipoVendaEnum.TaraDigital:
                    case TipoVendaEnum.TaraArmazenada:
                    case TipoVendaEnum.TaraVolumetrica:
                    case TipoVendaEnum.Prix5_QuebraPeso:
                        retorno.Peso = Funcoes.ConvertParaDecimalBR(ConvertByteListToString(dados.PesoQuantidade));
                        break;
                    case TipoVendaEnum.QuantidadeTotal:
                    case TipoVendaEnum.ValorTotal:
                    case TipoVendaEnum.Prix5_QuebraTotal:
                        // `Convert.ToInt32` throws on non-integer text. The catch then logs the
                        // error and the method returns null.
                        retorno.Quantidade = Convert.ToInt32(ConvertByteListToString(dados.PesoQuantidade));
                        break;
                }
                retorno.PrecoTotal = Funcoes.ConvertParaDecimalBR(ConvertByteListToString(dados.PrecoTotal));
                retorno.Preco = Funcoes.ConvertParaDecimalBR(ConvertByteListToString(dados.PrecoItem));
                // Trailing padding is trimmed from the description here.
                retorno.Descritivo = ConvertByteListToString(dados.Descritivo).Trim();
                retorno.Balanca = Convert.ToInt32(ConvertByteListToString(dados.Balanca));
                retorno.Operador = null;
                // The NUL padding is removed before trimming. `Operador` and `CodigoDoOperador`
                // are set only when a lookup on OPE_OPERADOR finds the code. An unknown or empty
                // code leaves `Operador` null and `CodigoDoOperador` unassigned.
                string codOperador = ConvertByteListToString(dados.Operador).Replace("\0", string.Empty).Trim();
                if (codOperador.Length > 0)
                {
                    using (OperadorNegocio opNeg = new OperadorNegocio(this.NumeroUnidadeNegocio))
                    {
                        if (opNeg.Localiza("OPE_OPERADOR", codOperador, null))
                        {
                            retorno.Operador = codOperador;
                            retorno.CodigoDoOperador = opNeg.Codigo;
                        }
                    }
                }
                retorno.Item = Convert.ToInt32(ConvertByteListToString(dados.Item));
                retorno.LojaID = this.NumeroUnidadeNegocio.ToString();
                // This structure carries no expiry date, lot or tare, so they get neutral values.
                // The 201501 overload overwrites them.
                retorno.DataValidade = null;
                retorno.Lote = string.Empty;
                retorno.PesoTara = 0;
                using (FuncionalidadesSistemaNegocio fs = new FuncionalidadesSistemaNegocio(this.NumeroUnidadeNegocio))
                {
                    // `EnviadaCKExperts` is the inverse of the AcceptControl feature flag, read
                    // once for each converted transaction.
                    retorno.EnviadaCKExperts = !fs.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.AcceptControl);
                }
                return retorno;
            }
            catch (Exception e)
            {
                // Returning null here is the signal `Trata_PesagemRealizada` uses to put the
                // message in the problem list.
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + e.Message + " - MontaTransacaoBalancaTO - IP Balanca: " + this.IpBalanca.NullAsString() + " " + dadosParaLog.NullAsString(), CategoriaLogAplicacao.Erro);
                return null;
            }
        }

        /// <summary>
        /// Extends the basic conversion with the 201501 fields: expiry date, scale sequence, lot,
        /// tare and break mode. A null from the basic conversion, or any error here, gives null. An
        /// "AAA,AAA" exception from the basic conversion lands in this method's catch, so it also
        /// gives null.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(EstruturasGW.InfoPesagemBalancaVersao201501 dados, string dadosParaLog)
        {
            try
            {
                TransacaoBalancaTO retorno = this.MontaTransacaoBalancaTO(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao, dadosParaLog);
                if (retorno != null)
                {
                    string dataValidade = ConvertByteListToString(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.DataValidade);
                    string horaValidade = ConvertByteListToString(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.HoraValidade);
                    retorno.DataValidade = null;
                    // An empty field or the all-zero "00/00/00" leaves `DataValidade` null.
                    // Otherwise the date and time are combined the same way as the transaction
                    // timestamp.
                    if ((dataValidade != string.Empty) && (dataValidade != "00/00/00"))
                    {
                        DateTime tempoDia = Funcoes.ConvertParaDateTimeBR(dataValidade);
                        DateTime tempoHora = Funcoes.ConvertParaDateTimeBR(horaValidade);
                        retorno.DataValidade = new DateTime(tempoDia.Year, tempoDia.Month, tempoDia.Day, tempoHora.TimeOfDay.Hours, tempoHora.TimeOfDay.Minutes, tempoHora.TimeOfDay.Seconds);
                    }
                    // Sequencial holds four binary bytes read as an Int32 in the machine's byte
                    // order. The value -1 (all bytes 0xFF) leaves `SequenciaBalanca` at its
                    // default.
                    int sequenciaBalanca = BitConverter.ToInt32(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial, 0);
                    if (sequenciaBalanca != -1)
                        retorno.SequenciaBalanca = sequenciaBalanca;
                    // The lot and tare fields are stripped of NUL padding and spaces. An empty lot
                    // becomes the empty string, and an empty tare becomes zero.
                    string lote = ConvertByteListToString(dados.InfoPesagemBalancaComLote.Lote).Replace("\0", string.Empty).Trim();
                    retorno.Lote = lote.Length == 0 ? string.Empty : lote;
                    string peso = ConvertByteListToString(dados.PesoTara).Replace("\0", string.Empty).Trim();
                    retorno.PesoTara = peso.Length == 0 ? 0 : Funcoes.ConvertParaDecimalBR(peso);
                    // `ModoQuebra` is true only for sale types 14 and 15. In
                    // `Trata_PesagemRealizada` it bypasses the operator check.
                    retorno.ModoQuebra = retorno.TipoDavenda == 14 || retorno.TipoDavenda == 15;
                    return retorno;
                }
                return null;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + e.Message + " - MontaTransacaoBalancaTO - IP Balança: " + this.IpBalanca.NullAsString() + " " + dadosParaLog.NullAsString(), CategoriaLogAplicacao.Erro);
                return null;
            }
        }

        #endregion
        #endregion

        #region "Tratamento de Dados"
        /// <summary>
        /// Converte os bytes da string recebida da Balança para a estrutura de determinado tipo
        /// </summary>
        /// <param name="dados">String contendo os bytes a serem convertidos</param>
        /// <returns>Estrutura gerenciadora de transações</returns>
        public static T MontaEstruturaTransacao<T>(string dados) where T : new()
        {
            // Removes the wrapping with `RetiraCriptografiaOperador` and converts the text to
            // bytes. It then copies those bytes into a zeroed buffer exactly `Marshal.SizeOf(T)`
            // long and marshals that buffer into `T`. With a 100-byte structure, an 80-byte
            // message leaves the last 20 bytes zero, and a 120-byte message has its last 20 bytes
            // ignored.
            try
            {
                T retorno = new T();
                string dadosSemStx = string.Empty;
                dadosSemStx = Comuns.Criptografia.CriptografiaMGV6.RetiraCriptografiaOperador(dados);
                byte[] arrayDados = new byte[Marshal.SizeOf(typeof(T))];
                Metodos.MemSet(arrayDados, 0);
                byte[] arrayTemp = Metodos.ConvertStringToByteList(dadosSemStx);
                int length = arrayTemp.Length;
                // Capping the length keeps `BlockCopy` within the structure-sized buffer, whatever
                // the message length.
                if (arrayTemp.Length > arrayDados.Length) length = arrayDados.Length;
                Buffer.BlockCopy(arrayTemp, 0, arrayDados, 0, length);
                object objeto = retorno;
                Metodos.ByteArrayToStructure(arrayDados, ref objeto);
                retorno = (T)objeto;
                return retorno;
            }
            catch (Exception e)
            {
                // Logs the raw message and rethrows, so every caller sees the failure as an
                // exception.
                LoggerApp.GeraLogGW(e.Message + " - " + dados, CategoriaLogAplicacao.Erro);
                throw e;
            }
        }
        #region Balança correspondente na loja
        /// <summary>
        /// Trata divergências entre os números de carga. Caso haja divergência, uma solicitação de carga é criada.
        /// </summary>
        /// <param name="dadosLojaBalanca">dados da Loja e Balança correspondentes</param>
        /// <param name="balancaNumeroCarga">O número de carga recebido através da mensagem 50 da Balança.</param>
        public void Trata_NumeroDeCarga(DadosLojaEBalanca dadosLojaBalanca, int balancaNumeroCarga, int possivelNumeroCargaPrix5)
        {
            // Compares the program's load number with the number the scale reported. A mismatch
            // normally leads to an automatic load request.
            bool precisaCarga = (dadosLojaBalanca.numeroCargaPrograma != balancaNumeroCarga);
            bool precisaCargaPrix5 = false;

            if (precisaCarga)
            {
                // mas se é um Prix 5, pode ser que atenda ao workaround
                if (dadosLojaBalanca.CodigoTipoBalanca == 8)
                {
                    // Scales of type code 8 get a second chance: if the alternative number matches
                    // the program's, no load is requested and only a log is written. For example,
                    // program 57, reported 12 and alternative 57 on type 8 gives precisaCarga
                    // false and precisaCargaPrix5 true.
                    precisaCarga = (dadosLojaBalanca.numeroCargaPrograma != possivelNumeroCargaPrix5);
                    precisaCargaPrix5 = !precisaCarga;
                }
            }

            if (precisaCarga)
            {
                // Nothing happens, not even logging, unless the automatic-load feature is enabled
                // for this store.
                if (this.CargaAutomaticaLigada())
                {
                    string msg = string.Format(
                        "Número de carga diferente. Na balança {0}: n.carga={1} - Na mesma balança da loja {2}: n.carga={3}"
                        , dadosLojaBalanca.codigoBalanca
                        , balancaNumeroCarga
                        , dadosLojaBalanca.loja.CodigoInt
                        , dadosLojaBalanca.numeroCargaPrograma
                        );
                    // The method name comes from reflection and the class from `GetType`, so
                    // `MontaLog` records where the mismatch was found.
                    msg = this.MontaLog(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), msg);
                    LoggerApp.GeraLog(msg, CategoriaLogAplicacao.BalancaStatus, InformacoesMGV.ModoCentral
                        , true
                        );

                    using (BalancaNegocio balancaBLL = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        BalancaTO balanca = balancaBLL.SelecionaPorCodigo(dadosLojaBalanca.codigoBalanca, false);
                        // A load is requested only for a scale that exists in this store and is
                        // marked `Ativa`. An unknown or inactive scale gets only the log line.
                        if ((balanca != null) && (balanca.Ativa))
                        {
                            using (ConfiguracaoComunicacaoNegocio confComunicaBLL = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
                            {
                                // A scale reporting load number 0 is flagged as needing an initial
                                // load.
                                var isCargaInicial = balancaNumeroCarga == 0;
                                confComunicaBLL.SalvaPedidoCargaAutomatica(dadosLojaBalanca.codigoBalanca, balancaNumeroCarga, isCargaInicial);
                            }
                        }
                    }
                }
            }
            else if (precisaCargaPrix5)
            {
                if (this.CargaAutomaticaLigada())
                {
                    string msg = string.Format(
                        "Número de carga diferente. Na balança {0}: n.carga={1} - Na mesma balança da loja {2}: n.carga={3}"
                        , dadosLojaBalanca.codigoBalanca
                        , balancaNumeroCarga
                        , dadosLojaBalanca.loja.CodigoInt
                        , dadosLojaBalanca.numeroCargaPrograma
                        );
                    msg = this.MontaLog(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), msg);
                    // Marks in the log that the alternative number matched, so no load request
                    // follows.
                    msg += " - Workaround especial para Prix 5 aplicado. Não foi necessário efetuar a carga automática.";
                    LoggerApp.GeraLog(msg, CategoriaLogAplicacao.BalancaStatus, InformacoesMGV.ModoCentral
                        , true
                        );
                }
            }
        }

        /// <summary>
        /// Reads the CargaAutomaticaBalanca feature flag through a short-lived business object each
        /// time it is called.
        /// </summary>
        private bool CargaAutomaticaLigada()
        {
            bool retorno = false;
            using (FuncionalidadesSistemaNegocio funcBLL = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
            {
                retorno = funcBLL.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.CargaAutomaticaBalanca);
            }
            return retorno;
        }

        /// <summary>
        /// Com base no endereço IP utilizado pela Balança, localiza a Loja+Balança correspondente.
        /// O método *busca* na Base Oficial.
        /// </summary>
        /// <param name="ip">Endereço IP da Balança.</param>
        /// <returns>Dados encontrados, ou null.</returns>
        public static DadosLojaEBalanca EncontraBalancaPorIP(string ip, bool carregaNumeroDeCarga = true)
        {
            // Walks every store returned by `RetornaListaSomenteLojas("")`. The first store whose
            // official base finds the IP wins, and later stores are not checked. It returns null
            // when no store has the IP, and also when any exception occurs, which is logged.
            try
            {
                List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas("");
                foreach (LojaTO lt in lojas)
                {
                    using (BalancaNegocio balancaBLL = new BalancaNegocio(lt.CodigoInt))
                    {
                        int balancaEncontrada = balancaBLL.SelecionaPorEnderecoIPBaseOficial(ip);
                        if (balancaEncontrada != -1)
                        {
                            DadosLojaEBalanca ret = new DadosLojaEBalanca();
                            ret.balancaIP = ip;
                            ret.codigoBalanca = balancaEncontrada;
                            ret.loja = lt;
                            // `vigencia` records when this lookup was made.
                            ret.vigencia = DateTime.Now;
                            if (carregaNumeroDeCarga)
                            {
                                // Only `Item1` of the returned pair is kept as the program's load
                                // number.
                                Tuple<int, int> numeroCargaPrograma = balancaBLL.SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(balancaEncontrada, false);
                                ret.numeroCargaPrograma = numeroCargaPrograma.Item1;
                            }
                            else
                            {
                                // Callers that skip the lookup get 0. `Trata_NumeroDeCarga` reads
                                // 0 as a mismatch unless the scale also reports 0.
                                ret.numeroCargaPrograma = 0;
                            }
                            return ret;
                        }
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLogGW(e.Message, CategoriaLogAplicacao.Erro);
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Builds the fixed "Gerenciador Web - Método - Classe - Msg" prefix used by the
        /// load-number logs.
        /// </summary>
        private string MontaLog(string metodo, string classe, string msg)
        {
            return string.Format("Gerenciador Web - Método: {0} - Classe: {1} - Msg: {2}",
                metodo,
                classe,
                msg
            );
        }
        #endregion

        #region Autenticação do Operador
        /// <summary>
        /// Returns true unless every gate applies. Those gates are: the store's operator-management
        /// level is one of the three listed; the scale's parameter set enables operator management;
        /// the code is not found under OPE_CODIGO; and the scale works with operators. Callers pass
        /// `CodigoDoOperador`, which is why the lookup uses OPE_CODIGO and not OPE_OPERADOR.
        /// </summary>
        private bool OperadorValido(string operador, int codigoBal, bool auditoria = false)
        {
            bool retorno = true;
            using (ConfiguracaoAplicacaoNegocio configApBLL = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                NivelGerencOperadoresEnum nivelGerencOps = configApBLL.ObtemNivelGerenciamentoOperadores();
                if ((nivelGerencOps == NivelGerencOperadoresEnum.UsaIdOperadorEmVendas) || (nivelGerencOps == NivelGerencOperadoresEnum.IdOperadorIgualAoLogin) ||
                    (nivelGerencOps == NivelGerencOperadoresEnum.LoginObrigatorio))
                {
                    using (BalancaNegocio balancaBLL = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        bool ativaGerenciamentoOperadores = false;
                        // The scale's record supplies `CodParametro`, which selects the parameter
                        // set read below.
                        BalancaTO balanca = balancaBLL.SelecionaPorCodigo(codigoBal, false);
                        using (ParametroBalancaNegocio paraBalancaBLL = new ParametroBalancaNegocio(NumeroUnidadeNegocio))
                        {
                            ParametroBalancaTO paraBalanca = paraBalancaBLL.SelecionaPorCodigo(balanca.CodParametro);
                            ativaGerenciamentoOperadores = paraBalanca.AtivaGerenciamentoOperadores;
                        }
                        if (ativaGerenciamentoOperadores)
                        {
                            using (OperadorNegocio opnegocio = new OperadorNegocio(NumeroUnidadeNegocio))
                            {
                                retorno = opnegocio.Localiza("OPE_CODIGO", operador, null);
                            }
                            if (!retorno)
                            {
                                // A code missing from the operator base still passes unless the
                                // scale is set to work with operators.
                                if (balancaBLL.VerificaSeBalancaTrabalhaComOperadores(codigoBal))
                                {
                                    retorno = false;
                                }
                            }
                        }
                    }
                }
            }

            return retorno;
        }
        #endregion

        #region OpCode 107

        /// <summary>
        /// Handles opcode 107. It parses the message with the 201501 layout and copies the fields
        /// into the `InfoTransacaoRaw` layout. It then serializes the result and stores it as text
        /// for later processing, without building a `TransacaoBalancaTO`. It returns Sucesso when
        /// the record is saved, Falha when `Salva` returns false, and InformacoesIncorretas on any
        /// exception.
        /// </summary>
        public int Trata_TransacaoRaw(string opCode, string dados)
        {
            int status = ((int)RetornosOperadores.NaoTrouxeDados);

            try
            {
                using (TransacoesBalRawNegocio transactionBll = new TransacoesBalRawNegocio(NumeroUnidadeNegocio))
                {
                    EstruturasGW.InfoTransacaoRaw estrutura = new EstruturasGW.InfoTransacaoRaw();
                    // Monta a estrutura de 201501 (como no Post de emergência)
                    var estrutura201501 = MontaEstruturaTransacao<EstruturasGW.InfoPesagemBalancaVersao201501>(dados);

                    // Marshaling an all-zero buffer gives a structure whose array fields exist at
                    // their declared sizes. Every `BlockCopy` below uses the destination field's
                    // `Length`, so those arrays must already exist.
                    int tamanhoEstrutura = Marshal.SizeOf(typeof(EstruturasGW.InfoTransacaoRaw));
                    // Preenchendo estrutura com zeros para inicializar todas as variáveis
                    byte[] bytes = new byte[tamanhoEstrutura]; // Utilizo Origem e Destino com o mesmo tamanho

                    object objeto = estrutura;
                    Metodos.ByteArrayToStructure(bytes, ref objeto);
                    estrutura = (EstruturasGW.InfoTransacaoRaw)objeto;

                    // The OpCode field comes from the parameter, not from the message body.
                    // `MontaTransacaoBalancaTO` later reads it to filter out non-transaction
                    // messages.
                    estrutura.OpCode = Metodos.ConvertStringToByteList(opCode);

                    // tornando InformacoesTransacao um ponteiro para os parâmetros da estrutura201501
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Operador, 0, estrutura.Operador, 0, estrutura.Operador.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Balanca, 0, estrutura.Balanca, 0, estrutura.Balanca.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Data, 0, estrutura.Data, 0, estrutura.Data.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Hora, 0, estrutura.Hora, 0, estrutura.Hora.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Item, 0, estrutura.Item, 0, estrutura.Item.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Descritivo, 0, estrutura.Descritivo, 0, estrutura.Descritivo.Length);
                    // Only the low nibble of the sale type survives, and the high nibble is forced
                    // to 0x3. For example, 0x43 becomes 0x33, the character '3', whose low nibble
                    // the raw parser reads back. The audit flag
                    // carried in the high nibble is not kept.
                    estrutura.TipoItem = Convert.ToByte(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.TipoItem & 15 | 48);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PesoQuantidade, 0, estrutura.PesoQuantidade, 0, estrutura.PesoQuantidade.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PrecoItem, 0, estrutura.PrecoItem, 0, estrutura.PrecoItem.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PrecoTotal, 0, estrutura.PrecoTotal, 0, estrutura.PrecoTotal.Length);
                    // Uses the same low-nibble-plus-0x30 packing as `TipoItem`. For example, 0x05
                    // becomes 0x35.
                    estrutura.Configuracao = Convert.ToByte(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.Configuracao & 15 | 48);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.DataValidade, 0, estrutura.DataValidade, 0, estrutura.DataValidade.Length);
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.HoraValidade, 0, estrutura.HoraValidade, 0, estrutura.HoraValidade.Length);
                    // The binary sequence number becomes decimal text in the raw layout. For
                    // example, 1234 is stored as the characters "1234". A value of -1 leaves the
                    // field zeroed. `Math.Min` cuts longer text to the field size, keeping its
                    // leading characters.
                    int sequencial = BitConverter.ToInt32(estrutura201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial, 0);
                    if (sequencial != -1)
                    {
                        byte[] sequencialTexto = Metodos.ConvertStringToByteList(sequencial.ToString());
                        Buffer.BlockCopy(sequencialTexto, 0, estrutura.Sequencial, 0, Math.Min(sequencialTexto.Length, estrutura.Sequencial.Length));
                    }
                    Buffer.BlockCopy(estrutura201501.InfoPesagemBalancaComLote.Lote, 0, estrutura.Lote, 0, estrutura.Lote.Length);
                    Buffer.BlockCopy(estrutura201501.PesoTara, 0, estrutura.PesoTara, 0, estrutura.PesoTara.Length);

                    // NULs in the serialized bytes turn into spaces, and the outer ones are
                    // trimmed. The stored text therefore has no zero padding at either end.
                    byte[] dadosTransacao = Metodos.StructureToByteArray(estrutura);
                    transactionBll.Entidade = new TransacaoBalancaRawTO();
                    transactionBll.Entidade.DadoOriginal = Metodos.ConvertByteListToString(dadosTransacao).Replace("\0", " ").Trim();
                    transactionBll.Entidade.Data = DateTime.Now;
                    // Each save inserts a new record (`NovoRegistro`) flagged as not yet sent
                    // globally.
                    transactionBll.Entidade.EnviadoGlobal = false;
                    transactionBll.NovoRegistro = true;
                    if (!transactionBll.Salva())
                    {
                        LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - Não salvou a transação. Erro: " + transactionBll.MensagemErroCadastro.NullAsString() + "  - Transação: " + dados, CategoriaLogAplicacao.Erro);
                        status = (int)(RetornosOperadores.Falha);
                    }
                    else
                        status = (int)(RetornosOperadores.Sucesso);
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - Método Trata_TransacaoRaw - Não salvou a transação. Erro: " + e.Message + "  - Transação: " + dados, CategoriaLogAplicacao.Erro);
                // Exceptions report InformacoesIncorretas, while a failed save reports Falha.
                status = (int)(RetornosOperadores.InformacoesIncorretas);
            }
            // Runs after both the success and error paths, so every outcome is logged in debug
            // mode.
            if (MgvIni.GW_GeraLogDebug)
            {
                RetornosOperadores retOperador = (RetornosOperadores)Convert.ToInt32(status);
                string descricao = Enumerador.RecuperaDescricao(retOperador);
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + string.Format("Resposta transação {0}: ", descricao), CategoriaLogAplicacao.LogDebug);
            }

            return status;
        }

        /// <summary>
        /// Trata transação vinda por WebService.  
        /// O tratamento deste mensagem foi copiado e adaptado do método "Trata_TransacaoRaw"
        /// </summary>
        public List<AbstractTO> Trata_Transacao_WS(IEnumerable<byte[]> transacoes)
        {
            // Marshals each byte array directly into `InfoTransacaoRaw` and converts it. It drops
            // items that convert to null, either a non-transaction opcode or a logged conversion
            // error. An "AAA,AAA" item throws out of the whole batch; it is logged here and
            // rethrown, and no partial list is returned.
            try
            {
                List<AbstractTO> retorno = new List<AbstractTO>();

                foreach (byte[] dados in transacoes)
                {
                    // Monta a estrutura de InfoTransacaoRaw
                    var estrutura = MontaEstruturaInfoTransacaoRaw(dados);
                    // `dadosParaLog` is null here, so conversion errors log nothing after the IP.
                    TransacaoBalancaTO balTransacao = this.MontaTransacaoBalancaTO(estrutura, null);
                    if (balTransacao != null)
                        retorno.Add(balTransacao);
                }
                return retorno;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, false, true);
                throw e;
            }
        }

        /// <summary>
        /// Copies the bytes into the structure as they are. Unlike `MontaEstruturaTransacao`, it
        /// removes no wrapping and does not pad or cut the input to the structure size.
        /// </summary>
        public static EstruturasGW.InfoTransacaoRaw MontaEstruturaInfoTransacaoRaw(byte[] dados)
        {
            EstruturasGW.InfoTransacaoRaw retorno = new EstruturasGW.InfoTransacaoRaw();
            object objeto = retorno;
            Metodos.ByteArrayToStructure(dados, ref objeto);
            retorno = (EstruturasGW.InfoTransacaoRaw)objeto;

            return retorno;
        }

        /// <summary>
        /// Converte os dados da transação para o objeto de negócio
        /// </summary>
        /// <param name="dados">Estrutura com as informações da transação</param>
        /// <param name="dadosParaLog">Dados RAW para ser exibidos em caso de erro na conversão</param>
        /// <returns>TO do tipo TransacaoBalancaTO</returns>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(EstruturasGW.InfoTransacaoRaw dados, string dadosParaLog)
        {
            // Converts the raw layout. Unlike the `InfoTransacao` overload, it first filters by
            // opcode and never sets `Situacao`. It also reads the sequence as decimal text and
            // takes the expiry date from the same structure. Its "AAA,AAA" check also sits outside
            // the try and throws to the caller.
            TransacaoBalancaTO retorno = new TransacaoBalancaTO();
            if (ConvertByteListToString(dados.PesoQuantidade).ToUpper() == "AAA,AAA")
            {
                throw new Exception("Erro na estrutura da transação");
            }
            try
            {
                // The opcode is stored as digit text. Non-numeric text throws and ends in the
                // catch, which returns null.
                OpcodeGerenciadorWebEnum opCode = (OpcodeGerenciadorWebEnum)Convert.ToInt32(ConvertByteListToString(dados.OpCode));
                if (!EhOpCodeTransacao(opCode))
                {
                    retorno = null;
                    // Se não for uma mensagem que represente transação, retorna null e não faz o parser
                    return retorno;
                }
                DateTime tempoDia = Funcoes.ConvertParaDateTimeBR(ConvertByteListToString(dados.Data));
                DateTime tempoHora = Funcoes.ConvertParaDateTimeBR(ConvertByteListToString(dados.Hora));

                DateTime tempoGerado = new DateTime(tempoDia.Year, tempoDia.Month, tempoDia.Day, tempoHora.TimeOfDay.Hours, tempoHora.TimeOfDay.Minutes, tempoHora.TimeOfDay.Seconds);

                retorno.Data = tempoGerado;
                retorno.Peso = 0;
                retorno.Quantidade = 0;
                // TipoItem here holds one character whose low nibble is the sale type, so 0x33
                // gives sale type 3 and 0x3E gives sale type 14.
                TipoVendaEnum tipoVenda = (TipoVendaEnum)(dados.TipoItem & 0x0F);
                // Only the listed sale types fill Peso or Quantidade. Every other type keeps both
                // at zero.
                switch (tipoVenda)
                {
                    case TipoVendaEnum.PesoNormal:
                    case TipoVendaEnum.TaraDigital:
                    case TipoVendaEnum.TaraArmazenada:
                    case TipoVendaEnum.TaraVolumetrica:
                        retorno.Peso = Funcoes.ConvertParaDecimalBR(ConvertByteListToString(dados.PesoQuantidade));
                        break;
                    case TipoVendaEnum.QuantidadeTotal:
                    case TipoVendaEnum.ValorTotal:
                    case TipoVendaEnum.Prix5_QuebraTotal:
                        retorno.Quantidade = Convert.ToInt32(ConvertByteListToString(dados.PesoQuantidade));
                        break;
                }
                retorno.PrecoTotal = Funcoes.ConvertParaDecimalBR(ConvertByteListToString(dados.PrecoTotal));
                retorno.Preco = Funcoes.ConvertParaDecimalBR(ConvertByteListToString(dados.PrecoItem));
                // Unlike the other overload, the description is not trimmed here.
                retorno.Descritivo = ConvertByteListToString(dados.Descritivo);
                retorno.Balanca = Convert.ToInt32(ConvertByteListToString(dados.Balanca));
                retorno.Operador = null;
                string codOperador = ConvertByteListToString(dados.Operador).Replace("\0", string.Empty).Trim();
                // Here `Operador` keeps the stripped code even when the lookup below finds
                // nothing. `CodigoDoOperador` is set only on a match.
                retorno.Operador = codOperador;
                if (codOperador.Length > 0)
                {
                    using (OperadorNegocio opNeg = new OperadorNegocio(this.NumeroUnidadeNegocio))
                    {
                        if (opNeg.Localiza("OPE_OPERADOR", codOperador, null))
                        {
                            retorno.Operador = codOperador;
                            retorno.CodigoDoOperador = opNeg.Codigo;
                        }
                    }
                }
                retorno.Item = Convert.ToInt32(ConvertByteListToString(dados.Item));
                retorno.LojaID = this.NumeroUnidadeNegocio.ToString();
                // Both expiry texts are trimmed. As in the other overloads, an empty date or
                // "00/00/00" leaves `DataValidade` null.
                string dataValidade = ConvertByteListToString(dados.DataValidade).Trim();
                string horaValidade = ConvertByteListToString(dados.HoraValidade).Trim();
                retorno.DataValidade = null;
                if ((dataValidade != string.Empty) && (dataValidade != "00/00/00"))
                {
                    DateTime tempoDia2 = Funcoes.ConvertParaDateTimeBR(dataValidade);
                    DateTime tempoHora2 = Funcoes.ConvertParaDateTimeBR(horaValidade);
                    retorno.DataValidade = new DateTime(tempoDia2.Year, tempoDia2.Month, tempoDia2.Day, tempoHora2.TimeOfDay.Hours, tempoHora2.TimeOfDay.Minutes, tempoHora2.TimeOfDay.Seconds);
                }

                // The sequence arrives as decimal text. "1234" gives 1234. Text that does not
                // parse, such as "12a", becomes -1, leaving `SequenciaBalanca` unset without
                // failing the conversion.
                string sequencia = ConvertByteListToString(dados.Sequencial).Trim();
                if (!string.IsNullOrEmpty(sequencia))
                {
                    int seqBal = -1;
                    try
                    {
                        seqBal = Convert.ToInt32(sequencia);
                    }
                    catch
                    {
                        seqBal = -1;
                    }
                    if (seqBal != -1)
                        retorno.SequenciaBalanca = seqBal;
                }
                // Lot and tare get the same NUL stripping and empty defaults as in the 201501
                // overload.
                string lote = ConvertByteListToString(dados.Lote).Replace("\0", string.Empty).Trim();
                retorno.Lote = lote.Length == 0 ? string.Empty : lote;
                string peso = ConvertByteListToString(dados.PesoTara).Replace("\0", string.Empty).Trim();
                retorno.PesoTara = peso.Length == 0 ? 0 : Funcoes.ConvertParaDecimalBR(peso);
                // As in the basic conversion, `EnviadaCKExperts` is set from the inverse of the
                // AcceptControl flag.
                using (FuncionalidadesSistemaNegocio fs = new FuncionalidadesSistemaNegocio(this.NumeroUnidadeNegocio))
                {
                    retorno.EnviadaCKExperts = !fs.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.AcceptControl);
                }
                return retorno;
            }
            catch (Exception e)
            {
                // Errors are logged with the scale IP and caller-supplied text, and null tells the
                // caller to skip the item.
                LoggerApp.GeraLogGW("Loja: " + this.NumeroUnidadeNegocio.ToString() + " - " + e.Message + " - IP Balança: " + this.IpBalanca.NullAsString() + " " + dadosParaLog.NullAsString(), CategoriaLogAplicacao.Erro);
                return null;
            }
        }

        // Recebe um opcode que não é null
        private bool EhOpCodeTransacao(OpcodeGerenciadorWebEnum opcode)
        {
            // Se o opcode vier OpcodeGerenciadorWebEnum.GW_Transacao_FLAG_AUDITORIA (flag de Auditoria C2)
            // ou OpcodeGerenciadorWebEnum.SVEGW_Transacao (flag de Auditoria C1)
            // ou OpcodeGerenciadorWebEnum.GW_Transacao_FLAG_AUDITORIA_Prix3Fit
            // e forem encapsulados na classe TransacaoBalanca então retorna true
            return (opcode == OpcodeGerenciadorWebEnum.GW_Transacao_FLAG_AUDITORIA || opcode == OpcodeGerenciadorWebEnum.SVEGW_Transacao || opcode == OpcodeGerenciadorWebEnum.GW_Transacao_FLAG_AUDITORIA_Prix3Fit);
        }

        #endregion
    }
}
