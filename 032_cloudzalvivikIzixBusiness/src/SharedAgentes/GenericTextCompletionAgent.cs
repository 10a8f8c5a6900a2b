using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.comuns.portable.Attributes;
using cloud.zalvivik.comuns.portable.Enums;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Globalization;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    /// <summary>
    /// Represents a generic text completion agent that processes conversational completions.
    /// </summary>
    /// <param name="arguments">Object containing all arguments and services needed to execute the agent</param>
    /// <param name="callbackLogger">Callback that will be called when there is an error</param>
    public abstract partial class GenericTextCompletionAgent : GenericAgentIA
    {
        // Construtor default
        public GenericTextCompletionAgent(AgentFactoryArguments arguments, EnumAgentesIA agent, Action<string, Exception, string>? callbackLogger = null)
        {
            // The arguments object is kept whole so later steps can read the user, device, shared
            // key, session and audit service from it.
            AgentFactoryArguments   = arguments;
            AgenteIA                = agent;
            CallbackLogger          = callbackLogger;

            // Configurar dados de acesso através dos argumentos passados (automaticamente extraídos do objeto)
            TipoLiberacao = arguments.TipoLiberacao;
            // Access data starts from the arguments; ConfigurarAcessoAgente can overwrite it
            // later, and that value is what gets audited.
            AssinaturaUtilizada = arguments.IdAssinatura;
            FuncionalidadeDeProdutoUtilizada = arguments.FuncionalidadeDeProdutoUtilizada;
            FuncionalidadeFenleLorUtilizada = arguments.FuncionalidadeFenleLorUtilizada;
            GuidExecucaoAtual = arguments.GuidExecucaoAtual;
        }

        /// <summary>
        /// Método que configura os dados de acesso do agente
        /// </summary>
        /// <param name="tipoLiberacao">Tipo de liberação do acesso</param>
        /// <param name="assinaturaUtilizada">Id da assinatura utilizada (opcional)</param>
        /// <param name="funcionalidadeDeProdutoUtilizada">Id da funcionalidade de produto utilizada (opcional)</param>
        /// <param name="funcionalidadeFenleLorUtilizada">Id da funcionalidade Cloud Zalvivik utilizada (opcional)</param>
        public virtual void ConfigurarAcessoAgente(
            EnumLiberacaoAcessoAgenteIA tipoLiberacao,
            int? assinaturaUtilizada = null,
            int? funcionalidadeDeProdutoUtilizada = null,
            int? funcionalidadeFenleLorUtilizada = null)
        {
            // The release type is always replaced, even when none of the optional ids are given.
            TipoLiberacao = tipoLiberacao;
            
            // A null id leaves the value taken from the arguments in place, so a partial call
            // cannot clear an earlier id.
            if (assinaturaUtilizada.HasValue)
                AssinaturaUtilizada = assinaturaUtilizada;
                
            if (funcionalidadeDeProdutoUtilizada.HasValue)
                FuncionalidadeDeProdutoUtilizada = funcionalidadeDeProdutoUtilizada;
                
            if (funcionalidadeFenleLorUtilizada.HasValue)
                FuncionalidadeFenleLorUtilizada = funcionalidadeFenleLorUtilizada;
        }        /// <summary>
        /// Constrói o kernel apropriado para este agente.
        /// Deve ser implementado por cada classe derivada para criar
        /// o kernel com o chat completion correto (OpenAI, AzureOpenAI, etc).
        /// </summary>
        protected virtual void ConstruirKernel()
        {
            // Implementação base não faz nada. Classes derivadas devem sobrescrever.
        }

        /// <summary>
        /// Executes the agent and returns the result.
        /// </summary>
        /// <typeparam name="T">The type of the return value of the agent.</typeparam>
        /// <param name="acao">(optional) Action parameter to be used in the agent.</param>
        /// <param name="variaveisPrompt">(optional) Dictionary with variables to replace in the prompt.</param>
        /// <param name="systemPrompt">(optional) Action parameter to be used in the agent.</param>
        /// <returns>A tuple with the result, a boolean indicating success, and the system prompt used</returns>
        public async virtual Task<(T? result, bool sucess, string? systemPrompt)> ExecutarAgente<T>(string? acao = null, Dictionary<string, string>? variaveisPrompt = null, string? systemPrompt = null, Microsoft.SemanticKernel.ImageContent? imageData = null)
        {            // Constrói o kernel apropriado antes de executar
            // The kernel is rebuilt on every call to this overload, so a kernel set by the other
            // overload does not carry over to it.
            ConstruirKernel();

            // The same argument values are passed again even though ProcessaAgente can also read
            // them from AgentFactoryArguments; its audit step reads them from there.
            return await ProcessaAgente<T>(acao, variaveisPrompt, systemPrompt, AgentFactoryArguments?.IdUsuario, AgentFactoryArguments?.DeviceID, AgentFactoryArguments?.SharedKey, AgentFactoryArguments?.IdAssinatura, imageData);
        }

        /// <summary>
        /// Executes the agent with a custom kernel and returns the result.
        /// </summary>
        /// <typeparam name="T">The type of the return value of the agent.</typeparam>
        /// <param name="kernel">Custom kernel to use for executing the agent.</param>
        /// <param name="acao">(optional) Action parameter to be used in the agent.</param>
        /// <param name="variaveisPrompt">(optional) Dictionary with variables to replace in the prompt.</param>
        /// <param name="systemPrompt">(optional) System prompt to be used in the agent.</param>
        /// <returns>A tuple with the result, a boolean indicating success, and the system prompt used</returns>
        public async virtual Task<(T? result, bool sucess, string? systemPrompt)> ExecutarAgente<T>(Kernel kernel, string? acao = null, Dictionary<string, string>? variaveisPrompt = null, string? systemPrompt = null)
        {
            // Atribui o kernel passado como parâmetro
            Kernel = kernel;

            // No image is sent on this path, because this overload takes no image parameter.
            return await ProcessaAgente<T>(acao, variaveisPrompt, systemPrompt, AgentFactoryArguments?.IdUsuario, AgentFactoryArguments?.DeviceID, AgentFactoryArguments?.SharedKey, AgentFactoryArguments?.IdAssinatura, null);
        }        /// <summary>
        /// Recupera o valor da ação default como atributo da própria implementação.
        /// 
        /// Se nenhum valor encontrado, retorna null.
        /// </summary>
        /// <returns></returns>
        protected virtual string? RecuperarAcaoDefaultAtributo()
        {
            // The default action comes from an attribute tied to the agent enum value; when none
            // is found, the user message is skipped.
            return AcaoDefaultAgentIAAttribute.RecuperaAttribute(AgenteIA);
        }

        /// <summary>
        /// Define o System Prompt a ser utilizado: o recebido por parâmetro; senão, o recuperado de armazenamento persistente
        /// pela interface ISystemPromptRetriever (se informada nos argumentos); senão, o System Prompt default do agente.
        /// Em seguida executa a lógica do agente, registra a auditoria e converte o resultado.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<(T? result, bool sucess, string finalUserPrompt)> ProcessaAgente<T>(string? acao = null, Dictionary<string, string>? variaveisPrompt = null, string? systemPrompt = null, int? idUsuario = null, string? deviceId = null, string? sharedKey = null, int? idAssinatura = null, Microsoft.SemanticKernel.ImageContent? imageData = null)
        {
            // Verificar se tem systemPrompt recebido por parâmetro
            if (!string.IsNullOrEmpty(systemPrompt))
            {
                // A prompt passed by the caller wins over both the stored prompt and the default
                // prompt.
                SystemPromptUtilizado = systemPrompt;
            }
            else
            {
                // Checar, pela interface, se caller tem um System Prompt específico persistido.
                // Se tiver, usa ele, caso contrário, usa o System Prompt default do agente.
                if (AgentFactoryArguments?.SystemPromptRetriever != null)
                {
                    // An empty stored prompt counts as missing, so the default prompt is used
                    // instead.
                    var promptRetrieved = await AgentFactoryArguments?.SystemPromptRetriever.RecuperarSystemPromptAsync(AgenteIA);

                    if (!string.IsNullOrEmpty(promptRetrieved))
                        SystemPromptUtilizado = promptRetrieved;
                    else
                        SystemPromptUtilizado = DefaultSystemPrompt;
                }
                else
                    SystemPromptUtilizado = DefaultSystemPrompt;
            }

            // This must run before the chat history is built, because ChatHistory needs a system
            // message.
            if (string.IsNullOrEmpty(SystemPromptUtilizado))
                throw new Exception("System prompt não pode ser nulo ou vazio. Defina um default system prompt ou preencha a interface ISystemPromptRetriever no argumento recebido e cadastre um system prompt ou envie um system prompt válido na chamada do agente.");

            // Marcar que os status não foram inseridos.
            JaRegistradoAuditoria = false;
            // GetRequiredService throws when the kernel has no chat service, so ConstruirKernel or
            // the kernel passed in must register one.
            IChatCompletionService chatCompletion = Kernel.GetRequiredService<IChatCompletionService>();

            ChatCompletionService = chatCompletion;

            // The history is cleared before the hook runs, so AntesDeUtilizarSystemPrompt cannot
            // see the history from an earlier call.
            ChatHistory = null;

            // Chama método pré utilização de system prompt
            AntesDeUtilizarSystemPrompt();

            // Chat completer
            ChatHistory = new ChatHistory(SystemPromptUtilizado);
            
            (string resultado, bool sucesso, string? motivoFalha, int inputTokens, int outputTokens) = await ExecutarLogicaAgente(acao, variaveisPrompt, imageData);

            // A derived agent can set JaRegistradoAuditoria during its own logic to stop a second
            // audit record for the same run.
            if (!JaRegistradoAuditoria)
            {
                if (AgentFactoryArguments.AuditoriaAgent != null)
                {
                    // Image tokens are always passed as 0, and the action is logged as the user
                    // prompt.
                    await AgentFactoryArguments.AuditoriaAgent.RegistrarAuditoriaAgent(AgenteIA, inputTokens, outputTokens, QuantidadeTentativas, acao, resultado, 0, 0, AgentFactoryArguments?.IdUsuario,
                        AgentFactoryArguments?.DeviceID, AgentFactoryArguments?.SharedKey, AssinaturaUtilizada,
                        AgentFactoryArguments.ProdutoTALNEVAN, AgentFactoryArguments.Plataforma, ModeloUtilizado, SystemPromptUtilizado,
                        TipoLiberacao, FuncionalidadeFenleLorUtilizada,
                        FuncionalidadeDeProdutoUtilizada, GuidExecucaoAtual);
                }
            }

            // Chama o pós processamento específico do agente apenas se a resposta for válida
            if (sucesso)
            {
                // Post-processing only runs on a successful response, so failure text and empty
                // text reach the conversion step unchanged.
                resultado = PosProcessamentoRespostaAgenteTexto(resultado);
            }

            // Converte o resultado para o tipo desejado com escape de JSON quando necessário
            T? resultadoConvertido = ConvertResultado<T>(resultado, out bool erro);

            // Guarda o output / tokens para posteriores análises (Ex: quando tem aninhamento de agentes)
            RespostaRawString = resultado;
            // These values are kept on the instance so a caller that nests agents can add up usage
            // after the call returns.
            InputTextTokens = inputTokens;
            OutputTextTokens = outputTokens;
            // This path never counts image tokens, so both image counters are reset to zero.
            InputImageTokens = 0;
            OutputImageTokens = 0;

            // Retorna o resultado convertido e system prompt
            return (resultadoConvertido, sucesso && !erro, this.SystemPromptUtilizado ?? string.Empty);
        }

        /// <summary>
        /// Método para converter o resultado da execução do agente em output formatado desejado por chamador
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="resultado"></param>
        /// <param name="erro"></param>
        /// <returns></returns>
        protected virtual T? ConvertResultado<T>(string? resultado, out bool erro)
        {
            // Inicializa o parâmetro de erro como false
            erro = false;

            // An empty result gives default(T) with erro still false, so success then depends only
            // on the agent's own flag.
            if (string.IsNullOrEmpty(resultado))
                return default(T);

            // Exact type matching is used: Nullable<int> does not match typeof(int) and goes to
            // the nullable branch below.
            Type tipo = typeof(T);

            // Verifica se o tipo é string, se for retorna o resultado sem deserializar
            if (tipo == typeof(string))
            {
                // Strings are returned as they are, with no trimming and no JSON parsing.
                return (T)(object)resultado;
            }

            // Number types use the invariant culture, so "1.5" parses the same way on any server;
            // DateTime uses the current culture.
            try
            {
                // Tenta converter o resultado para o tipo desejado
                if (tipo == typeof(int))
                    return (T)(object)int.Parse(resultado.Trim());
                else if (tipo == typeof(long))
                    return (T)(object)long.Parse(resultado.Trim());
                else if (tipo == typeof(bool))
                    return (T)(object)bool.Parse(resultado.Trim());
                else if (tipo == typeof(double))
                    return (T)(object)double.Parse(resultado.Trim(), CultureInfo.InvariantCulture);
                else if (tipo == typeof(decimal))
                    return (T)(object)decimal.Parse(resultado.Trim(), CultureInfo.InvariantCulture);
                else if (tipo == typeof(float))
                    return (T)(object)float.Parse(resultado.Trim(), CultureInfo.InvariantCulture);
                else if (tipo == typeof(DateTime))
                    return (T)(object)DateTime.Parse(resultado.Trim());
                else if (tipo == typeof(Guid))
                    return (T)(object)Guid.Parse(resultado.Trim());
                else
                {
                    // Se não for um dos tipos acima, tenta verificar se é um tipo nullable (Nullable<T>)
                    var underlyingType = Nullable.GetUnderlyingType(tipo);
                    // For Nullable<X>, an empty result or the text "null" (any case) gives null
                    // without an error.
                    if (underlyingType != null)
                    {
                        // Trata a conversão para nullable
                        if (string.IsNullOrWhiteSpace(resultado) || resultado.Trim().ToLower() == "null")
                            return default(T);

                        // Recursivamente chama o método para o tipo subjacente
                        var argumentosConversao = new object?[] { resultado, false };
                        // The call goes through reflection so the underlying type can be used as
                        // the generic argument; out parameters come back through the argument
                        // array.
                        var resultadoUnderlying = typeof(GenericTextCompletionAgent)
                            .GetMethod(nameof(ConvertResultado), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .MakeGenericMethod(underlyingType)
                            .Invoke(this, argumentosConversao);
                        // The error flag is read from the array slot, because the callee writes
                        // its out value there.
                        erro = argumentosConversao[1] is bool erroUnderlying && erroUnderlying;

                        // Converte o resultado para T (que é o tipo Nullable<TUnderlying>)
                        return (T?)resultadoUnderlying;
                    }

                    // Padrão: tenta desserializar como JSON
                    return JsonConvert.DeserializeObject<T>(resultado);
                }
            }
            catch (Exception ex)
            {
                // Any parse or JSON error is reported through erro and default(T) is returned,
                // never an exception.
                erro = true;

                // Chama callback para logar o erro
                if (CallbackLogger != null)
                    CallbackLogger("ConvertResultado", ex, $"Erro ao converter resultado '{resultado}' para tipo {typeof(T).Name}");

                // The logged message includes the full raw result, so large responses are logged
                // in full.
                return default(T);
            }
        }

        /// <summary>
        /// Processes a placeholder in the format ${placeholderName} within the input text,
        /// replacing it with the provided value or with an empty string if the value is not sent.
        /// </summary>
        /// <param name="input">The input text containing placeholders.</param>
        /// <param name="placeholderName">The name of the placeholder without the ${} wrapper.</param>
        /// <param name="replacementValue">The value to replace the placeholder with.</param>
        /// <param name="shouldReplace">If true, the placeholder will be replaced by the provided value; otherwise, it may be removed.</param>
        /// <returns>The processed text with the placeholder replaced or removed as necessary.</returns>
        public string ProcessPlaceholder(string input, string placeholderName, string? replacementValue = null, bool shouldReplace = true)
        {
            // Empty input or an empty placeholder name returns the input unchanged.
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(placeholderName))
                return input;

            string placeHolderStr = input.ToString();

            // The name goes into the pattern without escaping, so regex metacharacters in a name
            // change what is matched. Matching ignores case: ${Nome} also matches ${nome}.
            var regex = new Regex($@"\$\{{{placeholderName}\}}", RegexOptions.IgnoreCase);

            // An empty or null value deletes the placeholder instead of leaving ${name} in the
            // text.
            if (shouldReplace && !string.IsNullOrEmpty(replacementValue))
            {
                // All matches are replaced. Each "$" in the value is doubled so the value is
                // inserted literally and never read as a group reference.
                placeHolderStr = regex.Replace(placeHolderStr, replacementValue.Replace("$", "$$"));
            }
            else
            {
                placeHolderStr = regex.Replace(placeHolderStr, string.Empty);
            }

            return placeHolderStr;
        }

        /// <summary>
        /// Processes multiple placeholders in the format ${placeholderName} within the input text.
        /// </summary>
        /// <param name="input">The input text containing placeholders.</param>
        /// <param name="placeholders">Dictionary containing placeholder names and their replacement values.</param>
        /// <param name="shouldReplace">If true, placeholders will be replaced by their values; otherwise, they will be removed.</param>
        /// <returns>The processed text with placeholders replaced or removed as necessary.</returns>
        public string ProcessPlaceholders(string input, Dictionary<string, string> placeholders, bool shouldReplace = true)
        {
            // Null or empty input is returned as it is, even when placeholders are given.
            if (string.IsNullOrEmpty(input))
                return input;

            string result = input;

            // Apply each placeholder replacement in sequence
            if (placeholders != null && placeholders.Count > 0)
            {
                // Replacements run in dictionary order, and each one sees the output of the ones
                // before it, so a value containing ${other} can be expanded later.
                foreach (var placeholder in placeholders)
                {
                    result = ProcessPlaceholder(result, placeholder.Key, placeholder.Value, shouldReplace);
                }
            }

            return result;
        }

    }
}
