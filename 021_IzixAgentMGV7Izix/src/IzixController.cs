/*
 * Runs the desktop side of the Izix assistant as one lazily created instance. InicializarServicos
 * starts two background loops: one polls for encrypted credentials, prompts and label lists, and
 * the other uploads conversations and messages not yet sent. A successful credentials poll
 * decrypts the payload, fills the shared fields (_promptProduto, agent instructions, labels,
 * prompt ideas, certificates, _settings and _cognitiveSearchSettings) and raises
 * OnIzixProntaParaUso. The chat methods SubmitPrompt, RecarregarConversas and GetDocumentSource
 * read those fields through ObtemChatServiceSettings, which builds a Semantic Kernel with Azure
 * OpenAI chat and embedding services, so they depend on a completed poll. Assistant replies arrive
 * as Markdown and are turned into HTML with Markdig before being returned.
 */
using VelsaTec.Enum;
using VelsaTec.Exceptions;
using VelsaTec.Model;
using VelsaTec.Plugins;
using IzixAgentMGV7.Izix.Factory;
using IzixAgentMGV7.Izix.Logger;
using IzixAgentMGV7.Izix.Memory;
using IzixAgentMGV7.Izix.SystemPrompt;
using Markdig;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.Logging;
using Microsoft.SemanticKernel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Static;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.Izix.Business.API;
using cloud.zalvivik.Izix.Business.Implementation;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Interfaces;
using cloud.zalvivik.izix.model.Settings;
using cloud.zalvivik.izix.model.TO;
using cloud.zalvivik.Izix.Business.Memory;
using priralix.iot.cloud.prix.core.Enums;
using Alnolor.Izix.WindowsForms.UI.TO;
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.izix.model;

namespace IzixAgentMGV7.Izix
{
    public class IzixController
    {
        #region Atributos

        #region Threads
        /// <summary>
        /// Loop flag for the credentials thread. InicializaThreadGetCredentials sets it to true
        /// before starting the thread, and GetIzixCredentialsThread loops while it stays true, so
        /// setting it to false ends the loop after the current pass.
        /// </summary>
        private bool _threadIzixCredentialsAtiva;
        public bool ThreadIzixCredentialsAtiva
        {
            get => _threadIzixCredentialsAtiva;
            set => _threadIzixCredentialsAtiva = value;
        }

        private Thread _threadIzixCredentials;

        /// <summary>
        /// Same role for the upload thread: EnviarChatParaFenleLor loops while this flag is true.
        /// </summary>
        private bool _threadIzixEnviarChatParaFenleLorAtiva;
        public bool ThreadIzixEnviarChatParaFenleLorAtiva
        {
            get => _threadIzixEnviarChatParaFenleLorAtiva;
            set => _threadIzixEnviarChatParaFenleLorAtiva = value;
        }

        private Thread _threadIzixEnviarChatParaFenleLor;

        #endregion

        #region Atributos de configurações que vem da Izix
        /// <summary>
        /// Defaults used until the first successful credentials poll. LimiteInputCaracteresUsuario
        /// and MaximoTokensPorRequest are overwritten on every success.
        /// </summary>
        public int LimiteInputCaracteresUsuario { get; private set; } = 500;

        /// <summary>
        /// Wait between successful credentials polls, passed to Funcoes.Wait. It only changes when
        /// the server sends a frequency of at least 10 minutes, e.g. 15 becomes 15 * 60000 =
        /// 900000.
        /// </summary>
        public int FrequenciaPollingCredenciaisIzix { get; private set; } = 15000;

        public int MaximoTokensPorRequest { get; private set; } = 15000;

        #endregion
        #endregion

        #region Propriedades
        private static IzixController _Instancia;
        /// <summary>
        /// Created on first access and reused afterwards, so every caller shares the same fields
        /// and thread flags.
        /// </summary>
        public static IzixController Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new IzixController();
                }

                return _Instancia;
            }
        }

        /// <summary>
        /// Responsável por armazenar a sessão atual da conversa
        /// </summary>
        public string SessaoConversaAtual { get; private set; }

        /// <summary>
        /// Guarda os rótulos disponíveis da conversa
        /// </summary>
        public Dictionary<string, Dictionary<long, string>> RotulosDisponiveis { get; private set; }

        /// <summary>
        /// Responsável por armazenar os rótulos selecionados da sessão atual
        /// </summary>
        public Dictionary<int, string> RotulosSelecionados { get; private set; }

        /// <summary>
        /// Ideias de prompt capturadas da assinatura do usuário
        /// </summary>
        public List<IzixIdeiaPromptTO> IdeiasPrompt { get; private set; }

        /// <summary>
        /// Certificados MEF capturados da assinatura do usuário
        /// </summary>
        public List<IzixDadosCertificadoTO> CertificadosMEF { get; private set; }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Obtém a versão do plugin TelroMex da pasta MEF do executável do MGV
        /// </summary>
        /// <returns>string contendo a versão do plugin do MEF, ou null caso não for encontrado</returns>
        public string GetVersaoMEFPlugin()
        {
            try
            {
                // Looks only in the MEF subfolder of the executable's base directory. If that
                // folder is missing, GetFiles throws, the catch logs it and the method returns
                // null.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MEF");
                string[] arquivosDLL = Directory.GetFiles(path, "*.dll");
                // Matches the file-name suffix without regard to case by upper-casing the full
                // path; the first match in GetFiles order is used.
                string? mefPluginPath = arquivosDLL.FirstOrDefault(f => f.ToUpper().EndsWith("TELROMEX.DLL"));

                if (!string.IsNullOrEmpty(mefPluginPath))
                {
                    // Loads the matched assembly into the current domain only to read its version
                    // number.
                    Assembly assemblyMef = Assembly.LoadFrom(mefPluginPath);
                    return assemblyMef.GetName().Version.ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return null;
        }

        #endregion

        #region Inicialização de threads

        private void InicializaThreadGetCredentials()
        {
            // Guard so repeated calls to InicializarServicos start at most one credentials thread
            // while the flag stays true.
            if (!ThreadIzixCredentialsAtiva)
            {
                ThreadIzixCredentialsAtiva = true;
                _threadIzixCredentials = new Thread(GetIzixCredentialsThread);
                // A background thread, so it does not keep the process alive on exit.
                _threadIzixCredentials.IsBackground = true;
                _threadIzixCredentials.Name = "Thread Credenciais Izix";
                _threadIzixCredentials.Start();
            }
        }

        private void InicializaThreadEnviarChatParaCloud()
        {
            // Same guard for the upload thread, checked on the backing field directly.
            if (!_threadIzixEnviarChatParaFenleLorAtiva)
            {
                _threadIzixEnviarChatParaFenleLorAtiva = true;
                _threadIzixEnviarChatParaFenleLor = new Thread(EnviarChatParaFenleLor);
                _threadIzixEnviarChatParaFenleLor.IsBackground = true;
                _threadIzixEnviarChatParaFenleLor.Name = "Thread Izix Enviar chat para FenleLor";
                _threadIzixEnviarChatParaFenleLor.Start();
            }
        }

        #endregion

        #region Atributos privados
        private bool _pluginsJaCarregados;
        private bool _credenciaisJaObtidas;
        private int _qtErrosCredenciaisIzixConsecutivos;
        private string _promptProduto;
        private string _instrucoesAgenteMgv7;
        private string _descricaoAgenteMgv7;
        #endregion

        #region Método privado

        #region Threads internas

        /// <summary>
        /// Picks the portal base address from the part of the device ID before the first
        /// underscore, after trimming and upper-casing. For example, "hom_1234" gives HOM and the
        /// homologation address, "DEV_x" gives the development address, and PRD or any unknown
        /// prefix gives the production address.
        /// </summary>
        private string GetAmbienteIzix(string deviceID)
        {
            string portal = "https://assistant.example/";

            string[] arr = deviceID.ToUpper().Trim().Split('_');

            if (arr.Length == 0)
            {
                return portal;
            }

            switch (arr[0])
            {
                case "PRD":
                    return portal;
                case "HOMOLOG":
                case "HOM":
                    return "https://homolog-assistant.example/"; 
                case "DEV":
                    return "https://dev-assistant.example/";
                default:
                    return portal;
            }            
        }

        /// <summary>
        /// Builds the identity sent with every API call: device ID and shared key from storage,
        /// plus a fixed product code and version, machine name, MAC address and desktop language.
        /// Product and version also feed the decryption key in GetIzixCredentialsThread, so
        /// changing them changes that key.
        /// </summary>
        private IzixRequestCredentialsTO GetCredentialsParameterIzix(string deviceId, string sharedKey)
        {
            return new IzixRequestCredentialsTO()
            {
                DeviceID = deviceId,
                SharedKey = sharedKey,
                Produto = 1024,
                VersaoDoProduto = "7.5.21",
                NomeComputador = Environment.MachineName,
                MacAddress = Helper.GetMacAddress(),
                IdiomaDesktop = (int)Helper.ConvertertIdiomaMGV_IdiomaCloud()
            };            
        }

        private void GetIzixCredentialsThread()
        {
            // Short wait before the first poll. The flag is passed by reference, so the wait
            // routine works with its live value.
            Funcoes.Wait(5, ref _threadIzixCredentialsAtiva);

            while (_threadIzixCredentialsAtiva)
            {
                try
                {
                    var devideIdAndSharedKey = SessaoIzixConversaNegocio.GetDeviceIDAndSharedKey();
                    ProxySettingsTO configuracaoProxy = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento().GetConfiguracoesProxy();

                    // An inactive proxy configuration is treated the same as none, so the call
                    // goes out without a proxy.
                    if (configuracaoProxy == null || !configuracaoProxy.Ativo)
                        configuracaoProxy = null;

                    var credenciais = GetCredentialsParameterIzix(devideIdAndSharedKey.DeviceId, devideIdAndSharedKey.SharedKey);

                    // Sets the static portal address before each call, so a change in the device
                    // ID prefix takes effect on the next poll.
                    IzixAPICall.PortalFenleLor = GetAmbienteIzix(credenciais.DeviceID);
					ResultCallApi result = IzixAPICall.ExecutaApiGetIzixCredentials(credenciais, configuracaoProxy);
                    bool resultadoComErro = false;

                    // Success path. The prompt, credentials, instructions and descriptions arrive
                    // Base64-encoded, compressed and encrypted. Each is unzipped first and then
                    // decrypted with a key derived from product, version, device ID and shared
                    // key.
                    if (result.Sucesso && result.RetornoObj != null)
                    {
                        //Executado quando dentro do DLL da Izix obter conexão com todas as configurações de Izix obtidas da FenleLor
                        _qtErrosCredenciaisIzixConsecutivos = 0;
                        var credenciaisIzixObtidas = (ResultadoCredenciaisIzixTO)result.RetornoObj;
                        string chaveCriptografia = ServiceCriptografia.GerarChaveCriptografiaIzixMGV(credenciais.Produto, credenciais.VersaoDoProduto, credenciais.DeviceID, credenciais.SharedKey);
                        credenciaisIzixObtidas.PromptProduto = ServiceCriptografia.Decrypt(MetodosShared.UnzipObjFromBase64<string>(credenciaisIzixObtidas.PromptProduto), chaveCriptografia);
                        credenciaisIzixObtidas.CredenciaisIzix = ServiceCriptografia.Decrypt(MetodosShared.UnzipObjFromBase64<string>(credenciaisIzixObtidas.CredenciaisIzix), chaveCriptografia);
                        _promptProduto = credenciaisIzixObtidas.PromptProduto;

                        Dictionary<int, string> instrucoesAgentes = new Dictionary<int, string>();

                        foreach (var instrucao in credenciaisIzixObtidas.InstrucoesAgentes)
                        {
                            string zippedInstrucao = MetodosShared.UnzipObjFromBase64<string>(instrucao.Value);
                            instrucoesAgentes.Add(instrucao.Key, ServiceCriptografia.Decrypt(zippedInstrucao, chaveCriptografia));
                            // Only the last decrypted instruction is kept in the field. When there
                            // are several entries, the earlier ones remain only in the local
                            // dictionary, which is not read after the loop.
                            _instrucoesAgenteMgv7 = instrucoesAgentes[instrucao.Key];
                        }

                        Dictionary<int, string> descricoesAgentes = new Dictionary<int, string>();

                        foreach (var instrucao in credenciaisIzixObtidas.DescricoesAgentes)
                        {
                            string zippedinstrucao = MetodosShared.UnzipObjFromBase64<string>(instrucao.Value);
                            descricoesAgentes.Add(instrucao.Key, ServiceCriptografia.Decrypt(zippedinstrucao, chaveCriptografia));
                            // As with instructions, the field ends up holding the description from
                            // the last entry.
                            _descricaoAgenteMgv7 = descricoesAgentes[instrucao.Key];
                        }

                        // Values under 10 are ignored and the previous frequency stays; e.g. 5
                        // leaves the default 15000 in place.
                        if (credenciaisIzixObtidas.FrequenciaPollingMinutos >= 10)
                        {
                            FrequenciaPollingCredenciaisIzix = credenciaisIzixObtidas.FrequenciaPollingMinutos * 60000;
                        }

                        // Replaced with a new dictionary on each success, so labels removed on the
                        // server also disappear locally.
                        RotulosDisponiveis = new Dictionary<string, Dictionary<long, string>>();

                        foreach (var item in credenciaisIzixObtidas.TagsDisponiveisComAssuntos)
                        {
                            RotulosDisponiveis.Add(item.Key, item.Value);
                        }


                        // Each prompt idea pairs the text shown to the user (the key) with the
                        // prompt actually sent (the value).
                        IdeiasPrompt = new List<IzixIdeiaPromptTO>();

                        foreach (var item in credenciaisIzixObtidas.IdeiasPrompt)
                        {
                            IdeiasPrompt.Add(new IzixIdeiaPromptTO()
                            {
                                DisplayIdeiaPrompt = item.Key,
                                PromptReal = item.Value
                            });
                        }

                        LimiteInputCaracteresUsuario = credenciaisIzixObtidas.LimiteMaximoCaracteresInputUsuario;
                        MaximoTokensPorRequest = credenciaisIzixObtidas.MaxmimoTokensPorRequest;

                        // Reset to an empty list first, so a poll with no certificate data does
                        // not keep the list from a previous poll.
                        CertificadosMEF = new List<IzixDadosCertificadoTO>();

                        if (!string.IsNullOrEmpty(credenciaisIzixObtidas.DadosCertificadosCriptografados))
                        {
                            credenciaisIzixObtidas.DadosCertificadosCriptografados = ServiceCriptografia.Decrypt(credenciaisIzixObtidas.DadosCertificadosCriptografados, chaveCriptografia);
                            // Certificate data is only decrypted, not unzipped like the other
                            // fields, and then parsed as a JSON list. A JSON null leaves
                            // CertificadosMEF null, which the checks below allow for.
                            CertificadosMEF = JsonConvert.DeserializeObject<List<IzixDadosCertificadoTO>>(credenciaisIzixObtidas.DadosCertificadosCriptografados);
                        }
                        else if (Debugger.IsAttached)
                        {
                            // Only when a debugger is attached and the server sent no
                            // certificates: falls back to an encrypted list in a machine-level
                            // environment variable, decrypted with the same key.
                            string certificados = Environment.GetEnvironmentVariable("IZIX_CERTIFICADO_MEF", EnvironmentVariableTarget.Machine);
                            if (!string.IsNullOrEmpty(certificados))
                            {
                                certificados = ServiceCriptografia.Decrypt(certificados, chaveCriptografia);
                                CertificadosMEF = JsonConvert.DeserializeObject<List<IzixDadosCertificadoTO>>(certificados);
                            }
                        }

                        if (MgvIni.Controle_GeraLogDebug)
                        {
                            if (CertificadosMEF == null || CertificadosMEF.Count <= 0)
                            {
                                LoggerApp.GeraLog("Izix iniciada sem certificados MEF, os plugins MEF não serão carregados", CategoriaLogAplicacao.Debug, true, true);
                            }
                        }

                        // Plugins load at most once per run. _pluginsJaCarregados is set only when
                        // LoadPlugins returns at least one plugin, so an empty result makes the
                        // next successful poll try again.
                        if (!_pluginsJaCarregados)
                        {
                            if (CertificadosMEF != null && CertificadosMEF.Count > 0)
                            {
                                LoggerApp.GeraLog("Izix iniciada com sucesso", CategoriaLogAplicacao.Debug, true, true);

                                var plugins = new PluginLoader().LoadPlugins(Instancia.CertificadosMEF);
                                if (plugins != null && plugins.Count() > 0)
                                    _pluginsJaCarregados = true;
                            }
                        }

                        // Applies the model and search settings and raises OnIzixProntaParaUso, so
                        // the event fires on each successful poll that reaches this point, not
                        // only the first.
                        ProcessarCredenciaisIzix(credenciaisIzixObtidas.CredenciaisIzix);
                        _credenciaisJaObtidas = true;
                        // Here resultadoComErro set to true marks the pass as successful; the
                        // counter below reads it that way.
                        resultadoComErro = true;
                    }
                    else
                    {
                        if (MgvIni.Controle_GeraLogDebug)
                        {
                            LoggerApp.GeraLog("Izix não está configurada ou ocorreu um erro ao obter as credenciais. Verifique o log de erros.", CategoriaLogAplicacao.Debug, true, true);
                            if (result.Erro != null)
                            {
                                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, result.Erro, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                            }
                        }
                    }

                    // Failures count only after credentials were obtained once; before that the
                    // counter stays 0. After that, each failed pass adds one and any success
                    // resets it to 0. An exception skips this step, so it does not count.
                    if (_credenciaisJaObtidas && !resultadoComErro)
                        _qtErrosCredenciaisIzixConsecutivos++;
                    else
                        _qtErrosCredenciaisIzixConsecutivos = 0;

                    // After three failed passes in a row, the model settings are replaced with a
                    // new default OpenAISettings, discarding the received endpoint and key until a
                    // later successful poll sets them again through ProcessarCredenciaisIzix.
                    if (_qtErrosCredenciaisIzixConsecutivos >= 3)
                    {
                        _settings = new OpenAISettings();
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
                finally
                {
                    // Wait schedule. Under a debugger it is 10000. Otherwise it is 60000 until the
                    // first success, then the polling frequency while the counter is 0, and the
                    // back-off from GetTimeoutCredenciaisEmErro while the counter is positive.
                    if (!Debugger.IsAttached)
                    {
                        if (_credenciaisJaObtidas)
                        {
                            if (_qtErrosCredenciaisIzixConsecutivos <= 0)
                                Funcoes.Wait(FrequenciaPollingCredenciaisIzix, ref _threadIzixCredentialsAtiva);
                            else
                                Funcoes.Wait(GetTimeoutCredenciaisEmErro(60000), ref _threadIzixCredentialsAtiva);
                        }
                        else
                        {
                            Funcoes.Wait(60000, ref _threadIzixCredentialsAtiva);
                        }
                    }
                    else
                    {
                        Funcoes.Wait(10000, ref _threadIzixCredentialsAtiva);
                    }
                }
            }
        }

        /// <summary>
        /// Linear back-off of 10000 per consecutive error, at least 10000 and at most
        /// timeoutMaximo. With a maximum of 60000: 1 error gives 10000, 3 give 30000, and 7 would
        /// give 70000, capped to 60000.
        /// </summary>
        private int GetTimeoutCredenciaisEmErro(int timeoutMaximo)
        {
            int timeoutCalculado = 10000 * _qtErrosCredenciaisIzixConsecutivos;
            if (timeoutCalculado < 10000)
                timeoutCalculado = 10000;

            if (timeoutCalculado > timeoutMaximo)
                return timeoutMaximo;

            return timeoutCalculado;
        }

        /// <summary>
        /// Upload loop: gathers unsent conversations and messages, posts them in one request, and
        /// marks as sent only the IDs the server returns. Anything not confirmed is selected again
        /// on a later pass.
        /// </summary>
        private void EnviarChatParaFenleLor()
        {
            Funcoes.Wait(5, ref _threadIzixEnviarChatParaFenleLorAtiva);

            while (_threadIzixEnviarChatParaFenleLorAtiva)
            {
                try
                {
                    var devideIdAndSharedKey = SessaoIzixConversaNegocio.GetDeviceIDAndSharedKey();
                    var credenciais = GetCredentialsParameterIzix(devideIdAndSharedKey.DeviceId, devideIdAndSharedKey.SharedKey);

                    // Carries the same identity fields as the credentials request, plus
                    // conversation and message lists that are filled below.
                    var request = new IzixMensagensProdutoTO()
                    {
                        DeviceID = credenciais.DeviceID,
                        SharedKey = credenciais.SharedKey,
                        Produto = credenciais.Produto,
                        VersaoDoProduto = credenciais.VersaoDoProduto,
                        NomeComputador = credenciais.NomeComputador,
                        MacAddress = credenciais.MacAddress,
                        IdiomaDesktop = credenciais.IdiomaDesktop,
                        MensagensIzix = new List<MensagenIzixTO>(),
                        SessoesIzix = new List<SessaoIzixConversaTO>()
                    };                    

                    using (SessaoIzixConversaNegocio negocio = new SessaoIzixConversaNegocio())
                    {
                        // Requests unsent conversations with an argument of 50; a null result is
                        // skipped by the ?. check.
                        var conversas = negocio.SelecionaConversasNaoEnviadasParaCloud(50);
                        if (conversas?.Count > 0)
                        {
                            using (SessaoIzixConversaRotulosNegocio negocioRotulos = new SessaoIzixConversaRotulosNegocio())
                            {
                                foreach (var conversa in conversas)
                                {
                                    // Reads the stored labels of each conversation and keeps only
                                    // their codes for the request.
                                    var rotulosConversa = negocioRotulos.SelecionaPorGuidConversa(conversa.GuidSessao);

                                    List<SessaoIzixConversaRotuloTO> rotulosEnviar = new List<SessaoIzixConversaRotuloTO>();

                                    foreach (var rotuloConversa in rotulosConversa)
                                    {
                                        rotulosEnviar.Add(new SessaoIzixConversaRotuloTO()
                                        {
                                            CodigoRotulo = rotuloConversa.CodRotulo
                                        });
                                    }

                                    // A conversation with no labels is sent with a single
                                    // placeholder label code of -1 instead of an empty list.
                                    if (rotulosEnviar.Count <= 0)
                                    {
                                        rotulosEnviar.Add(new SessaoIzixConversaRotuloTO()
                                        {
                                            CodigoRotulo = -1
                                        });
                                    }

                                    request.SessoesIzix.Add(new SessaoIzixConversaTO()
                                    {
                                        GuidConversa = conversa.GuidSessao,
                                        IdentUsuario = conversa.IdentificadorUsuario,
                                        DataHoraInicioUTC = conversa.DataHoraInicio,
                                        DataHoraAlteracaoUTC = conversa.DataUltimaAlteracao,
                                        DeviceID = credenciais.DeviceID,
                                        SharedKey = credenciais.SharedKey,
                                        ConversaAtiva = conversa.ConversaAtiva,
                                        Rotulos = rotulosEnviar
                                    });
                                }
                            }
                        }
                    }

                    using (SessaoIzixMensagensNegocio negocio = new SessaoIzixMensagensNegocio())
                    {
                        // Messages are selected separately from the conversations above, with the
                        // same argument of 50, and both lists go in the same request.
                        var mensagens = negocio.SelecionaMensagensNaoEnviadasParaCloud(50);

                        foreach (var mensagem in mensagens)
                        {
                            request.MensagensIzix.Add(new MensagenIzixTO()
                            {
                                GuidMensagem = mensagem.GuidMensagem,
                                GuidConversa = mensagem.GuidSessao,
                                MensagemUsuario = mensagem.InputUsuario,
                                RespostaIzix = mensagem.RespostaIzix,
                                InputTokens = mensagem.InputTokens,
                                OutputTokens = mensagem.OutputTokens,
                                DataHoraEnvioUTC = mensagem.DataHoraUsuarioUTC,
                                DataHoraRespostaUTC = mensagem.DataHoraIzixUTC,
                                Avaliacao = mensagem.Avaliacao,
                                MotivoAvaliacao = mensagem.MotivoAvaliacao,
                                FeedbackAvaliacao = mensagem.FeedbackAvaliacao,
                                FunctionCalling = mensagem.FunctionCalling,
                                UtilizouRag = mensagem.UtilizouRag,
                                DocumentosUtilizados = mensagem.DocumentosUtilizados
                            });
                        }
                    }

                    // No request is made when both lists are empty.
                    if (request.MensagensIzix.Count > 0 || request.SessoesIzix.Count > 0)
                    {
                        string portalFenleLor = GetAmbienteIzix(credenciais.DeviceID);
                        ProxySettingsTO configuracaoProxy = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento().GetConfiguracoesProxy();

                        if (configuracaoProxy == null || !configuracaoProxy.Ativo)
                            configuracaoProxy = null;

                        IzixAPICall.PortalFenleLor = portalFenleLor;
                        var response = IzixAPICall.ExecutaApiArmazenaMensagensProduto(request, configuracaoProxy);

                        // On failure nothing is marked, so the same rows are selected again on the
                        // next pass.
                        if (response.Sucesso && response.RetornoObj != null)
                        {
                            var mensagensArmazenadas = (RespostaIzixArmazenarMensagensTO)response.RetornoObj;

                            using (SessaoIzixConversaNegocio negocio = new SessaoIzixConversaNegocio())
                            {
                                // Marks exactly the conversation IDs the server reported as
                                // stored.
                                foreach (var idConversa in mensagensArmazenadas.SessoesIzixID)
                                {
                                    negocio.MarcarComoEnviadoFenleLor(idConversa);
                                }
                            }

                            using (SessaoIzixMensagensNegocio negocio = new SessaoIzixMensagensNegocio())
                            {
                                foreach (var idMensagem in mensagensArmazenadas.MensagensIzixID)
                                {
                                    negocio.MarcarComoEnviadoFenleLor(idMensagem);
                                }
                            }
                        }
                    }                   
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
                finally
                {
                    // Waits 600000 between passes normally and 60000 under a debugger; the wait
                    // also runs after a caught exception.
                    if (!Debugger.IsAttached)
                        Funcoes.Wait(600000, ref _threadIzixEnviarChatParaFenleLorAtiva);
                    else
                        Funcoes.Wait(60000, ref _threadIzixEnviarChatParaFenleLorAtiva);
                }
            }
        }

        #endregion
        #endregion
        #region Eventos
        public event EventHandler OnIzixProntaParaUso;
        #endregion

        #region Métodos

        public void InicializarServicos()
        {
            // Removing before adding keeps a single subscription to the static event when
            // InicializarServicos is called more than once.
            PluginLoader.OnPluginException -= PluginLoader_OnPluginException;
            PluginLoader.OnPluginException += PluginLoader_OnPluginException;
            InicializaThreadGetCredentials();
            InicializaThreadEnviarChatParaCloud();
        }

        private void PluginLoader_OnPluginException(object sender, PluginExceptionEventArgs e)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e.Exception, sender.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
        }

        /// <summary>
        /// Parses the decrypted JSON credentials and converts the model and search settings into
        /// the types the chat service uses. The event is raised only after both fields are set, so
        /// its handlers can call the chat methods.
        /// </summary>
        private void ProcessarCredenciaisIzix(string credenciais)
        {
            var credenciaisObj = JsonConvert.DeserializeObject<IzixCredentialsTO>(credenciais);

            _settings = Converter(credenciaisObj.OpenAISettings);
            _cognitiveSearchSettings = Converter(credenciaisObj.CognitiveSearchSettingsTO);

            OnIzixProntaParaUso?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a stable per-installation user key: the MD5 of machine name, base directory and,
        /// when present, the logged-in user name, written as 32 lowercase hex characters via "x2".
        /// The same inputs always give the same key, which is used for session lookup and for the
        /// agent arguments.
        /// </summary>
        private string GetIdentificadorUsuario()
        {
            string nomeMaquina = Environment.MachineName ; //Nome da máquina
            string caminhoExe = AppDomain.CurrentDomain.BaseDirectory; //Caminho do EXE
            string dadosIdentificador = nomeMaquina + caminhoExe;

            if (!string.IsNullOrEmpty(InformacoesMGV.UsuarioLogado))
            {
                dadosIdentificador += InformacoesMGV.UsuarioLogado; //Usuário logado no MGV
            }

            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(dadosIdentificador);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                StringBuilder hash = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    hash.Append(b.ToString("x2"));
                }

                return hash.ToString();
            }
        }

        /// <summary>
        /// Responsável por utilizar o GUID da mensagem e obter os documentos
        /// que o Agente utilizou de RAG para gerar a resposta
        /// </summary>
        public async Task<string> GetDocumentSource(string idMensagem, string rotulos)
        {
            // Asks the session manager for the documents recorded for this message, passing an
            // empty string as the first argument. When none come back, it returns a translated
            // text from the tag cache instead of null or empty.
            var settings = ObtemChatServiceSettings();
            var prompt = await settings.SessionManagerService.GetUsedDocuments("", idMensagem);
            if (string.IsNullOrEmpty(prompt?.Prompt))
            {
                return Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(2002626, "");
            }
            return prompt?.Prompt;
        }

        /// <summary>
        /// Responsável por atualizar a conversa atual para a
        /// nova sessão que estamos criando
        /// </summary>
        /// <returns></returns>
        public async Task<List<MensagemTO>> RecarregarConversas(string rotulos)
        {
            // Loads the active session for this user and label string, makes it the current
            // session, syncs the selected labels and returns the stored exchange as a flat list.
            var settings = ObtemChatServiceSettings();
            var retorno = new List<MensagemTO>();

            var session = await settings.SessionManagerService.GetActiveSession(GetIdentificadorUsuario(), rotulos, EnumProdutoTALNEVAN.MGV7.ToString());
            SessaoConversaAtual = session.GuidSessao;

            #region Atualiza os rótulos na tela
            List<int> rotulosInt = new List<int>();
            // Parses the comma-separated label codes, skipping non-numbers and repeats; "3,x,3,5"
            // yields [3, 5].
            foreach (var rotulo in rotulos.Split(','))
            {
                int rotuloInt;
                if (int.TryParse(rotulo, out rotuloInt))
                {
                    if (!rotulosInt.Contains(rotuloInt))
                        rotulosInt.Add(rotuloInt);
                }
            }

            // Codes absent from the available labels are dropped by AtualizarRotulosSelecionados.
            AtualizarRotulosSelecionados(rotulosInt);
            #endregion

            var messages = await settings.SessionManagerService.GetSessionMessagesAsync(session.GuidSessao);
            var markdownPipeline = new MarkdownPipelineBuilder().UseAdvancedExtensions().Build();
            // Each stored message produces two entries in order, the user input and then the
            // assistant reply, so the list has twice as many items as there are messages.
            messages.ForEach(message =>
            {
                var msgUser = new MensagemTO();
                var msgIzix = new MensagemTO();

                msgUser.Mensagem = message.InputUsuario;
                msgUser.Autor = "User";
                msgUser.NomeAutor = true;
                msgUser.DataMensagem = message.DataHoraUsuarioUTC.ToLocalTime();
                msgUser.IdMensagem = message.GuidMensagem;

                // Stored replies are Markdown. They are converted to HTML and each table is
                // wrapped in a table-wrapper div, the same transformation SubmitPrompt applies to
                // new replies.
                var html = Markdig.Markdown.ToHtml(message.RespostaIzix, markdownPipeline);

                if (!string.IsNullOrEmpty(html))
                {
                    html = html.Replace("<table>", "<div class=\"table-wrapper\"><table>");
                    html = html.Replace("</table>", "</table></div>");

                    // When the HTML is empty, Mensagem keeps its default, but the entry still
                    // carries date, rating, function-calling flag and ID.
                    msgIzix.Mensagem = html;
                }
               
                msgIzix.Autor = "Assistant";
                msgIzix.DataMensagem = message.DataHoraIzixUTC.ToLocalTime();
                msgIzix.Avaliacao = message.Avaliacao;
                msgIzix.FunctionCalling = message.FunctionCalling;
                msgIzix.IdMensagem = message.GuidMensagem;                
                msgIzix.RagDocumentation = message.UtilizouRag;
                

                retorno.Add(msgUser);
                retorno.Add(msgIzix);
            });

            return retorno;
        }

        public bool AvaliarMensagem(string idMensagem, bool? avaliacao, string motivo, string feedback)
        {
            using (SessaoIzixMensagensNegocio negocioMsgs = new SessaoIzixMensagensNegocio())
            {                
                // Writes rating, reason and feedback for the message to local storage; the method
                // returns true whenever this call completes.
                negocioMsgs.AvaliarMensagem(idMensagem, avaliacao, motivo, feedback);
            }

            return true;
        }

        /// <summary>
        /// Responsável por desativar a sessão atual
        /// </summary>
        /// <returns></returns>
        public bool DesativarSessaoAtual()
        {
            // Deactivates the stored conversation and clears SessaoConversaAtual, so the next
            // RecarregarConversas asks GetActiveSession for a session again.
            using (SessaoIzixConversaNegocio negocio = new SessaoIzixConversaNegocio())
            {
                negocio.DesativarConversa(SessaoConversaAtual);
            }

            SessaoConversaAtual = null;

            return true;
        }

        #endregion
        #region Métodos privados

        /// <summary>
        /// Retorna as Tags selecionadas em formato de List(long)
        /// </summary>        
        private List<long> GetTagsSelecionadas()
        {
            // Widens the selected label codes from int to long for FiltroPrompt.
            List<long> tagsSelecionadas = new List<long>();

            foreach (var item in RotulosSelecionados)
            {
                tagsSelecionadas.Add(item.Key);
            }

            return tagsSelecionadas;
        }

        /// <summary>
        /// Retorna as Tags disponíveis em formato de List(long)
        /// </summary>
        /// <returns></returns>
        private List<long> GetTagsDisponiveis()
        {
            List<long> todasAsTgas = new List<long>();

            // Uses the flattened codes from GetRotulosPossiveis, so a code shared by several
            // groups appears once.
            foreach (var item in GetRotulosPossiveis())
            {
                todasAsTgas.Add(item.Key);
            }

            return todasAsTgas;
        }


        /// <summary>
        /// Plugin authorizations keyed by string, each with the time recorded and whether it was
        /// granted. The same dictionary instance is handed to every agent call, and
        /// VerificarAutorizacoesAntigas prunes it before each prompt.
        /// </summary>
        private Dictionary<string, (DateTime data, bool autorizado)> _autorizacoesPlugins = new Dictionary<string, (DateTime, bool)>();

        /// <summary>
        /// Verifica se existem autorizações antigas (mais de 5 minutos) e as remove do dicionário
        /// </summary>
        private void VerificarAutorizacoesAntigas()
        {
            // Keys are collected first and removed afterwards, because removing from a Dictionary
            // while enumerating it throws InvalidOperationException.
            List<string> chavesRemover = new List<string>();

            foreach (var autorizacao in _autorizacoesPlugins)
            {
                // An entry expires at 5 minutes or more: one recorded 4.9 minutes ago is kept, one
                // recorded 5.0 minutes ago is removed.
                if ((DateTime.Now - autorizacao.Value.data).TotalMinutes >= 5)
                {
                    chavesRemover.Add(autorizacao.Key);
                }
            }

            foreach (var chave in chavesRemover)
            {
                _autorizacoesPlugins.Remove(chave);
            }
        }

        /// <summary>
        /// Responsável por obter (após criar o bean 
        /// e obter as configurações necessárias)
        /// o ChatService de acordo com os atributos
        /// </summary>
        /// <returns></returns>
        public async Task<(string, string, bool, Dictionary<int, string>)?> SubmitPrompt(
            string prompt)
        {
            // Needs _settings and _cognitiveSearchSettings from a successful credentials poll, and
            // RotulosSelecionados from a prior RecarregarConversas, since only
            // AtualizarRotulosSelecionados sets it. A fresh settings object, proxy client and
            // agent service are built for every prompt.
            var settings = ObtemChatServiceSettings();

            VerificarAutorizacoesAntigas();

            settings.SetAgentFactory(new MGV7AgentFactory());
            AgentChatService<MGV7AgentFactoryArguments> agentService = new AgentChatService<MGV7AgentFactoryArguments>(settings);

            FiltroPrompt? filtro = null;

            // A filter is sent only when at least one label is selected; otherwise Filtro stays
            // null.
            if (RotulosSelecionados.Count > 0)
            {
                filtro = new FiltroPrompt()
                {
                    TagsSelecionadas = GetTagsSelecionadas(),
                    TagsDisponiveis = GetTagsDisponiveis()
                };
            }

            string promptSistema = _promptProduto;

            // Appends the logged store code to the system prompt only when it is positive; e.g.
            // store 12 adds "Loja atual: 12" after a blank line.
            if (InformacoesMGV.CodigoLojaLogada > 0)
            {
                promptSistema += $"\n\nLoja atual: {InformacoesMGV.CodigoLojaLogada}";
            }

            var promptOptions = new PromptOptions()
            {
                SessionId = SessaoConversaAtual,
                UserPrompt = prompt,
                SystemPrompt = promptSistema,
                Filtro = filtro
            };

            // The agent is created as the VendaBalcao type with the last decrypted instruction and
            // description. It also receives the available labels, the product name and the same
            // user key used for session lookup.
            MGV7AgentFactoryArguments argumentsAgente = new MGV7AgentFactoryArguments(EnumTipoAgentMGV7.VendaBalcao, _instrucoesAgenteMgv7, _descricaoAgenteMgv7);
            argumentsAgente.TagsDisponiveis = GetRotulosPossiveis();
            argumentsAgente.Produto = EnumProdutoTALNEVAN.MGV7.ToString();
            argumentsAgente.IdentificadorUsuario = GetIdentificadorUsuario();
            argumentsAgente.AutorizacoesPlugins = _autorizacoesPlugins;            

            var result = await agentService.GetChatCompletionAsync(promptOptions, argumentsAgente);            

            // The model text is Markdown. It is replaced with HTML only when both the text and the
            // converted result are non-empty.
            if (!string.IsNullOrEmpty(result.Text))
            {
                var markdownPipeline = new MarkdownPipelineBuilder().UseAdvancedExtensions().Build();

                var html = Markdig.Markdown.ToHtml(result.Text, markdownPipeline);

                if (!string.IsNullOrEmpty(html))
                {
                    html = html.Replace("<table>", "<div class=\"table-wrapper\"><table>");
                    html = html.Replace("</table>", "</table></div>");

                    result.Text = html;
                }
            }

            // Disposal happens after the reply is converted. Each disposal has its own try, so a
            // failure in one is logged and does not stop the other or the return.
            try
            {
                argumentsAgente?.ContainerNegocio?.Dispose();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            try
            {
                // Disposes the client created by ObtemChatServiceSettings for this prompt; the
                // field is overwritten on the next call.
                _httpclientComProxy?.Dispose();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            // Returns reply ID, HTML text, whether topics were detected, and the topic map.
            return (result.Id, result.Text, result.TopicosDetectados, result.Topicos);
        }

		/// <summary>
		/// Holds the proxy client from the latest ObtemChatServiceSettings call; _settings and
		/// _cognitiveSearchSettings below are written by the credentials thread and read by the
		/// chat methods.
		/// </summary>
		private HttpClient _httpclientComProxy;
		private OpenAISettings _settings;
		private CognitiveSearchSettings _cognitiveSearchSettings;

		/// <summary>
		/// Copies the transfer object field by field, including the nested prompt-optimization
		/// token limits; a null PromptOptimization throws NullReferenceException.
		/// </summary>
		private OpenAISettings Converter(OpenAISettingsTO openAISettingsTO)
		{
			return new OpenAISettings
			{
				CompletionsDeployment = openAISettingsTO.CompletionsDeployment,
				CompletionsDeploymentMaxTokens = openAISettingsTO.CompletionsDeploymentMaxTokens,
				EmbeddingsDeployment = openAISettingsTO.EmbeddingsDeployment,
				APIVersion = openAISettingsTO.APIVersion,
				EmbeddingsDeploymentMaxTokens = openAISettingsTO.EmbeddingsDeploymentMaxTokens,
				ChatCompletionPromptName = openAISettingsTO.ChatCompletionPromptName,
				ShortSummaryPromptName = openAISettingsTO.ShortSummaryPromptName,
				PromptOptimization = new PromptOptimizationSettings
				{
					CompletionsMinTokens = openAISettingsTO.PromptOptimization.CompletionsMinTokens,
					CompletionsMaxTokens = openAISettingsTO.PromptOptimization.CompletionsMaxTokens,
					SystemMaxTokens = openAISettingsTO.PromptOptimization.SystemMaxTokens,
					MemoryMinTokens = openAISettingsTO.PromptOptimization.MemoryMinTokens,
					MemoryMaxTokens = openAISettingsTO.PromptOptimization.MemoryMaxTokens,
					MessagesMinTokens = openAISettingsTO.PromptOptimization.MessagesMinTokens,
					MessagesMaxTokens = openAISettingsTO.PromptOptimization.MessagesMaxTokens
				},
				Endpoint = openAISettingsTO.Endpoint,
				Key = openAISettingsTO.Key,
			};
		}

		/// <summary>
		/// Copies index name, vector result limit, endpoint and key into the search settings.
		/// </summary>
		private CognitiveSearchSettings Converter(CognitiveSearchSettingsTO cognitiveSearchSettingsTO)
		{
			return new CognitiveSearchSettings
			{
				IndexName = cognitiveSearchSettingsTO.IndexName,
				MaxVectorSearchResults = cognitiveSearchSettingsTO.MaxVectorSearchResults,
				Endpoint = cognitiveSearchSettingsTO.Endpoint,
				Key = cognitiveSearchSettingsTO.Key,
			};
		}

		/// <summary>
		/// Returns null when no proxy is configured or it is inactive, and the kernel connectors
		/// then receive a null httpClient. Otherwise it builds a client with the proxy and the
		/// given timeout, 60 by default.
		/// </summary>
		private HttpClient? RetornaHttpClientComProxy(int timeoutSegundos = 60)
		{
			ProxySettingsTO configuracaoProxy = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento().GetConfiguracoesProxy();
			if (configuracaoProxy == null || !configuracaoProxy.Ativo)
				return null;

			return HttpClientHelper.FabricaHttpClient(configuracaoProxy, timeoutSegundos);
		}

		/// <summary>
		/// Builds the kernel from the current _settings on each call, registering chat completion
		/// and an embedding generator on the same endpoint and key. The embedding generator feeds
		/// the vector memory used for document search. A null _settings here throws, so callers
		/// depend on a prior successful poll.
		/// </summary>
		private ChatServiceSettings<MGV7AgentFactoryArguments> ObtemChatServiceSettings()
        {
			_httpclientComProxy = RetornaHttpClientComProxy();

            var builder = Kernel.CreateBuilder();
                builder.AddAzureOpenAIChatCompletion(_settings.CompletionsDeployment, _settings.Endpoint, _settings.Key, httpClient: _httpclientComProxy, apiVersion: _settings.APIVersion)
                .AddAzureOpenAIEmbeddingGenerator(_settings.EmbeddingsDeployment, _settings.Endpoint, _settings.Key, httpClient: _httpclientComProxy);

            var kernel = builder.Build();
            Izix_MGV7Logger logger = new();
            var memory = new CognitiveSearchVectorMemory(_cognitiveSearchSettings, kernel.GetRequiredService<IEmbeddingGenerator<string, Embedding<float>>>(), logger);

            ChatServiceSettings<MGV7AgentFactoryArguments> settings = new()
            {
                SystemPromptService = new NVS_MGV7SystemPromptService(),
                SessionManagerService = new NVS_SessionManager(),
                Logger = logger,
                OpenAISettings = _settings,
				CognitiveSearchSettings = _cognitiveSearchSettings,
				MemoryManager = new CognitiveSearchVectorMemory(_cognitiveSearchSettings, kernel.GetRequiredService<IEmbeddingGenerator<string, Embedding<float>>>(), logger),
                UseFunctionCallingTokenOptimization = false,
            };

            return settings;
        }

        /// <summary>
        /// Retorna os rótulos possíveis em formato de Dictionary(int,string)
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> GetRotulosPossiveis()
        {
            Dictionary<int, string> rotulosPossiveis = new Dictionary<int, string>();

            foreach (var item in RotulosDisponiveis)
            {
                foreach (var subItem in item.Value)
                {
                    if (!rotulosPossiveis.ContainsKey((int)subItem.Key))
                    {
                        rotulosPossiveis.Add((int)subItem.Key, subItem.Value);
                    }
                }
            }

            return rotulosPossiveis;
        }

        /// <summary>
        /// Replaces the selection with the requested codes that exist among the available labels,
        /// in the given order and ignoring repeats. With available {1, 2, 3} and input [2, 9, 2],
        /// the result is {2}.
        /// </summary>
        private void AtualizarRotulosSelecionados(List<int> rotulos)
        {
            RotulosSelecionados = new Dictionary<int, string>();

            var rotulosPossiveis = GetRotulosPossiveis();

            foreach (var item in rotulos)
            {
                if (rotulosPossiveis.ContainsKey(item) && !RotulosSelecionados.ContainsKey(item))
                {
                    RotulosSelecionados.Add(item, rotulosPossiveis[item]);
                }
            }
        }

        #endregion
    }
}
