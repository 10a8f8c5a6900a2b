/*
 * Builds HTML alert bodies for the store's scales and for transactions with validity dates, saves
 * outgoing mail with the store's email account settings, and starts and stops the store's worker
 * thread. MontaCorpoEmail reads resultadoBalancasPrix, keeps the scales whose state fits the alert
 * type, and appends a footer taken from the communication configuration. MontaCorpoEmailValidade
 * turns a transaction list into an HTML table. Either body is then handed to a FazEnvioEmail
 * overload, which finds the account by code and copies its SMTP settings into a new mail entity.
 * Inicializa stores the connection data and runs ControleLoja on a background thread; Encerra
 * closes the network manager, clears the running flags through NotificaEncerramento and records
 * the shutdown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Mail;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
namespace Controle.Controller
{
    /// <summary>
    /// Classe que controla as ações na loja
    /// </summary>
    partial class LojaController
    {

        /// <summary>
        /// Integer codes passed to TraducaoAlnolor to fetch translated text;
        /// MontaCorpoEmailValidade uses the column codes to build its table header.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_ASSUNTO_EMAIL_VALIDADE_SUPERVISOR = 2002023;
            public const int TAG_ASSUNTO_EMAIL_PRODUTOS_PARA_VENCER = 2002033;
            public const int TAG_LOJA = 2002024;
            public const int TAG_ITEM = 2002026;
            public const int TAG_DESCRICAO = 2002027;
            public const int TAG_SEQUENCIAL = 2002028;
            public const int TAG_BALANCA = 2002029;
            public const int TAG_DEPTO = 2002030;
            public const int TAG_DT_VENCIMENTO = 2002031;
            public const int TAG_SITUACAO = 2002032;
            public const int TAG_EMAIL_ITENS = 2002043;
            public const int TAG_TOTAL_ITENS = 2002044;
            public const int TAG_EMAIL_ITENS_VENCIDOS = 2002045;
            public const int MAX_LAYERS_TECLADO = 20;

            /// <summary>
            /// Format pattern for a serial port name: string.Format(PORTA_COM, 3) yields "COM3".
            /// </summary>
            public const string PORTA_COM = "COM{0}";
        }

        private string MontaCorpoEmail(ConfiguracaoEmailAlertaNegocio emailAlerta, ConfiguracaoComunicacaoTO configuracao)
        {
            // Maps each scale state to a translated message template, which is later formatted
            // with the scale code as {0}; a state missing from this map is left out of the body.
            Dictionary<EstadoComunicacaoBalancaEnum, string> tagsBalancas = new Dictionary<EstadoComunicacaoBalancaEnum, string>
                {
                    {EstadoComunicacaoBalancaEnum.ForaArea, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002017)},
                    {EstadoComunicacaoBalancaEnum.Inconsistente, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002038)},
                    {EstadoComunicacaoBalancaEnum.IpRepetido, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002040)},
                    {EstadoComunicacaoBalancaEnum.Offline, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002018)},
                    {EstadoComunicacaoBalancaEnum.OfflinePorCerca, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002039)},
                    {EstadoComunicacaoBalancaEnum.OfflinePorPing, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002041)},
                    {EstadoComunicacaoBalancaEnum.OkHost, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002020)},
                    {EstadoComunicacaoBalancaEnum.Online, TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002021)}
                };

            // The configured alert text opens the body, and lines are separated with <br> because
            // the body is HTML.
            string corpoEmailComTags = emailAlerta.Entidade.Mensagem + "<br>";

            // Scales are listed in ascending Codigo order, and ToList builds the sorted list
            // before the loop body runs.
            foreach (BalancaPrix balanca in resultadoBalancasPrix.OrderBy(b => b.Codigo).ToList())
            {
                bool verificaBalanca = false;
                // The alert type decides which states qualify. Example: with FalhaComunicacao,
                // scale 1 in OfflinePorPing and scale 3 in Online give one line for scale 1 only.
                // Types not listed leave verificaBalanca false, so the body gets only the message
                // and the footer.
                switch ((TipoEmailEnum)emailAlerta.Entidade.TipoEmailAlerta)
                {
                    case TipoEmailEnum.FalhaComunicacao:
                        verificaBalanca = (balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.Offline) ||
                                       (balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.OfflinePorCerca) ||
                                       (balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.OfflinePorPing);
                        break;
                    case TipoEmailEnum.FalhaListaPrecos:
                        verificaBalanca = (balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.ForaArea) ||
                                       (balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.Inconsistente) ||
                                       (balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.IpRepetido);
                        break;
                    // Firmware and package failures accept every state, but states absent from
                    // tagsBalancas are still dropped by the check below.
                    case TipoEmailEnum.FalhaAtualizacaoFirmware:
                    case TipoEmailEnum.FalhaPacotes:
                        verificaBalanca = true;
                        break;
                }

                if (verificaBalanca &&
                    tagsBalancas.ContainsKey(balanca.EstadoBalanca))
                {
                    corpoEmailComTags += string.Format(tagsBalancas[balanca.EstadoBalanca], balanca.Codigo) + "<br>";
                }
            }
            // Footer: translated labels followed by the configuration's Codigo, Data, Solicitante
            // and Programa, each on its own HTML line.
            corpoEmailComTags += "<br><br>"
                               + TraducaoAlnolor.TraduzTagCache(2002046, "")
                               + TraducaoAlnolor.TraduzTagCache(2002049, "")
                               + configuracao.Codigo + "<br>" +
                               TraducaoAlnolor.TraduzTagCache(2002050, "")
                               + configuracao.Data + "<br>" +
                               TraducaoAlnolor.TraduzTagCache(2002055, "")
                               + configuracao.Solicitante + "<br>" +
                               TraducaoAlnolor.TraduzTagCache(2002056, "")
                               + configuracao.Programa;
            return corpoEmailComTags;
        }

        /// <summary>
        /// Renders the transactions as one HTML table with a single header row, one row per
        /// transaction in list order; an empty list returns an empty string with no table.
        /// </summary>
        private string MontaCorpoEmailValidade(List<TransacaoBalancaTO> listaTransacoes)
        {
            // Tags are fetched once before the loop, and their colons are removed when they become
            // column headers.
            string tagItem = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ITEM);
            string tagSequencial = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SEQUENCIAL);
            string tagBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BALANCA);
            string tagDepto = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DEPTO);
            string tagDtVencimento = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DT_VENCIMENTO);
            string tagSituacao = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SITUACAO);

            StringBuilder sbEmail = new StringBuilder();
            int contador = 0;
            foreach (TransacaoBalancaTO transacao in listaTransacoes)
            {
                // The header is written only before the first row, so it appears once and only
                // when there is at least one transaction.
                if (contador == 0)//Coloca o cabeçalho
                {
                    sbEmail.AppendLine("<table border='1' bordercolor='black'>" +
                    "<tr align='center'><td>" + tagItem.Replace(":", "") +
                    "</td><td>" + tagSequencial.Replace(":", "") +
                    "</td><td>" + tagBalanca.Replace(":", "") +
                    "</td><td>" + tagDepto.Replace(":", "") +
                    "</td><td>" + tagDtVencimento.Replace(":", "") +
                    "</td><td>" + tagSituacao.Replace(":", "") + "</td></tr>");
                }
                // Zero-padded formats give fixed-width codes: item 42 becomes 00042 and scale 7
                // becomes 07. SequenciaBalanca and DataValidade are read with .Value, so a
                // transaction missing either throws InvalidOperationException and no body is
                // returned.
                sbEmail.AppendLine("<tr align='center'><td>" + transacao.Item.ToString("00000") + " - " + transacao.Descritivo +
                                "</td><td>" + transacao.SequenciaBalanca.Value.ToString("0000000") +
                                "</td><td>" + transacao.Balanca.ToString("00") +
                                "</td><td>" + transacao.CodigoDeptoItem + " - " + transacao.DescricaoDeptoItem +
                                "</td><td>" + transacao.DataValidade.Value.ToString("dd/MM/yyyy - HH:mm") +
                                "</td><td>" + transacao.SituacaoTransacaoTraduzida +
                                "</td></tr>");
                contador++;
            }
            // Closes the table only when the loop opened it.
            if (contador > 0)
                sbEmail.AppendLine("</table>");

            return sbEmail.ToString(); ;
        }

        /// <summary>
        /// Looks up the email account by code for this store. If it is found, the account's server,
        /// port, credentials, SSL and address settings are copied into a new FilaMailNegocio entity
        /// together with the given subject and body, and the entity is saved. An unknown code does
        /// nothing and logs nothing. Any exception is logged and swallowed, so callers never see a
        /// failure.
        /// </summary>
        private void FazEnvioEmail(int codigoEmail, string assunto, string corpoEmail)
        {
            try
            {
                using (ContaEmailNegocio emailNegocio = new ContaEmailNegocio(CodigoLojaInt))
                {
                    if (emailNegocio.Localiza(codigoEmail))
                    {
                        using (FilaMailNegocio fila = new FilaMailNegocio(CodigoLojaInt))
                        {
                            fila.Novo();
                            fila.Entidade.SmtpServer = emailNegocio.ServidorEmail;
                            fila.Entidade.SmtpServerPort = emailNegocio.PortaSMTP;
                            fila.Entidade.SmtpServerUser = emailNegocio.ContaUsuario;
                            fila.Entidade.SmtpServerPassword = emailNegocio.SenhaUsuario;
                            fila.Entidade.SmtpServerDomain = emailNegocio.Dominio;
                            fila.Entidade.SmtpAuthentication = emailNegocio.Autenticacao;
                            fila.Entidade.SmtpSsl = emailNegocio.SSL;
                            fila.Entidade.SmtpUserDefaultCredentials = emailNegocio.CredenciaisUsuario;
                            fila.Entidade.From = emailNegocio.EmailRemetente;
                            fila.Entidade.To = emailNegocio.EmailDestinatario;
                            fila.Entidade.NotificaEntrega = emailNegocio.NotificaEntrega;
                            fila.Entidade.Subject = assunto;
                            fila.Entidade.Body = corpoEmail;
                            fila.Salva();

                            // A false result from Salva is logged to the Mail category with the
                            // entity's registration error message.
                            if (!fila.Salva())
                            {
                                LoggerApp.GeraLog("Não foi possível enviar o email: " + fila.MensagemErroCadastro, CategoriaLogAplicacao.Mail, true, true);
                            }
                        }

                    }
                }

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
            }
        }
        
        /// <summary>
        /// An alert with TipoEmailAlerta 0 is skipped; otherwise its account code and subject are
        /// forwarded to the overload above.
        /// </summary>
        private void FazEnvioEmail(EmailAlertaTO emailAlerta, string corpoEmail)
        {
            if (emailAlerta.TipoEmailAlerta != 0)
            {
                FazEnvioEmail(emailAlerta.CodContaEmail, emailAlerta.Assunto, corpoEmail);
            }
        }
        /// <summary>
        /// Inicializa o gerenciador de rede, abre a loja e os gerenciadores
        /// </summary>
        public void Inicializa(string codigoLoja, string stringConexao, int qtdLojas, string stringConexaoBase)
        {

            try
            {
                // Connection data, store code and both running flags are stored before the thread
                // starts, so they are already set when ControleLoja begins.
                this._StringConexao = stringConexao;
                _StringConexaoBase = stringConexaoBase;
                this._CodigoLoja = codigoLoja;
                this._QuantidadeLojas = qtdLojas;
                this.LojaRodando = true;
                this.threadAtiva = true;

                // ControleLoja runs on a thread named with the store code; as a background thread
                // it does not keep the process alive.
                this.threadLoja = new System.Threading.Thread(this.ControleLoja);
                this.threadLoja.Name = string.Format("threadLoja_{0:0000}", CodigoLoja);
                this.threadLoja.IsBackground = true;
                this.threadLoja.Start();

                // The opening is recorded only after the thread has started. If any earlier step
                // throws, the exception is logged and no opening is recorded.
                using (AutoManagerMessageNegocio amm = new AutoManagerMessageNegocio(CodigoLojaInt))
                {
                    amm.RegistraInformativaSoftware(InformativaEnum.Abertura, AppsMGV7Enum.Controle, CodigoLojaInt, "");
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Verifica se conexão foi alterada no serviço
        /// </summary>
        public bool ConexaoMudou(string novaStringConexao)
        {
            // Ordinal, case-sensitive comparison with the stored connection string; any textual
            // difference counts as a change.
            return this._StringConexao != novaStringConexao;
        }

        /// <summary>
        /// Fecha a aplicação
        /// </summary>
        public void Encerra()
        {
            try
            {
                // The network manager is closed and released only if it exists, so a second call
                // skips this step.
                if (gerenciadorRede != null)
                {
                    gerenciadorRede.Fecha();
                    gerenciadorRede = null;
                }

                NotificaEncerramento();

                // Only the reference is dropped; the thread is not joined or waited on here.
                threadLoja = null;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
            }
            finally
            {
                // The finally block records the shutdown even when closing the manager or clearing
                // the flags throws.
                using (AutoManagerMessageNegocio amm = new AutoManagerMessageNegocio(CodigoLojaInt))
                {
                    amm.RegistraInformativaSoftware(InformativaEnum.Fechamento, AppsMGV7Enum.Controle, CodigoLojaInt, "");
                }
            }
        }

        /// <summary>
        /// Notifica que a loja está encerrando
        /// </summary>
        public void NotificaEncerramento()
        {
            // Clears the same two flags that Inicializa set and returns at once, without waiting
            // for the thread.
            this.LojaRodando = false;
            this.threadAtiva = false;
        }

        /// <summary>
        /// Lista de balanças configuradas no GCL para usar como controle de estado das balanças
        /// </summary>
        List<BalancaPrix> balancasPrix = new List<BalancaPrix>();

        /// <summary>
        /// Lista de balanças configuradas no GCL para usar como controle de estado das balanças
        /// </summary>
        List<BalancaPrix> resultadoBalancasPrix = new List<BalancaPrix>();

        /// <summary>
        /// Lista de códigas de balanças no arquivo Manager_config.json - usada para facilitar a dentificação dos chamados solicitados
        /// </summary>
        List<int> codigoBalancasPrix = new List<int>();

        /// <summary>
        /// Usado para verificar se a tolerancia para pobrar o estado das balanças já foi atingida, isso evita travamentos na thread principal
        /// </summary>
        DateTime ultimaVerificacaoEstado = DateTime.Now;

        /// <summary>
        /// Usado para desabilitar as atualizações de firmware em caso de não obter o estado das balanças no dia
        /// </summary>
        DateTime dataHoraUltimaVezExecutadoVerificaEstadoBalancas = DateTime.Now;

        /// <summary>
        /// Controla a reabertura das sessões de Range de sequenciais, no caso de encontrar pastas a cada 10 minutos.
        /// </summary>
        private string ultimaPastaMonitoradaPeloMit = string.Empty;

        /// <summary>
        /// StopWatch validade controla o tempo entre as verificações de Produtos para vencer
        /// </summary>
        Stopwatch swValidade = new Stopwatch();

        /// <summary>
        /// Callers can read it but not replace it. It is created stopped, so Elapsed stays zero
        /// until something starts it.
        /// </summary>
        public Stopwatch LastSolicitacaoAttFirmware { get; private set; } = new Stopwatch();

        /// <summary>
        /// Also created stopped, so its Elapsed is zero until it is started.
        /// </summary>
        Stopwatch swUltimoTesteCargaCancelada = new Stopwatch();

        Dictionary<int, DateTime> htAtualizaPbBalanca = new Dictionary<int, DateTime>();

        /// <summary>
        /// Intervalo para o IntervaloVerificacaoCA. Alimentado na função ConfiguraIntervaloVerificacaoCA.
        /// </summary>
        private int IntervaloVerificacaoCA = 30;

        /// <summary>
        /// Hashtable com os agendamentos excutados com sucesso no dia
        /// </summary>
        Hashtable listaAgendamentosExecutados = new Hashtable();

        /// <summary>
        /// Evaluated once, when the controller is constructed, from ProgramDataHelper.
        /// </summary>
        string PastaSalvarArqMIT = ProgramDataHelper.GetMGV7ProgramDataPath();

        /// <summary>
        /// Data que foi executada a última verificaçãoo de ip's iguais das balanças
        /// </summary>
        DateTime dataUltimoTesteDeBalancasComIpsIguais = DateTime.MinValue;


    }
}
