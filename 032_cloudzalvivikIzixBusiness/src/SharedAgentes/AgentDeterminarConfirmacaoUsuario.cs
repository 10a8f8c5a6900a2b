/*
 * Asks a chat model whether the user's reply explicitly confirms an AI message, and only a reply
 * of "Sim" counts as yes. Each attempt appends the same question to the history and adds up the
 * tokens reported. The loop ends early on a yes, so a "Não" is asked again until the retry budget
 * runs out. Afterwards the session named by sessionId receives the token totals and a helper-type
 * message with the serialized history and the boolean answer.
 */
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.Izix.Business.Interface;
namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    public class AgentDeterminarConfirmacaoUsuario
    {
        public async Task<(bool resposta, int inputTokens, int outputTokens)> DeterminarUsuarioConfirmouAcao(Kernel kernel, string mensagemIA, string promptUsuario, ISessionManagerService sessionManager, string sessionId, Action<string, System.Exception,string> callbackLogger = null, int retrys = 2)
        {
            var chat = kernel.GetRequiredService<IChatCompletionService>();
            var chatHistory = new ChatHistory($@"Você é um agente especializado em identificar se um usuário confirmou explicitamente uma mensagem.
Entrada:
- Mensagem original: {mensagemIA}
- Resposta do usuário: {promptUsuario}
Sua tarefa:
- Determine se a resposta do usuário confirma explicitamente a mensagem.
- Responda SOMENTE com:
 - ""Sim"" → se a confirmação for clara e explícita (ex.: ""Sim"", ""Confirmo"", ""Está certo"", ""Autorizo"").
- ""Não"" → se não houver confirmação clara ou houver dúvida.
Importante:
- Não inclua explicações, apenas ""Sim"" ou ""Não"".");
            ChatMessageContentItemCollection message = [
            new TextContent("O usuário confirmou a solicitação?")
            ];
            int inputTokens = 0;
            int outputTokens = 0;
            bool resultado = false;

            // A zero or negative retry count still allows one call.
            if (retrys <= 0)
                retrys = 1;
            try
            {
                int maxRetries = retrys;
                int attempt = 0;
                bool success = false;
                ChatMessageContent result = null;

                while (attempt < maxRetries && !success)
                {
                    chatHistory.AddUserMessage(message);
                    result = await chat.GetChatMessageContentAsync(chatHistory);

                    // An empty reply leaves resultado unchanged, and it can only be false here
                    // because a true answer exits the loop.
                    if (!string.IsNullOrEmpty(result.Content))
                    {
                        resultado = false;
                        // Only "Sim" after trimming, in any case, counts as confirmation; "Sim,
                        // confirmo" and "Não" both give false.
                        resultado = result.Content.Trim().Equals("Sim", StringComparison.OrdinalIgnoreCase);
                    }

                    (var inToks, var outToks) = Utils.GetTokens(result, promptUsuario, callbackLogger);
                    inputTokens += inToks;
                    outputTokens += outToks;

                    // Stops at the first yes, so with the default of 2 a user who did not confirm
                    // costs two model calls.
                    if (resultado)
                        break;

                    attempt++;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and the method carries on with the answer and tokens gathered
                // so far.
                callbackLogger?.Invoke("AgentDeterminarConfirmacaoUsuario", ex, $"Erro ao determinar confirmação: {promptUsuario}");
            }

            try
            {
                // A null session makes the next line throw, and the catch below only logs it.
                var session = await sessionManager.GetSessionAsync(sessionId);

                session.TotalInputTokens += inputTokens;
                session.TotalOutputTokens += outputTokens;

                // GuidSessao comes from the sessionId argument, not from the loaded session.
                var m = new Message()
                {
                    GuidMensagem = Guid.NewGuid().ToString(),
                    GuidSessao = sessionId,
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
                await sessionManager.UpdateSession(session);
            }
            catch (System.Exception ex)
            {
                callbackLogger?.Invoke("AgentDeterminarConfirmacaoUsuario", ex, $"Erro ao determinar tokens usados para determinar os tópicos do prompt: {promptUsuario}");
            }

            return (resultado, inputTokens, outputTokens);
        }
    }
}
