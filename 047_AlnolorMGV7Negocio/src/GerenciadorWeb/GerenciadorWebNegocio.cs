/*
 * Turns transaction frames received from scales into stored sale records and checks each scale's
 * load number against the system. Text frames go through MontaEstruturaTransacao, which decrypts
 * them and lays them over a marshalled structure. A MontaTransacaoBalancaTO overload then converts
 * that structure into a TransacaoBalancaTO, which is filtered for cancellation and operator rules
 * and saved through TransacaoBalancaNegocio. Trata_TransacaoRaw instead re-encodes the frame as a
 * text raw record and saves it unchanged, while Trata_Transacao_WS turns raw records back into
 * transfer objects. Every instance is bound to one store number, passed to each persistence object
 * and log line. A static list of failed pesagem frames is shared by all instances, so a repeated
 * bad frame is not processed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.GerenciadorWeb
{
    /// <summary>
    /// Holds no per-call state besides the store number and the scale IP used in log text, so one
    /// instance can handle several frames in a row.
    /// </summary>
    public class GerenciadorWebNegocio
    {
        #region Propriedades
        /// <summary>
        /// Shared literals for the scale protocol. FORMATO_BALANCA pads a number to two digits (5
        /// becomes "05") and FORMATO_TEMPO to three (7 becomes "007"). TEMPO_PING_BALANCAS is in
        /// milliseconds, 30 000.
        /// </summary>
        internal struct CONSTANTES
        {
            public const string CHAVE_CRIPTO = "";
            public const int TAM_NCARGA = 4;
            public const int TAM_NBAL = 2;
            public const int TAM_OPCODE = 2;

            /// <summary>
            /// A one-character string holding the NUL character. The builders below strip this
            /// character from operator, lot and tare fields before trimming them.
            /// </summary>
            public const string NULO = "\0";

            public const string FORMATO_BALANCA = "{0:00}";
            public const string FORMATO_TEMPO = "{0:000}";
            public const int TEMPO_PING_BALANCAS = 30 * 1000;

            //constantes de datavalidade
            public const string DATA_VALIDADE_ZERO = "00/00/00";

            // constantes para comandos da Balança
            public const byte BALANCA_ESTADO_LOGIN = (byte)'0';
            public const byte BALANCA_ESTADO_LOGOFF = (byte)'1';


        }

        /// <summary>
        /// Numero da unidade de negócio.
        /// </summary>
        private int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// IP da balança que está executando o processamento.
        /// </summary>
        public string IpBalanca { get; set; }

        /// <summary>
        /// Static, so one list is shared by every instance and every store. It holds the exact text
        /// of pesagem frames whose conversion returned null. When it has more than 300 entries, the
        /// oldest is removed before adding, so it holds at most 301 frames.
        /// </summary>
        private static List<string> listaMsgsComProblema = new List<string>();
        #endregion

        /// <summary>
        /// The store number cannot be changed after construction because its setter is private.
        /// </summary>
        public GerenciadorWebNegocio(int numeroUnidadeNegocio)
        {
            NumeroUnidadeNegocio = numeroUnidadeNegocio;
        }

        #region métodos

        //metodo antigo antes de número de lote e pesotara
        public int Trata_Transacao(string dados, bool auditoria)
        {
            // Starts as the undefined-error code. Only a successful save turns it into success,
            // and only a disallowed cancellation turns it into the cancelled-failure code.
            int resultado = (int)RetornosOperadores.ViaRecepcaoErroIndefinido;

            try
            {

                // This instance is replaced on the next line by the structure that
                // MontaEstruturaTransacao builds from the decrypted text.
                var infoTransacao = new Estrutura.EstruturasGW.InfoTransacao();

                infoTransacao = MontaEstruturaTransacao<Estrutura.EstruturasGW.InfoTransacao>(dados);

                // The InfoTransacao overload throws when the weight/quantity field reads "AAA,AAA"
                // and returns null on other parse errors. Both the throw and the later dereference
                // of a null result reach the catch below and yield the undefined-error code.
                var trasacaoBalanca = MontaTransacaoBalancaTO(infoTransacao, dados);

                bool valido = true;
                // The operator check only runs when the caller asks for auditing. It looks the
                // operator up by CodigoDoOperador, which the builder fills only when the operator
                // name from the frame was found.
                if (auditoria)
                {
                    valido = OperadorValido(trasacaoBalanca.CodigoDoOperador, trasacaoBalanca.Balanca);
                }

                // A cancelled sale is rejected unless the ValidaItensCancelados feature is active.
                // The order matters: a transaction already rejected by the operator check is not
                // examined again here.
                if (valido
                    && trasacaoBalanca.Cancelado
                    && !FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ValidaItensCancelados))
                {
                    valido = false;

                    resultado = (int)RetornosOperadores.ViaRecepcaoFalhaTransacaoCancelada;
                }

                // The MgvIni setting decides whether accumulated totals are updated along with the
                // stored transaction.
                if (valido && this.RegistraTransacao(trasacaoBalanca, MgvIni.GW_AcumuladosViaRecepcaoTransacao))
                {
                    resultado = (int)RetornosOperadores.ViaRecepcaoSucesso;
                }

                // Failures are logged only when debug logging is enabled. The cancellation case
                // gets its own message, and every other non-success result is reported as an audit
                // failure with the enum description of the code.
                if (resultado != (int)RetornosOperadores.ViaRecepcaoSucesso && MgvIni.GW_GeraLogDebug)
                {

                    string retornoOp = Comuns.Utils.Enumerador.RecuperaDescricao((RetornosOperadores)Convert.ToInt32(resultado));
                    if (resultado == (int)RetornosOperadores.ViaRecepcaoFalhaTransacaoCancelada)
                    {
                        LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - A transação cancelada não foi registrada. Infelizmente você não possui esta funcionalidade ativa no MGV.", CategoriaLogAplicacao.GerenciadorWeb);
                    }
                    else
                        LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + string.Format("Falha na auditoria. Resposta transação {0}: ", retornoOp), CategoriaLogAplicacao.GerenciadorWeb);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the "AAA,AAA" structure error, ends as the
                // undefined-error code; the scale IP is added to the log line.
                resultado = (int)RetornosOperadores.ViaRecepcaoErroIndefinido;
                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + ex.Message + " - IP Balanca: " + Metodos.NullAsString(IpBalanca), CategoriaLogAplicacao.Excecao);
            }

            return resultado;
        }

        //Aqui chega usando este método
        public string Trata_PesagemRealizada(string dados)
        {
            // The reply is a string: the numeric return code, followed by the frame's Sequencial
            // bytes when a transaction was built. A frame already in the problem list gets only
            // the undefined-error code.
            string resultado = ((int)RetornosOperadores.ViaRecepcaoErroIndefinido).ToString();
            bool valido = true;

            try
            {
                // Exact string match. A frame that failed before is answered immediately with the
                // error code, without being decrypted or parsed again.
                if (!listaMsgsComProblema.Contains(dados))
                {
                    var infoPesagem = new Estrutura.EstruturasGW.InfoPesagemBalancaVersao201501();

                    infoPesagem = MontaEstruturaTransacao<Estrutura.EstruturasGW.InfoPesagemBalancaVersao201501>(dados);

                    // This overload catches its own exceptions, including the "AAA,AAA" structure
                    // error from the inner builder, and returns null. So a malformed frame lands
                    // in the problem list instead of the catch below.
                    var trasacaoBalanca = MontaTransacaoBalancaTO(infoPesagem, dados);
                    if (trasacaoBalanca == null)
                    {
                        // Drops the oldest entry once the count is above 300, keeping the list at
                        // no more than 301 entries.
                        if (listaMsgsComProblema.Count > 300)
                            listaMsgsComProblema.RemoveAt(0);

                        listaMsgsComProblema.Add(dados);
                    }
                    else
                    {

                        // Same cancellation rule as Trata_Transacao. No operator audit is done on
                        // this path, so valido is still true at this point.
                        if (valido
                            && trasacaoBalanca.Cancelado
                            && !FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ValidaItensCancelados))
                        {
                            valido = false;

                            resultado = ((int)RetornosOperadores.ViaRecepcaoFalhaTransacaoCancelada).ToString();
                        }

                        if (valido && this.RegistraTransacao(trasacaoBalanca, MgvIni.GW_AcumuladosViaRecepcaoTransacao))
                        {
                            resultado = ((int)RetornosOperadores.ViaRecepcaoSucesso).ToString();
                        }

                        // Results are compared as strings because the reply is built as text. For
                        // example, a failed save leaves the undefined-error code and is logged as
                        // an audit failure.
                        if (resultado != ((int)RetornosOperadores.ViaRecepcaoSucesso).ToString() && MgvIni.GW_GeraLogDebug)
                        {
                            string retornoOp = Comuns.Utils.Enumerador.RecuperaDescricao((RetornosOperadores)Convert.ToInt32(resultado));
                            if (resultado == ((int)RetornosOperadores.ViaRecepcaoFalhaTransacaoCancelada).ToString())
                            {
                                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - A transação cancelada não foi registrada. Infelizmente você não possui esta funcionalidade ativa no MGV.", CategoriaLogAplicacao.GerenciadorWeb);
                            }
                            else
                                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + string.Format("Falha na auditoria. Resposta transação {0}: ", retornoOp), CategoriaLogAplicacao.GerenciadorWeb);
                        }

                        // Appends the raw Sequencial bytes of the frame as characters after the
                        // code, whatever the outcome of the save. This only happens when a
                        // transaction object was built, so the scale gets its own sequence back.
                        resultado += Metodos.ConvertByteListToString(infoPesagem.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial);
                    }
                }
            }
            catch (Exception ex)
            {
                // Replaces any partial reply, sequence included, with just the undefined-error
                // code; the full frame text is logged.
                resultado = ((int)RetornosOperadores.ViaRecepcaoErroIndefinido).ToString();

                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - Não salvou a transação. Erro: " + Metodos.NullAsString(ex.Message)
                + "  - Transação: " + dados + " - IP Balança: " + Metodos.NullAsString(IpBalanca), CategoriaLogAplicacao.Excecao);
            }
            return resultado;
        }

        /// <summary>
        /// Creates a TransacaoBalancaNegocio for this store, hands it the transaction and returns
        /// its success flag. The first argument passed to its RegistraTransacao is always false
        /// from here.
        /// </summary>
        private bool RegistraTransacao(TransacaoBalancaTO trasacaobalanca, bool acumulaDados)
        {
            bool resultado = false;

            using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio))
            {
                transacaoBalancaNegocio.TransacaoBalanca = trasacaobalanca;
                resultado = transacaoBalancaNegocio.RegistraTransacao(false, acumulaDados);
            }

            return resultado;
        }

        /// <summary>
        /// Builds a transfer object from the basic binary transaction structure. Weight or quantity
        /// is chosen by sale type, and the cancellation flag is read from the high nibble of
        /// TipoItem. Validity date, lot and tare are set to empty defaults, which the pesagem
        /// overload may overwrite.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(GerenciadorWeb.Estrutura.EstruturasGW.InfoTransacao dados, string dadosParaLog)
        {
            var transacaoBalanca = new TransacaoBalancaTO();

            // This check sits outside the try, so a "AAA,AAA" weight field throws to the caller
            // instead of being logged and turned into null.
            if (Metodos.ConvertByteListToString(dados.PesoQuantidade).ToUpper() == "AAA,AAA")
            {
                throw new Exception("Erro na estrutura da transação");
            }

            try
            {
                DateTime dataGW = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Data));
                DateTime horaGW = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Hora));

                // Date and time come in separate fields. The calendar date is taken from Data and
                // only hours, minutes and seconds from Hora, which drops any fractional part.
                DateTime dataHora = new DateTime(dataGW.Year, dataGW.Month, dataGW.Day, horaGW.TimeOfDay.Hours, horaGW.TimeOfDay.Minutes, horaGW.TimeOfDay.Seconds);

                transacaoBalanca.Data = dataHora;
                transacaoBalanca.Peso = 0;
                transacaoBalanca.Quantidade = 0;

                // Low nibble is the sale type and high nibble the flags. For example, TipoItem
                // 0x41 gives type 1 and is cancelled because its high nibble is 0x40. 0x30 gives
                // type 0 and is complete, since 0x30 differs from 0x40.
                TipoVendaEnum tipoVenda = (TipoVendaEnum)(dados.TipoItem & (byte)0x0F);

                // Verifica flag de cancelamento
                if ((dados.TipoItem & (byte)0xF0) == (byte)0x40)
                {
                    transacaoBalanca.Situacao = SituacaoTransacaoBalancaEnum.Cancelada;
                }
                else
                {
                    transacaoBalanca.Situacao = SituacaoTransacaoBalancaEnum.TransacaoCompleta;
                }

                transacaoBalanca.TipoDavenda = (int)tipoVenda;

                // Types not listed here leave both Peso and Quantidade at zero, so the record is
                // still built and stored with only prices filled in. The frame's numbers are the
                // sale types of TipoVendaEnum (0 by weight, 1 by unit, 14/15 their break modes).
                switch (tipoVenda)
                {
                    case TipoVendaEnum.Peso:
                    case TipoVendaEnum.EAN13PorPeso:
                    case TipoVendaEnum.Glaciado:
                    case TipoVendaEnum.Drenado:
                    case TipoVendaEnum.ModoQuebraPeso:
                        // Weight is parsed with the Brazilian decimal convention, a comma as
                        // decimal separator.
                        transacaoBalanca.Peso = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                        break;

                    case TipoVendaEnum.Unidade:
                    case TipoVendaEnum.EAN13PorUnidade:
                    case TipoVendaEnum.ModoQuebraUnidade:
                        // Unit sales carry an integer count in the same field; text that is not an
                        // integer throws and the builder returns null.
                        transacaoBalanca.Quantidade = Convert.ToInt32(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                        break;
                }

                transacaoBalanca.PrecoTotal = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoTotal));
                transacaoBalanca.Preco = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoItem));

                transacaoBalanca.Descritivo = Metodos.ConvertByteListToString(dados.Descritivo).Trim();
                // A non-numeric scale field throws here, which also sends the builder to its catch
                // and returns null.
                transacaoBalanca.Balanca = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Balanca));
                transacaoBalanca.Operador = null;

                // NUL padding is removed before trimming, so a field made only of NULs counts as
                // no operator.
                var operador = Metodos.ConvertByteListToString(dados.Operador).Replace("\0", string.Empty).Trim();

                if (operador.Length > 0)
                {
                    // Operator name and code are filled only when a record with this OPE_OPERADOR
                    // value exists for the store. An unknown operator leaves Operador null and
                    // CodigoDoOperador at its default.
                    using (var operadorNegocio = new OperadorNegocio(NumeroUnidadeNegocio))
                    {
                        if (operadorNegocio.Localiza("OPE_OPERADOR", operador))
                        {
                            transacaoBalanca.Operador = operador;
                            transacaoBalanca.CodigoDoOperador = operadorNegocio.Codigo;
                        }
                    }
                }

                transacaoBalanca.Item = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Item));
                transacaoBalanca.LojaID = NumeroUnidadeNegocio.ToString();
                transacaoBalanca.DataValidade = null;
                transacaoBalanca.Lote = string.Empty;
                transacaoBalanca.PesoTara = decimal.Zero;

                // Any parse failure above, whether date, number or operator lookup, ends in the
                // catch, which logs the frame text given for logging and returns null.
                return transacaoBalanca;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + ex.Message + " - MontaTransacaoBalancaTO - IP Balanca: " + Metodos.NullAsString(IpBalanca) + " " + Metodos.NullAsString(dadosParaLog), CategoriaLogAplicacao.Excecao);

                return null;
            }
        }

        /// <summary>
        /// Extends the basic builder with the pesagem-only fields: validity date and time,
        /// sequence, lot, tare and the break-mode flag. It returns null when the basic part fails
        /// or any of these fields throws, so callers never get an exception from it.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(GerenciadorWeb.Estrutura.EstruturasGW.InfoPesagemBalancaVersao201501 dados, string dadosParaLog)
        {
            try
            {
                var transacaoBalanca = this.MontaTransacaoBalancaTO(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao, dadosParaLog);

                if (transacaoBalanca != null)
                {
                    var dataValidadeString = Metodos.ConvertByteListToString(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.DataValidade);
                    var horaValidadeString = Metodos.ConvertByteListToString(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.HoraValidade);

                    // Reset first so that a missing or all-zero validity date always leaves null,
                    // whatever the inner builder set.
                    transacaoBalanca.DataValidade = null;

                    //Ajuste na data de validade para que só seja utilizado quando diferente de "00/00/00"
                    if (dataValidadeString != string.Empty && dataValidadeString != CONSTANTES.DATA_VALIDADE_ZERO)
                    {
                        var dataValidade = Funcoes.ConvertParaDateTimeBR(dataValidadeString);
                        var horaValidade = Funcoes.ConvertParaDateTimeBR(horaValidadeString);
                        var dataCompletaValidade = new DateTime(dataValidade.Year, dataValidade.Month, dataValidade.Day, horaValidade.TimeOfDay.Hours, horaValidade.TimeOfDay.Minutes, horaValidade.TimeOfDay.Seconds);
                        transacaoBalanca.DataValidade = dataCompletaValidade;
                    }

                    // Sequencial is four binary bytes read as an Int32 in machine byte order. A
                    // value of -1 (all bytes 0xFF) means no sequence and leaves SequenciaBalanca
                    // unset.
                    int sequencialRetorno = BitConverter.ToInt32(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial, 0);

                    if (sequencialRetorno != -1)
                    {
                        transacaoBalanca.SequenciaBalanca = sequencialRetorno;
                    }

                    var lote = Metodos.ConvertByteListToString(dados.InfoPesagemBalancaComLote.Lote).Replace("\0", string.Empty).Trim();
                    // Lot is empty when the field held only NULs or spaces.
                    transacaoBalanca.Lote = lote.Length == 0 ? string.Empty : lote;

                    var pesoTara = Metodos.ConvertByteListToString(dados.PesoTara).Replace("\0", string.Empty).Trim();
                    // Tare defaults to zero when the field is blank; otherwise it is parsed with
                    // the Brazilian decimal convention.
                    transacaoBalanca.PesoTara = pesoTara.Length == 0 ? decimal.Zero : Funcoes.ConvertParaDecimalBR(pesoTara);

                    // True only for the two tare break sale types; the inner builder does not set
                    // this flag.
                    transacaoBalanca.ModoQuebra = transacaoBalanca.TipoDavenda == (int)TipoVendaEnum.QuebraTarePesoFixo
                                               || transacaoBalanca.TipoDavenda == (int)TipoVendaEnum.QuebraTarePrecoFixo;


                    return transacaoBalanca;
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + ex.Message + " - MontaTransacaoBalancaTO - IP Balança: " + Metodos.NullAsString(IpBalanca) + " " + Metodos.NullAsString(dadosParaLog), CategoriaLogAplicacao.Excecao);

                return null;
            }
        }

        /// <summary>
        /// Decrypts a text frame and maps its bytes onto a sequential-layout structure of type T.
        /// The buffer is exactly the marshalled size of T and zeroed, so a short message leaves its
        /// trailing fields as zero bytes and a long one is truncated. For example, 50 decoded bytes
        /// into a 120-byte structure leave bytes 50 to 119 at zero.
        /// </summary>
        public static T MontaEstruturaTransacao<T>(string dados) where T : new()
        {
            try
            {
                var retorno = new T();

                var dadosCripto = dados;

                // Decryption runs before any size calculation, so the lengths below refer to the
                // decrypted bytes, not the received text.
                var dadosDescripto = Comuns.Criptografia.CriptografiaMGV7.RetiraCriptografiaOperador(dadosCripto);
                byte[] tmpArray = new byte[Marshal.SizeOf(typeof(T))];
                var mensagemPreenchidaComNull = Metodos.ConvertStringToByteList(dadosDescripto);
                Metodos.MemSet(tmpArray, 0x00);

                // Faz deste modo para contornar um bug do .net, se no segundo param do BlockCopy
                // colocar mensagemPreenchidaComNull.Length dá exceção.
                var tam = mensagemPreenchidaComNull.Length;
                if (mensagemPreenchidaComNull.Length > tmpArray.Length)
                    tam = tmpArray.Length;

                // Copies only the first tam bytes; the remainder of tmpArray keeps the zeros set
                // by MemSet.
                System.Buffer.BlockCopy(mensagemPreenchidaComNull, 0, tmpArray, 0, tam);

                //Como o tipo genérico não permite conversões então é necessário a criação 
                //de  um objeto que recebe o valor default do parametro generico e passa
                //como parametro seu endereço de memória é isso que a variavel muda em nada afeta a referencia 
                //de retorno
                object retornoResultado = retorno;

                Metodos.ByteArrayToStructure(tmpArray, ref retornoResultado);

                // The boxed copy was filled in place by ByteArrayToStructure and is unboxed here,
                // so the value returned is the filled structure, not the empty one created at the
                // start.
                return (T)retornoResultado;
            }
            catch (Exception ex)
            {
                // Logs the undecrypted frame text and rethrows, so callers still see the
                // exception.
                LoggerApp.GeraLogGW(ex.Message + " - " + dados, CategoriaLogAplicacao.Excecao);
                throw ex;
            }
        }

        /// <summary>
        /// Verifica se o número de carga da balança está igual ao do sistema, caso contrário efetua o envio da 
        /// carga automática (caso a mesma esteja ligada).
        /// </summary>
        /// <param name="dadosLojaBalanca">Objeto que contém os dados da loja e da balança.</param>
        /// <param name="balancaNumeroCarga">Número da carga da balança.</param>
        public void Trata_NumeroDeCarga(DadosLojaEBalanca dadosLojaBalanca, int balancaNumeroCarga, int possivelNumeroCargaPrix5)
        {
            // A mismatch normally starts the automatic load request. For scales with type code 8,
            // the alternative number sent by the scale is also accepted. For example, with 12 in
            // the system, 11 from the scale and 12 as the alternative, no request is made and only
            // a log line is written.
            bool naoConfereNaoUsarArq202 = dadosLojaBalanca.numeroCargaPrograma != balancaNumeroCarga;

            bool tentarComPrix5 = false;
            if (naoConfereNaoUsarArq202 && dadosLojaBalanca.CodigoTipoBalanca == 8)
            {
                naoConfereNaoUsarArq202 = dadosLojaBalanca.numeroCargaPrograma != possivelNumeroCargaPrix5;
                tentarComPrix5 = !naoConfereNaoUsarArq202;
            }

            if (naoConfereNaoUsarArq202)
            {
                // Nothing is logged or requested unless automatic loading is enabled for this
                // store; see CargaAutomaticaLigada.
                if (CargaAutomaticaLigada())
                {
                    string msg = $"Número de carga diferente. Na balança {dadosLojaBalanca.codigoBalanca}: n.carga={balancaNumeroCarga} - Na mesma balança da loja {dadosLojaBalanca.loja.CodigoInt}: n.carga={dadosLojaBalanca.numeroCargaPrograma}";

                    msg = MontaLog(System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().ToString(), msg);
                    LoggerApp.GeraLog(msg, CategoriaLogAplicacao.Comunicacao_DebugarBalanca, InformacoesMGV.ModoCentral);

                    using (var balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio))
                    {
                        //Carrega os dados da balança, ela precisa estar ativa para efetuar o envio da carga automática.
                        var balanca = balancaNegocio.SelecionaPorCodigo(dadosLojaBalanca.codigoBalanca);
                        // Inactive or unknown scales are logged but get no load request.
                        if (balanca != null && balanca.Ativa)
                        {
                            using (var configuracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio))
                            {
                                // The request is flagged with ambienteProducao true only when the
                                // scale reports load number 0.
                                bool ambienteProducao = (balancaNumeroCarga == 0);
                                configuracaoComunicacaoNegocio.SalvaPedidoCargaAutomatica(dadosLojaBalanca.codigoBalanca, balancaNumeroCarga, ambienteProducao);
                            }
                        }
                    }
                }
            }
            else if (tentarComPrix5 && CargaAutomaticaLigada())
            {
                string msg = $"Número de carga diferente. Na balança {dadosLojaBalanca.codigoBalanca}: n.carga={balancaNumeroCarga} - Na mesma balança da loja {dadosLojaBalanca.loja.CodigoInt}: n.carga={dadosLojaBalanca.numeroCargaPrograma}";
                msg = MontaLog(System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().ToString(), msg);
                msg += " - Workaround especial para Prix 5 aplicado. Não foi necessário efetuar a carga automática.";

                LoggerApp.GeraLog(msg, CategoriaLogAplicacao.Comunicacao_DebugarBalanca, InformacoesMGV.ModoCentral);
            }
        }

        /// <summary>
        /// Reads configuration on every call. It returns false when the UsaCargaAutomaticaTabela
        /// feature is off or the transmission type is NaoUsarTransp. For CargaMultipla, it returns
        /// true only if at least one data type below SorVersoesArvoreFamilia is not Desligado. Any
        /// other transmission type gives true.
        /// </summary>
        private bool CargaAutomaticaLigada()
        {
            using (var funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(this.NumeroUnidadeNegocio))
            {
                if (!funcionalidadesSistemaNegocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.UsaCargaAutomaticaTabela))
                    return false;
            }

            using (var configReader = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                configReader.CarregaConfiguracaoAtual();

                if (configReader.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.NaoUsarTransp)
                    return false;

                if (configReader.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.CargaMultipla)
                {
                    // Keys are compared through their integer values, so the cut-off follows the
                    // order of TipoDadoEnum.
                    return configReader.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual.Where(c => ((int)c.Key) < (int)TipoDadoEnum.SorVersoesArvoreFamilia)
                        .Any(c => c.Value != OpcoesComunicacaoEnum.Desligado);
                }
            }


            return true;
        }

        /// <summary>
        /// Procura na lista de balanças um balança que tenha o IP que está sendo buscado.
        /// </summary>
        /// <param name="ip">IP da balança a ser buscada.</param>
        /// <returns> Retorna um objeto com detalhes da loja e da balança caso a mesma seja encontrada. </returns>
        public static DadosLojaEBalanca EncontraBalancaPorIP(string ip, bool carregaNumeroDeCarga = true)
        {
            try
            {
                var redelojas = LojaNegocio.RetornaListaSomenteLojas(true);
                foreach (var lojaTO in redelojas)
                {
                    using (var balancaNegocio = new BalancaNegocio(lojaTO.CodigoInt))
                    {
                        // Returns -1 when this store has no scale with the IP, which moves the
                        // search on to the next store.
                        var codigoBalanca = balancaNegocio.SelecionaPorEnderecoIPBaseOficial(ip);
                        if (codigoBalanca != -1)
                        {
                            DadosLojaEBalanca dados = new DadosLojaEBalanca();
                            dados.balancaIP = ip;                                  //IP da Balança.
                            dados.codigoBalanca = codigoBalanca;                   //Código da Balanca.
                            dados.loja = lojaTO;                                   //Entidade: Código da Loja e Código Balanca.
                            // Stamped with the time of the lookup.
                            dados.vigencia = System.DateTime.Now;

                            if (carregaNumeroDeCarga)
                            {
                                //Número da carga do programa.
                                var numerocarga = balancaNegocio.SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(codigoBalanca);
                                // Only the first element of the returned tuple is used as the
                                // program's load number.
                                dados.numeroCargaPrograma = numerocarga.Item1;
                            }
                            else
                            {
                                dados.numeroCargaPrograma = 0;
                            }

                            return dados;
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLogGW(e.Message, CategoriaLogAplicacao.Excecao);
            }

            return null;
        }

        private static string MontaLog(string metodo, string classe, string msg)
        {
            // Formats the method, class and message into one line used for the scale debug log.
            return string.Format("Gerenciador Web - Método: {0} - Classe: {1} - Msg: {2}", metodo, classe, msg);
        }

        /// <summary>
        /// Returns true unless operator management applies. That requires a management level of
        /// SIA, Thsafe or Thauto and a scale whose parameter set enables operator management. In
        /// that case the result is whether an operator with this code exists, looked up by
        /// OPE_CODIGO.
        /// </summary>
        private bool OperadorValido(string operador, int codigoBal, bool auditoria = false)
        {
            bool operadorValido = true;

            using (ConfiguracaoAplicacaoNegocio configAppNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                var nivelOperador = configAppNegocio.ObtemNivelGerenciamentoOperadores();
                if (nivelOperador == NivelGerencOperadoresEnum.SIA || nivelOperador == NivelGerencOperadoresEnum.Thsafe
                    || nivelOperador == NivelGerencOperadoresEnum.Thauto)
                    using (BalancaNegocio balPersist = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        bool ativaGerenciamento = false;
                        var balanca = balPersist.SelecionaPorCodigo(codigoBal);
                        using (ParametroBalancaNegocio paramPersist = new ParametroBalancaNegocio(NumeroUnidadeNegocio))
                        {
                            // The scale's parameter set, reached through CodParametro, decides
                            // whether operator management is active for this scale.
                            ativaGerenciamento = paramPersist.SelecionaPorCodigo(balanca.CodParametro).AtivaGerenciamentoOperadores;
                        }

                        if (ativaGerenciamento)
                        {
                            using (OperadorNegocio operadorNegocio = new OperadorNegocio(NumeroUnidadeNegocio))
                            {
                                operadorValido = operadorNegocio.Localiza("OPE_CODIGO", operador);
                            }

                            if (!operadorValido && balPersist.VerificaSeBalancaTrabalhaComOperadores(codigoBal))
                                operadorValido = false;
                        }
                    }
            }

            return operadorValido;
        }

        #region Transação RAW Callisto

        /// <summary>
        /// Parses a text pesagem frame with the binary layout and re-encodes every field into the
        /// text raw layout. It stores the result as a new raw record flagged as not yet sent. It
        /// returns success, the invalid-transaction code when the save fails, or the
        /// undefined-error code on an exception.
        /// </summary>
        public int Trata_TransacaoRaw(string opCode, string dados)
        {
            int resultado = (int)RetornosOperadores.ViaRecepcaoErroIndefinido;

            try
            {
                using (var persistencia = new TransacoesBalRawNegocio(this.NumeroUnidadeNegocio))
                {
                    var infoTransacaoRaw = new Estrutura.EstruturasGW.InfoTransacaoRaw();
                    var pesagemVersao201501 = MontaEstruturaTransacao<Estrutura.EstruturasGW.InfoPesagemBalancaVersao201501>(dados);

                    //Prepara a estrutura para ser convertida para string de bytes novamente
                    byte[] tmpArray = new byte[Marshal.SizeOf(typeof(Estrutura.EstruturasGW.InfoTransacaoRaw))];
                    object retornoResultado = infoTransacaoRaw;
                    Metodos.ByteArrayToStructure(tmpArray, ref retornoResultado);

                    infoTransacaoRaw = (Estrutura.EstruturasGW.InfoTransacaoRaw)retornoResultado;

                    //Preenche os campos RAW com os dados convertidos
                    infoTransacaoRaw.OpCode = Metodos.ConvertStringToByteList(opCode);

                    // Each copy uses the destination field's length, so the raw layout decides how
                    // many bytes are taken from the matching binary field.
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Operador, 0, infoTransacaoRaw.Operador, 0, infoTransacaoRaw.Operador.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Balanca, 0, infoTransacaoRaw.Balanca, 0, infoTransacaoRaw.Balanca.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Data, 0, infoTransacaoRaw.Data, 0, infoTransacaoRaw.Data.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Hora, 0, infoTransacaoRaw.Hora, 0, infoTransacaoRaw.Hora.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Item, 0, infoTransacaoRaw.Item, 0, infoTransacaoRaw.Item.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Descritivo, 0, infoTransacaoRaw.Descritivo, 0, infoTransacaoRaw.Descritivo.Length);
                    // Keeps the sale-type nibble and forces the high nibble to 0x3, turning it
                    // into one character. For example, 0x41 becomes 0x31 ('1') and 0x4E becomes
                    // 0x3E, so the cancellation flag does not survive.
                    infoTransacaoRaw.TipoItem = Convert.ToByte((pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.TipoItem & 0x0F) | 0x30);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PesoQuantidade, 0, infoTransacaoRaw.PesoQuantidade, 0, infoTransacaoRaw.PesoQuantidade.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PrecoItem, 0, infoTransacaoRaw.PrecoItem, 0, infoTransacaoRaw.PrecoItem.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PrecoTotal, 0, infoTransacaoRaw.PrecoTotal, 0, infoTransacaoRaw.PrecoTotal.Length);
                    // Same nibble conversion for the configuration byte.
                    infoTransacaoRaw.Configuracao = Convert.ToByte((pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.Configuracao & 0x0F) | 0x30);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.DataValidade, 0, infoTransacaoRaw.DataValidade, 0, infoTransacaoRaw.DataValidade.Length);
                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.HoraValidade, 0, infoTransacaoRaw.HoraValidade, 0, infoTransacaoRaw.HoraValidade.Length);
                    int sequencial = BitConverter.ToInt32(pesagemVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial, 0);

                    // A -1 sequence leaves the raw field as zeros. Otherwise the number is written
                    // as decimal text padded on the left to 10 characters and aligned to the end
                    // of the field, so 1234 becomes six spaces followed by "1234".
                    if (sequencial != -1)
                    {
                        byte[] seqIntConvertido = Metodos.ConvertStringToByteList(sequencial.ToString().PadLeft(10));

                        int offsetStart = infoTransacaoRaw.Sequencial.Length - seqIntConvertido.Length;
                        Buffer.BlockCopy(seqIntConvertido, 0, infoTransacaoRaw.Sequencial, offsetStart, seqIntConvertido.Length);
                    }

                    Buffer.BlockCopy(pesagemVersao201501.InfoPesagemBalancaComLote.Lote, 0, infoTransacaoRaw.Lote, 0, infoTransacaoRaw.Lote.Length);
                    Buffer.BlockCopy(pesagemVersao201501.PesoTara, 0, infoTransacaoRaw.PesoTara, 0, infoTransacaoRaw.PesoTara.Length);

                    var dadosParaConverter = Metodos.StructureToByteArray(infoTransacaoRaw);

                    var transacaoDados = new TransacaoBalancaRawTO();
                    // Zero bytes become spaces and the ends are trimmed, so empty trailing fields
                    // are not kept in the stored text.
                    transacaoDados.DadoOriginal = Metodos.ConvertByteListToString(dadosParaConverter).Replace("\0", " ").Trim();
                    transacaoDados.Data = DateTime.Now;
                    transacaoDados.EnviadoGlobal = false;

                    // NovoRegistro marks the save as an insert of a new row.
                    persistencia.Entidade = transacaoDados;
                    persistencia.NovoRegistro = true;

                    if (!persistencia.Salva())
                    {
                        LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - Não salvou a transação. Erro: " + Metodos.NullAsString(persistencia.MensagemErroCadastro)
                                          + "  - Transação: " + dados, CategoriaLogAplicacao.Excecao);
                        resultado = (int)RetornosOperadores.ViaRecepcaoFalhaTransacaoInvalida;
                    }
                    else
                    {
                        resultado = (int)RetornosOperadores.ViaRecepcaoSucesso;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - Método Trata_TransacaoRaw - Não salvou a transação. Erro: " + ex.Message
                                  + "  - Transação: " + dados, CategoriaLogAplicacao.Excecao);
                resultado = (int)RetornosOperadores.ViaRecepcaoErroIndefinido;
            }

            // Runs on every path, success or failure, when debug logging is on.
            if (MgvIni.GW_GeraLogDebug)
            {
                string retornoOp = Comuns.Utils.Enumerador.RecuperaDescricao((RetornosOperadores)Convert.ToInt32(resultado));
                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + string.Format("Resposta transação {0}: ", retornoOp), CategoriaLogAplicacao.GWLog);
            }

            return resultado;
        }

        /// <summary>
        /// Rebuilds transfer objects from binary raw records. Records whose opcode is not a
        /// transaction, or whose fields fail to parse, are skipped because the builder returns
        /// null. A weight field of "AAA,AAA" throws outside the builder's try and aborts the whole
        /// batch, which is logged and rethrown.
        /// </summary>
        public List<AbstractTO> Trata_Transacao_WS(IEnumerable<byte[]> transacoes)
        {
            try
            {
                List<AbstractTO> lista = new List<AbstractTO>();

                foreach (var item in transacoes)
                {
                    var infoTransacaoRaw = MontaEstruturaInfoTransacaoRaw(item);
                    var transacaoBalancaTO = MontaTransacaoBalancaTO(infoTransacaoRaw, null);
                    if (transacaoBalancaTO != null)
                        lista.Add(transacaoBalancaTO);
                }

                return lista;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, e, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
                throw e;
            }
        }

        /// <summary>
        /// Maps the bytes straight onto the raw structure, with no decryption and no resizing to
        /// the structure's size, unlike MontaEstruturaTransacao.
        /// </summary>
        public static Estrutura.EstruturasGW.InfoTransacaoRaw MontaEstruturaInfoTransacaoRaw(byte[] dados)
        {
            var retorno = new Estrutura.EstruturasGW.InfoTransacaoRaw();

            object retornoResultado = retorno;

            Metodos.ByteArrayToStructure(dados, ref retornoResultado);

            return (Estrutura.EstruturasGW.InfoTransacaoRaw)retornoResultado;
        }

        /// <summary>
        /// Builds a transfer object from a text raw record and returns null for non-transaction
        /// opcodes. Unlike the binary builders, it sets the operator text even when no operator
        /// record is found, does not trim the description and reads the sequence as decimal text.
        /// It does not set ModoQuebra.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(GerenciadorWeb.Estrutura.EstruturasGW.InfoTransacaoRaw dados, string dadosParaLog)
        {
            var transacaoBalanca = new TransacaoBalancaTO();

            // Outside the try, so this case throws to the caller instead of returning null.
            if (Metodos.ConvertByteListToString(dados.PesoQuantidade).ToUpper() == "AAA,AAA")
            {
                throw new Exception("Erro na estrutura da transação");
            }

            try
            {
                // The opcode field is decimal text; non-numeric text throws and the catch returns
                // null.
                OpcodeGerenciadorWebEnum opcode = (OpcodeGerenciadorWebEnum)Convert.ToInt32(Metodos.ConvertByteListToString(dados.OpCode));
                if (!EhOpCodeTransacao(opcode))
                {
                    transacaoBalanca = null;
                    return null;
                }

                DateTime dataGW = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Data));
                DateTime horaGW = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Hora));
                DateTime dataHora = new DateTime(dataGW.Year, dataGW.Month, dataGW.Day, horaGW.TimeOfDay.Hours, horaGW.TimeOfDay.Minutes, horaGW.TimeOfDay.Seconds);

                transacaoBalanca.Data = dataHora;
                transacaoBalanca.Peso = 0;
                transacaoBalanca.Quantidade = 0;

                // TipoItem here is one character whose low nibble is the sale type, for example
                // '3' maps to type 3 and 0x3E to type 14. No cancel flag is read in this format, so
                // the transaction is complete, as the binary builder sets it without the flag.
                TipoVendaEnum tipoVenda = (TipoVendaEnum)(dados.TipoItem & 0x0F);
                transacaoBalanca.Situacao = SituacaoTransacaoBalancaEnum.TransacaoCompleta;

                // The break modes (14, 15) are not listed here.
                switch (tipoVenda)
                {
                    case TipoVendaEnum.Peso:
                    case TipoVendaEnum.EAN13PorPeso:
                    case TipoVendaEnum.Glaciado:
                    case TipoVendaEnum.Drenado:
                        transacaoBalanca.Peso = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                        break;
                    case TipoVendaEnum.Unidade:
                    case TipoVendaEnum.EAN13PorUnidade:
                        transacaoBalanca.Quantidade = Convert.ToInt32(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                        break;
                }

                transacaoBalanca.PrecoTotal = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoTotal));
                transacaoBalanca.Preco = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoItem));

                transacaoBalanca.Descritivo = Metodos.ConvertByteListToString(dados.Descritivo);
                transacaoBalanca.Balanca = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Balanca));
                transacaoBalanca.Operador = null;

                // The operator text is stored even when no matching record exists. In that case
                // CodigoDoOperador is left at its default.
                var operador = Metodos.ConvertByteListToString(dados.Operador).Replace("\0", string.Empty).Trim();
                transacaoBalanca.Operador = operador;

                if (operador.Length > 0)
                {
                    using (var operadorNegocio = new OperadorNegocio(NumeroUnidadeNegocio))
                    {
                        if (operadorNegocio.Localiza("OPE_OPERADOR", operador))
                        {
                            transacaoBalanca.Operador = operador;
                            transacaoBalanca.CodigoDoOperador = operadorNegocio.Codigo;
                        }
                    }
                }

                transacaoBalanca.Item = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Item));
                transacaoBalanca.LojaID = NumeroUnidadeNegocio.ToString();

                var dataValidadeString = Metodos.ConvertByteListToString(dados.DataValidade).Trim();
                var horaValidadeString = Metodos.ConvertByteListToString(dados.HoraValidade).Trim();

                transacaoBalanca.DataValidade = null;

                // Both strings are trimmed first, so a field of spaces also counts as no validity
                // date.
                if (dataValidadeString != string.Empty && dataValidadeString != "00/00/00")
                {
                    var dataValidade = Funcoes.ConvertParaDateTimeBR(dataValidadeString);
                    var horaValidade = Funcoes.ConvertParaDateTimeBR(horaValidadeString);
                    var dataCompletaValidade = new DateTime(dataValidade.Year, dataValidade.Month, dataValidade.Day, horaValidade.TimeOfDay.Hours, horaValidade.TimeOfDay.Minutes, horaValidade.TimeOfDay.Seconds);
                    transacaoBalanca.DataValidade = dataCompletaValidade;
                }

                // The sequence arrives as text, right-aligned with spaces. Text that is not a
                // valid integer is treated as -1 and leaves SequenciaBalanca unset.
                var sequencialString = Metodos.ConvertByteListToString(dados.Sequencial).Trim();
                if (!string.IsNullOrEmpty(sequencialString))
                {
                    int sequencialRetorno = -1;
                    try
                    {
                        sequencialRetorno = Convert.ToInt32(sequencialString);
                    }
                    catch
                    {
                        sequencialRetorno = -1;
                    }

                    if (sequencialRetorno != -1)
                    {
                        transacaoBalanca.SequenciaBalanca = sequencialRetorno;
                    }
                }

                var lote = Metodos.ConvertByteListToString(dados.Lote).Replace("\0", string.Empty).Trim();
                transacaoBalanca.Lote = lote.Length == 0 ? string.Empty : lote;

                var pesoTara = Metodos.ConvertByteListToString(dados.PesoTara).Replace("\0", string.Empty).Trim();
                transacaoBalanca.PesoTara = pesoTara.Length == 0 ? decimal.Zero : Funcoes.ConvertParaDecimalBR(pesoTara);

                return transacaoBalanca;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW("Loja: " + NumeroUnidadeNegocio + " - " + ex.Message + " - IP Balança: " + Metodos.NullAsString(IpBalanca) + " " + Metodos.NullAsString(dadosParaLog), CategoriaLogAplicacao.Excecao);

                return null;
            }
        }

        /// <summary>
        /// Only these three opcodes are treated as sale transactions by the raw builder; any other
        /// opcode makes it return null.
        /// </summary>
        private bool EhOpCodeTransacao(OpcodeGerenciadorWebEnum opcode)
        {
            if (opcode == OpcodeGerenciadorWebEnum.msgTransacaoRAWBallisto_BaseOficial ||
                opcode == OpcodeGerenciadorWebEnum.OpcodeTransacioRawCallisto || opcode == OpcodeGerenciadorWebEnum.msgPesagemRealizadaBallistoRaw)
            {
                return true;
            }

            return false;
        }

        #endregion

        #endregion
    }
}
