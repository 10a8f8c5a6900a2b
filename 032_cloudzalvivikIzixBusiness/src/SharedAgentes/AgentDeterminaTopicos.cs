/*
 * Asks a chat model which of a caller-supplied set of numbered topics a user's prompt belongs to,
 * then records the exchange against the user's active session. The settings overload builds a
 * kernel and hands off to the kernel overload, which does the work. That overload asks the model
 * up to three times until a reply names at least one known topic, and maps the names back to their
 * keys. It then fetches a session keyed by those topic keys, or by the generic fallback keys, adds
 * the tokens spent and stores the conversation as a helper message.
 */
using cloud.zalvivik.izix.model.Settings;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Factory.KernelFactory;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.Memory;
namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    public class AgentDeterminaTopicos
    {

        /// <summary>
        /// Returns the available tags whose value is Industrial, Comercial or Assistência Técnica,
        /// compared through ToUpper so case does not matter. FirstOrDefault on a dictionary yields
        /// a pair with key 0 when nothing matches, so key 0 means "not found". A real tag stored
        /// under key 0 is therefore never treated as generic.
        /// </summary>
        private Dictionary<int, string> GetTagsDefaultOuGenericas(Dictionary<int, string> tagsDisponiveis)
        {
            Dictionary<int, string> tagsGenericas = new Dictionary<int, string>();

            KeyValuePair<int, string> industrial = tagsDisponiveis.Where(x => x.Value.ToUpper() == "INDUSTRIAL").FirstOrDefault();
            if (industrial.Key != 0)
                tagsGenericas.Add(industrial.Key, industrial.Value);

            KeyValuePair<int, string> comercial = tagsDisponiveis.Where(x => x.Value.ToUpper() == "COMERCIAL").FirstOrDefault();
            if (comercial.Key != 0)
                tagsGenericas.Add(comercial.Key, comercial.Value);

            KeyValuePair<int, string> assistencia = tagsDisponiveis.Where(x => x.Value.ToUpper() == "ASSISTÊNCIA TÉCNICA").FirstOrDefault();
            if (assistencia.Key != 0)
                tagsGenericas.Add(assistencia.Key, assistencia.Value);

            return tagsGenericas;
        }
        /// <summary>
        /// Builds a fresh kernel with debug logging, OpenAI chat completion and embeddings from the
        /// settings, then delegates. Any exception, including a missing chat service, is logged and
        /// becomes (null, 0, 0), so callers get a null dictionary here rather than an empty one.
        /// </summary>
        public async Task<(Dictionary<int, string> topicos, int inputTokens, int outputTokens)> DeterminaTopicosRelacionados(
            OpenAISettings chatSettings,
            Dictionary<int, string> topicosDisponiveis,
            string promptUsuario,
            ISessionManagerService sessionManager,
            string produto,
            string identificadorUsuario,
            Action<string, System.Exception,string> callbackLogger = null)
        {
            try
            {
                var _Kernel = new KernelFactory()
                    .AddDebuggingLogging()
                    .AddOpenAIChatCompletion(chatSettings)
                    .AddOpenAIEmbeddings(chatSettings)
                    .Build();
                return await DeterminaTopicosRelacionados(_Kernel, topicosDisponiveis, promptUsuario, sessionManager, produto, identificadorUsuario, callbackLogger);
            }
            catch (System.Exception ex)
            {
                callbackLogger?.Invoke("IzixService.DeterminaTopicosRelacionados", ex, $"Erro ao determinar tópicos relacionados para o prompt: {promptUsuario}");
                return (null, 0, 0);
            }

        }
        public async Task<(Dictionary<int, string> topicos, int inputTokens, int outputTokens)> DeterminaTopicosRelacionados(
            Kernel kernel,
            Dictionary<int, string> topicosDisponiveis,
            string promptUsuario,
            ISessionManagerService sessionManager,
            string produto,
            string identificadorUsuario,
            Action<string, System.Exception,string> callbackLogger = null)
        {
            // This is resolved outside the try blocks, so a missing chat completion service throws
            // straight to the caller.
            var chat = kernel.GetRequiredService<IChatCompletionService>();
            ChatHistory chatHistory = null;
            Dictionary<int, string> resultado = new Dictionary<int, string>();
            List<string> topicos = topicosDisponiveis.Select(t => t.Value).ToList();
            string topicosDisponiveisJuntos = string.Join(", ", topicos);
            int inputTokens = 0, outputTokens = 0;
            Dictionary<int, string> tagsGenericas = GetTagsDefaultOuGenericas(topicosDisponiveis);
            try
            {
                int maxRetries = 3;
                int attempt = 0;
                bool success = false;
                ChatMessageContent result = null;

                // With no generic tags the prompt ends after the user's text. Otherwise it also
                // tells the model to fall back to those tags when unsure.
                if (tagsGenericas.Count <= 0)
                {
                    chatHistory = new ChatHistory($@"Você é um agente especializado em categorizar prompts de usuários.
Receberá:

Uma lista de tópicos possíveis.
Um prompt de usuário (texto com uma dúvida ou solicitação).

Sua tarefa é:

Selecionar o mínimo número de tópicos que estejam diretamente relacionados ao conteúdo do prompt.
O ideal é selecionar apenas 1 tópico.
Se houver dúvida razoável, você pode selecionar até 3 tópicos no máximo.

Importante:

Responda apenas com os tópicos selecionados, separados por vírgula.
Não inclua explicações, comentários ou qualquer outro texto.Os tópico(s) possívei(s) são: {topicosDisponiveisJuntos}.O prompt do usuário foi: {promptUsuario}");
                }
                else
                {
                    chatHistory = new ChatHistory($@"Você é um agente especializado em categorizar prompts de usuários.
Receberá:

Uma lista de tópicos possíveis.
Um prompt de usuário (texto com uma dúvida ou solicitação).

Sua tarefa é:

Selecionar o mínimo número de tópicos que estejam diretamente relacionados ao conteúdo do prompt.
O ideal é selecionar apenas 1 tópico.
Se houver dúvida razoável, você pode selecionar até 3 tópicos no máximo.

Importante:

Responda apenas com os tópicos selecionados, separados por vírgula.
Não inclua explicações, comentários ou qualquer outro texto.Os tópico(s) possívei(s) são: {topicosDisponiveisJuntos}.O prompt do usuário foi: {promptUsuario}Se estiver com dúvida ou com incerteza utilize estes tópicos: {string.Join(",", tagsGenericas.Select(x => x.Value).ToList())}");
                }


                // The same question is appended on every attempt and the model's replies are never
                // added. The third attempt therefore sends the system prompt followed by three
                // identical user messages.
                ChatMessageContentItemCollection message = [
                new TextContent("Poderia categorizar este prompt com base nos tópico(s) possívei(s)?")
                ];

                while (attempt < maxRetries && !success)
                {
                    chatHistory.AddUserMessage(message);
                    result = await chat.GetChatMessageContentAsync(chatHistory);

                    if (!string.IsNullOrEmpty(result.Content))
                    {
                        resultado.Clear();
                        // The reply is split on commas and trimmed, and only pieces exactly equal
                        // (case-sensitive) to an available value are kept. For available topics
                        // Vendas and Suporte, a reply of "Vendas, Outro" keeps just Vendas.
                        var topicosObtidos = result.Content.Split(',').Select(t => t.Trim()).Where(t => topicos.Contains(t)).ToList();
                        if (topicosObtidos != null && topicosObtidos.Count > 0)
                        {
                            foreach (var topicoValido in topicosObtidos)
                            {
                                // Maps each kept name back to its key; as in the generic lookup, a
                                // topic with key 0 is skipped.
                                var valido = topicosDisponiveis.Where(x => x.Value.ToUpper() == topicoValido.ToUpper()).FirstOrDefault();
                                if (valido.Key != 0)
                                    resultado.Add(valido.Key, valido.Value);
                            }
                            success = resultado.Count > 0;
                        }

                    }

                    (var inToks, var outToks) = Utils.GetTokens(result,promptUsuario,callbackLogger);
                    inputTokens += inToks;
                    outputTokens += outToks;

                    // Clearing on failure keeps a partial result from carrying into the next try.
                    if (success == false)
                    {
                        attempt++;
                        resultado.Clear();
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Model errors are logged and swallowed, so the session below still receives the
                // tokens counted so far.
                callbackLogger?.Invoke("IzixService.DeterminaTopicosRelacionados", ex, $"Erro ao determinar tópicos relacionados para o prompt: {promptUsuario}");
            }

            try
            {
               
                ISession sessao;
                // The topic-key string selects the session: keys 3 and 8 give "3,8". With nothing
                // found, the generic tag keys are used; with no generic tags either, the string is
                // empty.
                if (resultado.Count <= 0)
                {
                    if (tagsGenericas.Count > 0)
                    {
                        sessao = await sessionManager.GetActiveSession(identificadorUsuario, string.Join(",", tagsGenericas.Select(x => x.Key.ToString()).ToList()), produto);
                    }
                    else
                    {
                        sessao = await sessionManager.GetActiveSession(identificadorUsuario, string.Join(",", resultado.Select(x => x.Key.ToString()).ToList()), produto);
                    }
                }
                else
                    sessao = await sessionManager.GetActiveSession(identificadorUsuario, string.Join(",", resultado.Select(x => x.Key.ToString()).ToList()), produto);    
                

                // Tokens are added and the exchange stored only when a session comes back; the
                // message is inserted before the session is updated.
                if (sessao != null)
                {
                    sessao.TotalInputTokens += inputTokens;
                    sessao.TotalOutputTokens += outputTokens;

                    var m = new Message()
                    {
                        GuidMensagem = Guid.NewGuid().ToString(),
                        GuidSessao = sessao.GuidSessao,
                        InputUsuario = JsonConvert.SerializeObject(chatHistory),
                        RespostaIzix = JsonConvert.SerializeObject(resultado),
                        DataHoraUsuarioUTC = DateTime.UtcNow,
                        DataHoraIzixUTC = DateTime.UtcNow,
                        InputTokens = inputTokens,
                        OutputTokens = outputTokens,
                        FunctionCalling = false,
                        UtilizouRag = false,
                        DocumentosUtilizados = "",
                        TipoMensagemIzix = 2 // 2 - Agente auxiliar ou usado no processo do agente principal .Ex: Verificação de confirmação, Sumarização de histórico
                    };
                    await sessionManager.InsertMessageAsync(m);
                    await sessionManager.UpdateSession(sessao);

                }
            }
            catch (System.Exception ex)
            {
                callbackLogger?.Invoke("IzixService.DeterminaTopicosRelacionados", ex, $"Erro ao determinar tokens usados para determinar os tópicos do prompt: {promptUsuario}");
            }

            // On this path the dictionary is never null, but it is empty when no attempt matched.
            return (resultado, inputTokens, outputTokens);

        }
    }
}
