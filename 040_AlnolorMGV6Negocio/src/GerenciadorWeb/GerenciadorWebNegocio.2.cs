using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Criptografia;
using System.Runtime.InteropServices;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.GerenciadorWeb.Estrutura;
using System.Reflection;
using InfoTransacao = Alnolor.MGV6.Negocio.GerenciadorWeb.Estrutura.EstruturasGW.InfoTransacao;
using InfoPesagemBalancaVersao201501 = Alnolor.MGV6.Negocio.GerenciadorWeb.Estrutura.EstruturasGW.InfoPesagemBalancaVersao201501;
using InfoTransacaoRaw = Alnolor.MGV6.Negocio.GerenciadorWeb.Estrutura.EstruturasGW.InfoTransacaoRaw;
namespace Alnolor.MGV6.Negocio.GerenciadorWeb
{
    public class GerenciadorWebNegocio
    {
        #region Constantes
        internal struct CONSTANTES
        {
            public const string CHAVE_CRIPTO = ""; //nunca deve ser alterada, deve ser igual em todos os outros programas
            public const int TAM_NCARGA = 4;
            public const int TAM_NBAL = 2;
            public const int TAM_OPCODE = 2;
            public const string NULO = "\0";
            public const string FORMATO_BALANCA = "{0:00}";
            public const string FORMATO_TEMPO = "{0:000}";
            public const int TEMPO_PING_BALANCAS = 30000;
            public const string DATA_VALIDADE_ZERO = "00/00/00";
            public const byte BALANCA_ESTADO_LOGIN = (byte)'0';
            public const byte BALANCA_ESTADO_LOGOFF = (byte)'1';
            
        }
        #endregion
        #region Variaveis de controle estatico
        private static List<string> listaMsgsComProblema = new List<string>();
        #endregion
        #region Properties
        private int NumeroUnidadeNegocio
        {
            get;
            set;
        }
        public string IpBalanca
        {
            get;
            set;
        }
        #endregion
        public GerenciadorWebNegocio(int numeroUnidadeNegocio)
        {
            NumeroUnidadeNegocio = numeroUnidadeNegocio;
        }
        #region Handle das mensagens de recebimento de transacoes realizadas das balancas
        /// <summary>
        /// Handles one sale record sent by a scale and returns a RetornosOperadores code as an int.
        /// Success is returned only when the record decodes, passes the operator check and is
        /// stored. Any exception, including the "AAA,AAA" layout error raised by
        /// MontaTransacaoBalancaTO, ends up as Error.
        /// </summary>
        public int Trata_Transacao(string dados, bool auditoria)
        {
            int retorna = (int)RetornosOperadores.NaoTrataTransacao;

            try
            {
                InfoTransacao estruturaInfoTransacao = new InfoTransacao();
                estruturaInfoTransacao = MontaEstruturaTransacao<InfoTransacao>(dados);
                TransacaoBalancaTO trasacaobalanca = MontaTransacaoBalancaTO(estruturaInfoTransacao, dados);
                // When auditoria is false the operator is accepted without a lookup. Only audited
                // traffic goes through OperadorValido.
                bool operadorValido = auditoria ? OperadorValido(trasacaobalanca.CodigoDoOperador, trasacaobalanca.Balanca) : true;
                if (operadorValido)
                {
                    if (RegistraTransacao(trasacaobalanca, MgvIni.GW_AcumuladosViaRecepcaoTransacao))
                    {
                        retorna = (int)RetornosOperadores.Success;
                    }
                }

                // A failure is logged only when debug logging is on. The numeric code is turned
                // back into the enum just to get its description.
                if (retorna != (int)RetornosOperadores.Success)
                {
                    if (MgvIni.GW_GeraLogDebug)
                    {
                        RetornosOperadores enuRetornos = (RetornosOperadores)Convert.ToInt32(retorna);
                        string strResposta = Enumerador.RecuperaDescricao(enuRetornos);
                        LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + String.Format("Falha na auditoria. Resposta transação {0}: ", strResposta), Componentes.Logger.CategoriaLogAplicacao.Alertas);
                    }
                }
                return retorna;
            }
            catch (Exception ex)
            {
                retorna = (int)RetornosOperadores.Error;
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + ex.Message + " - IP Balanca: " + Metodos.NullAsString(IpBalanca), Componentes.Logger.CategoriaLogAplicacao.LogCritico);
            }
            return retorna;
        }
        /// <summary>
        /// Handles a weighing record in the 201501 layout. The reply is a status code string, and
        /// on the decoded path it is followed by the record's sequence bytes. A payload already in
        /// listaMsgsComProblema is not decoded again and gets the bare Error code.
        /// </summary>
        public string Trata_PesagemRealizada(string dados)
        {
            string strRetorno = ((int)RetornosOperadores.Error).ToString();

            try
            {
                // listaMsgsComProblema is static, so it is shared by every instance and every
                // store. An identical payload that failed to decode once is rejected at once from
                // then on.
                if (!listaMsgsComProblema.Contains(dados))
                {
                    InfoPesagemBalancaVersao201501 estruturaInfoPesagemBalancaVersao201501 = new InfoPesagemBalancaVersao201501();
                    estruturaInfoPesagemBalancaVersao201501 = MontaEstruturaTransacao<InfoPesagemBalancaVersao201501>(dados);
                    TransacaoBalancaTO trasacaobalanca = MontaTransacaoBalancaTO(estruturaInfoPesagemBalancaVersao201501, dados);
                    if (trasacaobalanca == null)
                    {
                        // The list is capped. When it holds more than 300 entries the oldest is
                        // dropped before the new one is added, so it peaks at 301.
                        if (listaMsgsComProblema.Count > 300) listaMsgsComProblema.RemoveAt(0);
                        listaMsgsComProblema.Add(dados);
                    }
                    else
                    {
                        // Break-mode records (QUEBRA or QUEBRA_2) skip the operator check
                        // altogether. Every other record here is always audited.
                        bool operadorValido = trasacaobalanca.ModoQuebra ? true : OperadorValido(trasacaobalanca.CodigoDoOperador, trasacaobalanca.Balanca);

                        if (operadorValido)
                        {
                            if (RegistraTransacao(trasacaobalanca, MgvIni.GW_AcumuladosViaRecepcaoTransacao))
                            {
                                strRetorno = ((int)RetornosOperadores.Success).ToString();
                            }
                        }
                        if (strRetorno != ((int)RetornosOperadores.Success).ToString())
                        {
                            if (MgvIni.GW_GeraLogDebug)
                            {
                                RetornosOperadores enuRetornos = (RetornosOperadores)Convert.ToInt32(strRetorno);
                                string strResposta = Enumerador.RecuperaDescricao(enuRetornos);
                                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + String.Format("Falha na auditoria. Resposta transação {0}: ", strResposta), Componentes.Logger.CategoriaLogAplicacao.Alertas);
                            }
                        }
                        // The scale's sequence bytes are appended after the status code. This
                        // happens even when storing failed, e.g. Error followed by the sequence.
                        strRetorno += Metodos.ConvertByteListToString(estruturaInfoPesagemBalancaVersao201501.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial);
                    }
                }
            }
            catch (Exception ex)
            {
                strRetorno = ((int)RetornosOperadores.Error).ToString();
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + "Não salvou a transação. Erro: " + Metodos.NullAsString(ex.Message) + "  - Transação: " + dados + " - IP Balança: " + Metodos.NullAsString(IpBalanca), Componentes.Logger.CategoriaLogAplicacao.LogCritico);
            }
            return strRetorno;

        }
        /// <summary>
        /// Stores one decoded record for this store. The bool acumulaDados, taken from
        /// configuration by the callers, decides whether totals are also accumulated on receipt.
        /// </summary>
        private bool RegistraTransacao(TransacaoBalancaTO trasacaobalanca, bool acumulaDados)
        {
            bool retorno = false;
            using (TransacaoBalancaNegocio TransacaoBalancaNegocio = new TransacaoBalancaNegocio(NumeroUnidadeNegocio))
            {
                TransacaoBalancaNegocio.TransacaoBalanca = trasacaobalanca;
                retorno = TransacaoBalancaNegocio.RegistraTransacao(false, acumulaDados);
            }
            return retorno;
        }
        /// <summary>
        /// Decodes the basic transaction block into a TransacaoBalancaTO. A parse failure inside
        /// the try is logged and returns null. The "AAA,AAA" check sits outside the try, so that
        /// error reaches the caller as an exception.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(InfoTransacao dados, string dadosParaLog)
        {
            TransacaoBalancaTO trasacaobalanca = new TransacaoBalancaTO();

            // The comparison is upper-cased, so "aaa,aaa" is rejected too.
            if (Metodos.ConvertByteListToString(dados.PesoQuantidade).ToUpper() == "AAA,AAA")
            {
                throw new Exception("Erro na estrutura da transação");
            }

            try
            {
                DateTime dataTransacao = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Data));
                DateTime horaTransacao = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Hora));

                //Juntando as informações da data e da hora vindo da balança
                DateTime dataHora = new DateTime(dataTransacao.Year, dataTransacao.Month, dataTransacao.Day, horaTransacao.TimeOfDay.Hours, horaTransacao.TimeOfDay.Minutes, horaTransacao.TimeOfDay.Seconds);

                trasacaobalanca.Data = dataHora;
                trasacaobalanca.Peso = 0;
                trasacaobalanca.Quantidade = 0;

                // TipoItem packs two values into one byte. For example, 0x42 gives sale type 2
                // from the low nibble and a high nibble of 4.
                TipoVendaEnum tipoItem = (TipoVendaEnum)(dados.TipoItem & 0x0F); //filtra para que os bits 0 a 3 indiquem o tipo da venda
                // Only a high nibble of exactly 4 means cancelled. Any other high nibble is
                // treated as finalized.
                bool cancelado = ((dados.TipoItem & 0xF0) == 0x40); // quando os bits 4 a 7 são iguais a 4 então o item foi cancelado

                if (cancelado)
                    trasacaobalanca.Situacao = SituacaoTransacaoBalancaEnum.CANCELADA;
                else
                    trasacaobalanca.Situacao = SituacaoTransacaoBalancaEnum.FINALIZADA;

                trasacaobalanca.TipoDavenda = (Int32)tipoItem;

                // Weight-based types fill Peso, and count-based types fill Quantidade. Any other
                // type leaves both at the zero set above. Here QUEBRA_2 counts as weight and
                // QUEBRA as a count.
                switch (tipoItem)
                {
                    case TipoVendaEnum.PESAGEM:
                    case TipoVendaEnum.BALANCA_LIVRE:
                    case TipoVendaEnum.DADOS_PROPRIO:
                    case TipoVendaEnum.BALANCA_LIVRE_2:
                    case TipoVendaEnum.QUEBRA_2:
                        {
                            trasacaobalanca.Peso = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                            break;
                        }
                    case TipoVendaEnum.PORCIONADO:
                    case TipoVendaEnum.PORCIONADO_2:
                    case TipoVendaEnum.QUEBRA:
                        {
                            // The count must be plain integer text. Text such as "1,500" throws
                            // and makes the method return null.
                            trasacaobalanca.Quantidade = Convert.ToInt32(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                            break;
                        }

                }

                //Obtem o Valor Preço Total
                trasacaobalanca.PrecoTotal = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoTotal));

                //Obtem o Valor Preço do Item
                trasacaobalanca.Preco = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoItem));

                //Descricao do item
                trasacaobalanca.Descritivo = Metodos.ConvertByteListToString(dados.Descritivo).Trim();

                //Número da balança
                trasacaobalanca.Balanca = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Balanca));

                //Operador
                trasacaobalanca.Operador = null;
                string dadoOperador = Metodos.ConvertByteListToString(dados.Operador).Replace(Metodos.NULO, String.Empty).Trim();
                // The operator is accepted only if it is found by name (OPE_OPERADOR). If it is
                // not found, Operador stays null and CodigoDoOperador keeps its default. The audit
                // later checks that code.
                if (dadoOperador.Length > 0)
                {
                    using (OperadorNegocio ope = new OperadorNegocio(NumeroUnidadeNegocio))
                    {
                        if (ope.Localiza("OPE_OPERADOR", dadoOperador))
                        {
                            trasacaobalanca.Operador = dadoOperador;
                            trasacaobalanca.CodigoDoOperador = ope.Codigo;
                        }
                    }
                }

                //Codigo do Item
                trasacaobalanca.Item = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Item));

                trasacaobalanca.LojaID = NumeroUnidadeNegocio.ToString();
                // The basic block has no expiry, lot or tare. The 201501 overload fills them in
                // afterwards.
                trasacaobalanca.DataValidade = null;
                trasacaobalanca.Lote = String.Empty;

                trasacaobalanca.PesoTara = 0;

                //Seta o flag para controle no banco
                using (FuncionalidadesSistemaNegocio fun = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                {
                    // The flag is true exactly when the GERENCIADOR_WEB_TRABALHA_COM_NOVO_SPED
                    // feature is off for this store.
                    trasacaobalanca.EnviadaCKExperts = !fun.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.GERENCIADOR_WEB_TRABALHA_COM_NOVO_SPED);
                }
                return trasacaobalanca;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + ex.Message + " - MontaTransacaoBalancaTO - IP Balanca: " + Metodos.NullAsString(IpBalanca) + " " + Metodos.NullAsString(dadosParaLog), Componentes.Logger.CategoriaLogAplicacao.LogCritico);
                return null;
            }
        }
        /// <summary>
        /// Decodes the 201501 weighing layout. It reuses the basic decoder for the shared fields,
        /// then adds expiry, sequence, lot, tare and break mode. Any failure, including the
        /// "AAA,AAA" exception from the inner call, is logged here and returns null.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(InfoPesagemBalancaVersao201501 dados, string dadosParaLog)
        {
            try
            {
                TransacaoBalancaTO trasacaobalanca = MontaTransacaoBalancaTO(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao, dadosParaLog);
                if (trasacaobalanca != null)
                {
                    string dataValidade = Metodos.ConvertByteListToString(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.DataValidade);
                    string horaValidade = Metodos.ConvertByteListToString(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.HoraValidade);

                    trasacaobalanca.DataValidade = null;
                    // An empty date or "00/00/00" means no expiry, so DataValidade stays null.
                    if (dataValidade != String.Empty && dataValidade != CONSTANTES.DATA_VALIDADE_ZERO)
                    {
                        DateTime dataValid = Funcoes.ConvertParaDateTimeBR(dataValidade);
                        DateTime horaValid = Funcoes.ConvertParaDateTimeBR(horaValidade);
                        trasacaobalanca.DataValidade = new DateTime(dataValid.Year, dataValid.Month, dataValid.Day, horaValid.TimeOfDay.Hours, horaValid.TimeOfDay.Minutes, horaValid.TimeOfDay.Seconds);
                    }

                    // Sequencial is four raw bytes read as an Int32 in the machine's byte order.
                    // The value -1 (all bytes 0xFF) marks a missing sequence, and then
                    // SequenciaBalanca is left unset.
                    Int32 seqBalanca = BitConverter.ToInt32(dados.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial, 0);
                    if (seqBalanca != -1)
                        trasacaobalanca.SequenciaBalanca = seqBalanca;

                    string lote = Metodos.ConvertByteListToString(dados.InfoPesagemBalancaComLote.Lote).Replace(Metodos.NULO, String.Empty).Trim();
                    trasacaobalanca.Lote = lote.Length == 0 ? String.Empty : lote;

                    string pesotara = Metodos.ConvertByteListToString(dados.PesoTara).Replace(Metodos.NULO, String.Empty).Trim();
                    // A tare that is blank or all NUL becomes 0 instead of failing the decimal
                    // parse.
                    trasacaobalanca.PesoTara = pesotara.Length == 0 ? 0 : Funcoes.ConvertParaDecimalBR(pesotara);

                    // ModoQuebra is derived after decoding. Trata_PesagemRealizada reads it to
                    // skip the operator audit.
                    trasacaobalanca.ModoQuebra = trasacaobalanca.TipoDavenda == (int)TipoVendaEnum.QUEBRA
                                                    || trasacaobalanca.TipoDavenda == (int)TipoVendaEnum.QUEBRA_2;

                    return trasacaobalanca;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + ex.Message + " - MontaTransacaoBalancaTO - IP Balança: " + Metodos.NullAsString(IpBalanca) + " " + Metodos.NullAsString(dadosParaLog), Componentes.Logger.CategoriaLogAplicacao.LogCritico);
                return null;
            }
        }
        /// <summary>
        /// Turns a received payload into a fixed-layout struct. The operator encryption is removed
        /// first. The text is then copied byte by byte into a buffer the size of T and marshalled
        /// into T. Errors are logged with the raw payload and rethrown.
        /// </summary>
        public static T MontaEstruturaTransacao<T>(string dados) where T : new()
        {
            try
            {
                T infoTransacao = new T();
                string dadosString = String.Empty;
                dadosString = CriptografiaMGV6.RetiraCriptografiaOperador(dados);

                byte[] b = new byte[Marshal.SizeOf(typeof(T))];
                // The buffer starts zeroed, so a payload shorter than the struct leaves its
                // trailing fields as zero bytes.
                Metodos.MemSet(b, 0);
                byte[] bytesDados = Metodos.ConvertStringToByteList(dadosString);
                int len = bytesDados.Length;
                // A payload longer than the struct is cut to the struct size, and the extra bytes
                // are ignored. For example, a 200-byte text into a 180-byte struct copies 180
                // bytes.
                if (bytesDados.Length > b.Length)
                    len = b.Length;
                Buffer.BlockCopy(bytesDados, 0, b, 0, len);

                object bn = (object)infoTransacao;
                Metodos.ByteArrayToStructure(b, ref bn);
                infoTransacao = (T)bn;

                return infoTransacao;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW(ex.Message + " - " + dados, Componentes.Logger.CategoriaLogAplicacao.LogCritico);
                throw ex;
            }
        }
        #endregion
        #region Handle Controle de carga automatica
        /// <summary>
        /// Compares the load number reported by a scale with the one the program recorded. If they
        /// differ and automatic loading is enabled for this store, it saves a reload request for
        /// the scale.
        /// </summary>
        public void Trata_NumeroDeCarga(DadosLojaEBalanca dadosLojaBalanca, int balancaNumeroCarga, int possivelNumeroCargaPrix5)
        {
            bool diferenca = (dadosLojaBalanca.numeroCargaPrograma != balancaNumeroCarga);
            bool workaroundEspecial = false;

            if (diferenca)   // primeiro verificamos se o número de carga da balança é diferente do número de carga do programma para saber se há necessidade de atualizar alguma coisa
            {
                // Prix 5 scales may report the number in a second position. If that one matches,
                // no reload is requested, and only a log line notes the special case.
                if (dadosLojaBalanca.CodigoTipoBalanca == (int)TipoBalancaEnum.PRIX_5)//Guardamos um possível número de carga que o Prix 5 está enviando para "re-testar" mais abaixo caso a balança não tenha sido achada na loja no gerenciador web.
                {
                    diferenca = (dadosLojaBalanca.numeroCargaPrograma != possivelNumeroCargaPrix5);
                    workaroundEspecial = !diferenca;
                }
            }

            if (diferenca)   // primeiro verificamos se o número de carga da balança é diferente do número de carga do programma para saber se há necessidade de atualizar alguma coisa
            {
                if (CargaAutomaticaLigada())    // depois verificamos se a funcionalidade está habilitada
                {
                    string msg = String.Format("Número de carga diferente. Na balança {0}: n.carga={1} - Na mesma balança da loja {2}: n.carga={3}",
                        dadosLojaBalanca.codigoBalanca, balancaNumeroCarga,
                        dadosLojaBalanca.loja.CodigoInt, dadosLojaBalanca.numeroCargaPrograma);
                    msg = MontaLog(System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().ToString(), msg);
                    LoggerApp.GeraLog(msg, Componentes.Logger.CategoriaLogAplicacao.LogSistemaDebug, InformacoesMGV.ModoCentral, true);

                    using (BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        BalancaTO balanca = balNeg.SelecionaPorCodigo(dadosLojaBalanca.codigoBalanca, false);

                        // A request is saved only for a scale that exists in this store and is
                        // active.
                        if (balanca != null && balanca.Ativa)//pra não chegar no 1111
                        {
                            using (ConfiguracaoComunicacaoNegocio confComBalNeg = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
                            {
                                // A reported load number of 0 makes the request a timed one.
                                bool temporizar = balancaNumeroCarga == 0;  // quando o número de carga é zero então a carga é temporizada
                                confComBalNeg.SalvaPedidoCargaAutomatica(dadosLojaBalanca.codigoBalanca, balancaNumeroCarga, temporizar);
                            }
                        }
                    }
                }
            }
            else if (workaroundEspecial)
            {
                if (CargaAutomaticaLigada())
                {
                    string msg = String.Format("Número de carga diferente. Na balança {0}: n.carga={1} - Na mesma balança da loja {2}: n.carga={3}",
                        dadosLojaBalanca.codigoBalanca, balancaNumeroCarga,
                        dadosLojaBalanca.loja.CodigoInt, dadosLojaBalanca.numeroCargaPrograma);
                    msg = MontaLog(System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().ToString(), msg);
                    msg += " - Workaround especial para Prix 5 aplicado. Não foi necessário efetuar a carga automática.";
                    LoggerApp.GeraLog(msg, Componentes.Logger.CategoriaLogAplicacao.LogSistemaDebug, InformacoesMGV.ModoCentral, true);
                }
            }
        }
        private bool CargaAutomaticaLigada()
        {
            bool resp = false;
            using (FuncionalidadesSistemaNegocio funcSisNeg = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
            {
                resp = funcSisNeg.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.ATIVA_CARGA_AUTOMATICA);
            }
            return resp;
        }
        #endregion
        #region metodos AUXILIARES 
        /// <summary>
        /// Searches every store for a scale with this IP, and the first store that matches wins. It
        /// returns null when no store matches or when any error occurs, and the error is logged.
        /// </summary>
        public static DadosLojaEBalanca EncontraBalancaPorIP(string ip, bool carregaNumeroDeCarga = true)
        {
            try
            {
                List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas("");
                foreach (var loja in lojas)
                {
                    using (BalancaNegocio balNeg = new BalancaNegocio(loja.CodigoInt))
                    {
                        Int32 codBalanca = balNeg.SelecionaPorEnderecoIPBaseOficial(ip);
                        if (codBalanca != -1)
                        {
                            DadosLojaEBalanca dadosLojaBalanca = new DadosLojaEBalanca();
                            dadosLojaBalanca.balancaIP = ip;
                            dadosLojaBalanca.codigoBalanca = codBalanca;
                            dadosLojaBalanca.loja = loja;
                            dadosLojaBalanca.vigencia = DateTime.Now;

                            if (carregaNumeroDeCarga)
                            {
                                Tuple<int, int> cargaProgramaTabelaSupervis = balNeg.SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(codBalanca, false);
                                dadosLojaBalanca.numeroCargaPrograma = cargaProgramaTabelaSupervis.Item1;
                            }
                            else
                                dadosLojaBalanca.numeroCargaPrograma = 0;

                            return dadosLojaBalanca;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW(ex.Message, Componentes.Logger.CategoriaLogAplicacao.LogCritico);
            }

            return null;
        }
        private static string MontaLog(string metodo, string classe, string msg)
        {
            return String.Format("Gerenciador Web - Método: {0} - Classe: {1} - Msg: {2}", metodo, classe, msg);
        }
        #endregion
        #region Auditoria OPE

        /// <summary>
        /// Valida se o operador foi cadastrado no MGV.
        /// </summary>
        private bool OperadorValido(string operador, int codigoBal, bool auditoria = false)
        {
            bool valido = true;
            using (ConfiguracaoAplicacaoNegocio app = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                NivelGerencOperadoresEnum nivelGerencOperadores = app.ObtemNivelGerenciamentoOperadores();
                if (nivelGerencOperadores == NivelGerencOperadoresEnum.NA_BALANCA ||
                    nivelGerencOperadores == NivelGerencOperadoresEnum.NA_BALANCA_NO_ECF ||
                    nivelGerencOperadores == NivelGerencOperadoresEnum.NO_ECF)
                {
                    using (BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        bool ativaGerencOperadores = false;
                        BalancaTO current = balNeg.SelecionaPorCodigo(codigoBal, false);

                        using (ParametroBalancaNegocio parambal = new ParametroBalancaNegocio(NumeroUnidadeNegocio))
                        {
                            ParametroBalancaTO param = parambal.SelecionaPorCodigo(current.CodParametro);
                            ativaGerencOperadores = param.AtivaGerenciamentoOperadores;
                        }

                        if (ativaGerencOperadores)
                        {
                            using (OperadorNegocio ope = new OperadorNegocio(NumeroUnidadeNegocio))
                            {
                                valido = ope.Localiza("OPE_CODIGO", operador);
                            }

                            if (!valido)
                            {
                                if (balNeg.VerificaSeBalancaTrabalhaComOperadores(codigoBal))
                                {
                                    valido = false;
                                }
                            }
                        }
                    }
                }
            }

            return valido;
        }
        #endregion
        #region Auditorias com OPCODE        

        /// <summary>
        /// Stores a copy of a 201501 record re-encoded as the text layout InfoTransacaoRaw, tagged
        /// with opCode. Decode or save exceptions return NaoTrataTransacao, while a failed save
        /// returns Error.
        /// </summary>
        public int Trata_TransacaoRaw(string opCode, string dados)
        {
            int retorna = (int)RetornosOperadores.NaoTrataTransacao;
            try
            {
                using (TransacoesBalRawNegocio trans = new TransacoesBalRawNegocio(NumeroUnidadeNegocio))
                {
                    InfoTransacaoRaw transacao = new InfoTransacaoRaw();
                    InfoPesagemBalancaVersao201501 estruturaInfoTransacao = MontaEstruturaTransacao<InfoPesagemBalancaVersao201501>(dados);
                    // The raw struct is built by marshalling a zeroed array, so its fixed-size
                    // arrays exist with their declared lengths. Each BlockCopy below copies
                    // exactly the destination's length.
                    int tamEstrutura = Marshal.SizeOf(typeof(InfoTransacaoRaw));
                    byte[] b = new byte[tamEstrutura];
                    object bn = (object)transacao;
                    Metodos.ByteArrayToStructure(b, ref bn);
                    transacao = (InfoTransacaoRaw)bn;

                    transacao.OpCode = Metodos.ConvertStringToByteList(opCode);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Operador, 0,
                        transacao.Operador, 0, transacao.Operador.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Balanca, 0,
                        transacao.Balanca, 0, transacao.Balanca.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Data, 0,
                        transacao.Data, 0, transacao.Data.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Hora, 0,
                        transacao.Hora, 0, transacao.Hora.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Item, 0,
                        transacao.Item, 0, transacao.Item.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.Descritivo, 0,
                        transacao.Descritivo, 0, transacao.Descritivo.Length);

                    // Only the sale-type nibble is kept, written as an ASCII digit. For example,
                    // 0x42 & 0x0F = 2, and 2 | '0' gives '2'. The cancelled flag in the high
                    // nibble does not carry into the raw copy.
                    transacao.TipoItem = Convert.ToByte((estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.TipoItem & 0x0F) | '0');

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PesoQuantidade, 0,
                        transacao.PesoQuantidade, 0, transacao.PesoQuantidade.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PrecoItem, 0,
                        transacao.PrecoItem, 0, transacao.PrecoItem.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.InfoTransacao.PrecoTotal, 0,
                        transacao.PrecoTotal, 0, transacao.PrecoTotal.Length);

                    // Configuracao is stored the same way, as a single ASCII digit from its low
                    // nibble.
                    transacao.Configuracao = Convert.ToByte((estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.Configuracao & 0x0F) | '0');

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.DataValidade, 0,
                        transacao.DataValidade, 0, transacao.DataValidade.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.HoraValidade, 0,
                        transacao.HoraValidade, 0, transacao.HoraValidade.Length);

                    Int32 transId = BitConverter.ToInt32(estruturaInfoTransacao.InfoPesagemBalancaComLote.InfoPesagemBalanca.Sequencial, 0);
                    if (transId != -1)
                    {
                        // A decimal Int32 can need 10 characters (2147483647), more than the 4
                        // source bytes. It is written as text right-aligned in Sequencial, e.g.
                        // 1234 becomes "      1234". When the sequence is -1 the field stays
                        // zeroed.
                        byte[] bSequencia = Metodos.ConvertStringToByteList(transId.ToString().PadLeft(10)); //pode ser maior que 4 bytes
                        int offset = transacao.Sequencial.Length - bSequencia.Length;

                        Buffer.BlockCopy(bSequencia, 0,
                           transacao.Sequencial, offset, bSequencia.Length);
                    }

                    Buffer.BlockCopy(estruturaInfoTransacao.InfoPesagemBalancaComLote.Lote, 0,
                        transacao.Lote, 0, transacao.Lote.Length);

                    Buffer.BlockCopy(estruturaInfoTransacao.PesoTara, 0,
                        transacao.PesoTara, 0, transacao.PesoTara.Length);

                    byte[] dadosSerializados = Metodos.StructureToByteArray(transacao);
                    trans.Entidade = new TransacaoBalancaRawTO();
                    // NUL bytes become spaces and the ends are trimmed before saving, so the
                    // stored text holds no NULs.
                    trans.Entidade.DadoOriginal = Metodos.ConvertByteListToString(dadosSerializados).Replace(CONSTANTES.NULO, " ").Trim();
                    trans.Entidade.Data = DateTime.Now;
                    trans.Entidade.EnviadoGlobal = false;
                    trans.NovoRegistro = true;
                    if (!trans.Salva())
                    {
                        LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + "Não salvou a transação. Erro: " + Metodos.NullAsString(trans.MensagemErroCadastro) + "  - Transação: " + dados, Componentes.Logger.CategoriaLogAplicacao.LogCritico);
                        retorna = (int)RetornosOperadores.Error;
                    }
                    else
                        retorna = (int)RetornosOperadores.Success;

                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + "Método Trata_TransacaoRaw - Não salvou a transação. Erro: " + ex.Message + "  - Transação: " + dados, Componentes.Logger.CategoriaLogAplicacao.LogCritico);
                retorna = (int)RetornosOperadores.NaoTrataTransacao;
            }

            if (MgvIni.GW_GeraLogDebug)
            {
                RetornosOperadores enuRetornos = (RetornosOperadores)Convert.ToInt32(retorna);
                string strResposta = Enumerador.RecuperaDescricao(enuRetornos);
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + String.Format("Resposta transação {0}: ", strResposta), Componentes.Logger.CategoriaLogAplicacao.Alertas);
            }
            return retorna;
        }

        /// <summary>
        /// Decodes a batch of raw records. Records that fail to decode or carry a non-transaction
        /// opcode are left out of the result. An exception outside those is logged and rethrown, so
        /// nothing is returned for the batch.
        /// </summary>
        public List<AbstractTO> Trata_Transacao_WS(IEnumerable<byte[]> transacoes)
        {
            try
            {
                List<AbstractTO> retorno = new List<AbstractTO>();
                foreach (var transByte in transacoes)
                {
                    InfoTransacaoRaw estruturaInfoTransacao = MontaEstruturaInfoTransacaoRaw(transByte);
                    TransacaoBalancaTO trasacaobalanca = MontaTransacaoBalancaTO(estruturaInfoTransacao, null);
                    if (trasacaobalanca != null)
                        retorno.Add(trasacaobalanca);
                }
                return retorno;

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.LogCritico, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, true);
                throw ex;
            }
        }

        /// <summary>
        /// Marshals the bytes straight into the raw struct. No decryption or length adjustment is
        /// done here, unlike MontaEstruturaTransacao.
        /// </summary>
        public static InfoTransacaoRaw MontaEstruturaInfoTransacaoRaw(byte[] dados)
        {
            InfoTransacaoRaw transacao = new InfoTransacaoRaw();
            object bn = (object)transacao;
            Metodos.ByteArrayToStructure(dados, ref bn);
            transacao = (InfoTransacaoRaw)bn;
            return transacao;
        }

        /// <summary>
        /// Decodes the text layout produced by Trata_TransacaoRaw. Here TipoItem and Sequencial are
        /// ASCII text, not packed bits and raw bytes.
        /// </summary>
        public TransacaoBalancaTO MontaTransacaoBalancaTO(InfoTransacaoRaw dados, string dadosParaLog)
        {
            TransacaoBalancaTO trasacaobalanca = new TransacaoBalancaTO();

            if (Metodos.ConvertByteListToString(dados.PesoQuantidade).ToUpper() == "AAA,AAA")
            {
                throw new Exception("Erro na estrutura da transação");
            }

            try
            {
                OpcodeGerenciadorWebEnum opCode = (OpcodeGerenciadorWebEnum)Convert.ToInt32(Metodos.ConvertByteListToString(dados.OpCode));
                // Only the transaction opcodes listed in EhOpCodeTransacao are decoded. Any other
                // opcode gives null without an error.
                if (!EhOpCodeTransacao(opCode))
                {
                    trasacaobalanca = null;
                    return null;
                }
                DateTime dataTransacao = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Data));
                DateTime horaTransacao = Funcoes.ConvertParaDateTimeBR(Metodos.ConvertByteListToString(dados.Hora));

                //Juntando as informações da data e da hora vindo da balança
                DateTime dataHora = new DateTime(dataTransacao.Year, dataTransacao.Month, dataTransacao.Day, horaTransacao.TimeOfDay.Hours, horaTransacao.TimeOfDay.Minutes, horaTransacao.TimeOfDay.Seconds);

                trasacaobalanca.Data = dataHora;
                trasacaobalanca.Peso = 0;
                trasacaobalanca.Quantidade = 0;

                // TipoItem must be a single ASCII digit, as written by Trata_TransacaoRaw. A
                // non-digit throws, and the method then returns null.
                TipoVendaEnum tipoItem = (TipoVendaEnum)Convert.ToInt32(Convert.ToChar(dados.TipoItem).ToString());

                // QUEBRA_2 is not listed here, so on this path neither weight nor quantity is
                // filled for it.
                switch (tipoItem)
                {
                    case TipoVendaEnum.PESAGEM:
                    case TipoVendaEnum.BALANCA_LIVRE:
                    case TipoVendaEnum.DADOS_PROPRIO:
                    case TipoVendaEnum.BALANCA_LIVRE_2:
                        {
                            trasacaobalanca.Peso = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                            break;
                        }
                    case TipoVendaEnum.PORCIONADO:
                    case TipoVendaEnum.PORCIONADO_2:
                    case TipoVendaEnum.QUEBRA:
                        {
                            trasacaobalanca.Quantidade = Convert.ToInt32(Metodos.ConvertByteListToString(dados.PesoQuantidade));
                            break;
                        }

                }

                //Obtem o Valor Preço Total
                trasacaobalanca.PrecoTotal = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoTotal));

                //Obtem o Valor Preço do Item
                trasacaobalanca.Preco = Funcoes.ConvertParaDecimalBR(Metodos.ConvertByteListToString(dados.PrecoItem));

                //Descricao do item
                trasacaobalanca.Descritivo = Metodos.ConvertByteListToString(dados.Descritivo);

                //Número da balança
                trasacaobalanca.Balanca = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Balanca));

                //Operador
                trasacaobalanca.Operador = null;
                string dadoOperador = Metodos.ConvertByteListToString(dados.Operador).Replace(Metodos.NULO, String.Empty).Trim();

                // Unlike the binary path, the operator text is kept even when no operator with
                // that name is found. Only CodigoDoOperador depends on the lookup.
                trasacaobalanca.Operador = dadoOperador;
                if (dadoOperador.Length > 0)
                {
                    using (OperadorNegocio ope = new OperadorNegocio(NumeroUnidadeNegocio))
                    {
                        if (ope.Localiza("OPE_OPERADOR", dadoOperador))
                        {
                            trasacaobalanca.Operador = dadoOperador;
                            trasacaobalanca.CodigoDoOperador = ope.Codigo;
                        }
                    }
                }

                //Codigo do Item
                trasacaobalanca.Item = Convert.ToInt32(Metodos.ConvertByteListToString(dados.Item));

                trasacaobalanca.LojaID = NumeroUnidadeNegocio.ToString();

                string dataValidadeStr = Metodos.ConvertByteListToString(dados.DataValidade).Trim();
                string horaValidadeStr = Metodos.ConvertByteListToString(dados.HoraValidade).Trim();

                trasacaobalanca.DataValidade = null;
                if (dataValidadeStr != String.Empty && dataValidadeStr != CONSTANTES.DATA_VALIDADE_ZERO) //Caso esteja preenchido a data
                {
                    DateTime dataValidade = Funcoes.ConvertParaDateTimeBR(dataValidadeStr);
                    DateTime horaValidade = Funcoes.ConvertParaDateTimeBR(horaValidadeStr);
                    trasacaobalanca.DataValidade = new DateTime(dataValidade.Year, dataValidade.Month, dataValidade.Day, horaValidade.TimeOfDay.Hours, horaValidade.TimeOfDay.Minutes, horaValidade.TimeOfDay.Seconds);
                }

                // A blank or non-numeric sequence leaves SequenciaBalanca unset instead of failing
                // the record. A value of exactly -1 is ignored too.
                string seqBalanca = Metodos.ConvertByteListToString(dados.Sequencial).Trim();
                if (!String.IsNullOrEmpty(seqBalanca))
                {
                    Int32 transId = -1;
                    try
                    {
                        transId = Convert.ToInt32(seqBalanca);
                    }
                    catch
                    {
                        transId = -1;
                    }

                    if (transId != -1)
                        trasacaobalanca.SequenciaBalanca = transId;
                }

                string lote = Metodos.ConvertByteListToString(dados.Lote).Replace(Metodos.NULO, String.Empty).Trim();
                trasacaobalanca.Lote = lote.Length == 0 ? String.Empty : lote;

                string pesotara = Metodos.ConvertByteListToString(dados.PesoTara).Replace(Metodos.NULO, String.Empty).Trim();
                trasacaobalanca.PesoTara = pesotara.Length == 0 ? 0 : Funcoes.ConvertParaDecimalBR(pesotara);

                //Seta o flag para controle no banco
                using (FuncionalidadesSistemaNegocio fun = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                {
                    trasacaobalanca.EnviadaCKExperts = !fun.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.GERENCIADOR_WEB_TRABALHA_COM_NOVO_SPED);
                }
                return trasacaobalanca;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogGW(String.Format("Loja: {0} - ", NumeroUnidadeNegocio) + ex.Message + " - IP Balança: " + Metodos.NullAsString(IpBalanca) + " " + Metodos.NullAsString(dadosParaLog), Componentes.Logger.CategoriaLogAplicacao.LogCritico);
                return null;
            }
        }
        private bool EhOpCodeTransacao(OpcodeGerenciadorWebEnum opcode)
        {
            switch (opcode)
            {
                case OpcodeGerenciadorWebEnum.TRANSACOES_EM_LOTE_VERSAO_201510:
                case OpcodeGerenciadorWebEnum.BALANCA_TRANSACAO:
                case OpcodeGerenciadorWebEnum.BALANCA_TRANSACAO_CRIPTOGRAFADA:
                    return true;

            }
            return false;
        }
        #endregion
    }
}
