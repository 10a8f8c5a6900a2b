/*
 * Semantic Kernel function-invocation filter that records every plugin call as two session
 * messages: one before the function runs, holding its arguments as JSON, and one after, holding
 * its result as JSON. Both records are written through a new SessaoIzixMensagensNegocio that opens
 * its own connection and is disposed at the end of the call. The records are tied to the session
 * whose GuidSessao comes from the MGV7AgentFactoryArguments given at construction. Entry records
 * use TipoMensagemIzix 3 and exit records use 4, which tells them apart from the confirmation
 * log's type 2. Their token counts are zero and FunctionCalling is true.
 */
using System;
using System.Threading.Tasks;

using VelsaTec.Model;

using Microsoft.SemanticKernel;

using Newtonsoft.Json;

using System.Reflection;

using Alnolor.MGV7.Negocio.Persistencia;

namespace IzixAgentMGV7.Izix.Memory
{
    /// <summary>
    /// Registered as an IFunctionInvocationFilter, so the kernel routes each function call through
    /// OnFunctionInvocationAsync.
    /// </summary>
    public class AuditoriaPlugins : IFunctionInvocationFilter
    {
        /// <summary>
        /// Acesso ao arguments
        /// </summary>
        private MGV7AgentFactoryArguments _arguments;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="arguments"></param>
        public AuditoriaPlugins(MGV7AgentFactoryArguments arguments)
        {
            // Holds the session id and the session manager service used by both audit methods.
            _arguments = arguments;
        }

        /// <summary>
        /// Metodo chamado para auditoria de entrada e saída do plugin
        /// </summary>
        /// <param name="context"></param>
        /// <param name="next"></param>
        /// <returns></returns>
        public async Task OnFunctionInvocationAsync(FunctionInvocationContext context, Func<FunctionInvocationContext, Task> next)
        {
            // The entry audit runs before next, so a plugin that throws leaves only its entry
            // record: the exception skips the exit audit and propagates to the caller.
            try
            {
                // Arguments are serialized before the call, so the entry record shows the values
                // as they were passed in, not as the function may later change them.
                var paramsString = JsonConvert.SerializeObject(context.Arguments);
                // Auditoria de entrada antes de executar o plugin
                await AuditoriaEntradaPlugin(context.Function.PluginName, context.Function.Name, paramsString);
                // Hands control to the next filter or to the function itself, which fills
                // context.Result.
                await next(context);
                // Auditoria de saída após executar o plugin
                var rType = context.Result?.ValueType;

                // FunctionResult exposes its value through the generic GetValue<T>, so reflection
                // builds GetValue<ValueType> to read it without knowing the type at compile time.
                // A missing result or a null ValueType leaves methodGetValue null.
                var methodGetValue = rType == null ? null : context.Result?.GetType()
                                               .GetMethod("GetValue")?
                                               .MakeGenericMethod(rType);

                // If no method was built, resultValue stays null and the exit record reads
                // "retorno: null".
                var resultValue = methodGetValue?.Invoke(context.Result, null);
                await AuditoriaSaidaPlugin(context.Function.PluginName, context.Function.Name, resultValue);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Realiza auditoria de entrada de plugin. 
        /// Armazena no banco de dados as informações de entrada do plugin.
        /// </summary>
        /// <param name="pluginName"></param>
        /// <param name="metodo"></param>
        /// <param name="parameters"></param>
        protected async Task AuditoriaEntradaPlugin(string pluginName, string metodo, string parameters)
        {
            // Looks up the session by the GUID from the constructor arguments before the record is
            // written.
            await _arguments.SessionManagerService.GetSessionAsync(_arguments.GuidSessao);

            using (SessaoIzixMensagensNegocio sessaoIzixMensagensNegocio = new SessaoIzixMensagensNegocio())
            {
                // The connection must be opened and Novo called before FSessaoIzixMensagemTO is
                // filled, and ArmazenarMensagemSessao persists whatever it holds at that point.
                sessaoIzixMensagensNegocio.AbreConexao();
                sessaoIzixMensagensNegocio.Novo();
                // Each audit record gets a fresh message GUID, so entry and exit records of one
                // call are linked only by session, plugin name and time.
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.GuidMensagem = Guid.NewGuid().ToString();
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.GuidSessao = _arguments.GuidSessao;
                // Plugin and method names go in InputUsuario, and the serialized arguments go in
                // RespostaIzix.
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.InputUsuario = "Auditoria de entrada plugin: " + pluginName + ", método: " + metodo;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.RespostaIzix = "Parâmetros: " + parameters;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.DataHoraUsuarioUTC = DateTime.UtcNow;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.DataHoraIzixUTC = DateTime.UtcNow;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.InputTokens = 0;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.OutputTokens = 0;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.FunctionCalling = true;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.UtilizouRag = false;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.DocumentosUtilizados = "";
                // Type 3 marks a plugin entry audit.
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.TipoMensagemIzix = 3;
                sessaoIzixMensagensNegocio.ArmazenarMensagemSessao();
            }
        }
        /// <summary>
        /// Realiza auditoria de saída de plugin.
        /// Armazena no banco de dados as informações de saída do plugin.
        /// </summary>
        /// <param name="pluginName"></param>
        /// <param name="metodo"></param>
        /// <param name="retorno"></param>
        /// <returns></returns>
        protected async Task AuditoriaSaidaPlugin(string pluginName, string metodo, object? retorno)
        {
            await _arguments.SessionManagerService.GetSessionAsync(_arguments.GuidSessao);

            using (SessaoIzixMensagensNegocio sessaoIzixMensagensNegocio = new SessaoIzixMensagensNegocio())
            {
                sessaoIzixMensagensNegocio.AbreConexao();
                sessaoIzixMensagensNegocio.Novo();
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.GuidMensagem = Guid.NewGuid().ToString();
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.GuidSessao = _arguments.GuidSessao;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.InputUsuario = "Auditoria de saida plugin: " + pluginName + ", método: " + metodo;
                // The result is serialized here rather than by the caller, so any object graph the
                // plugin returns ends up as JSON text in the record.
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.RespostaIzix = "retorno: " + JsonConvert.SerializeObject(retorno);
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.DataHoraUsuarioUTC = DateTime.UtcNow;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.DataHoraIzixUTC = DateTime.UtcNow;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.InputTokens = 0;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.OutputTokens = 0;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.FunctionCalling = true;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.UtilizouRag = false;
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.DocumentosUtilizados = "";
                // Type 4 marks a plugin exit audit.
                sessaoIzixMensagensNegocio.FSessaoIzixMensagemTO.TipoMensagemIzix = 4;

                sessaoIzixMensagensNegocio.ArmazenarMensagemSessao();
            }
        }
    }
}
