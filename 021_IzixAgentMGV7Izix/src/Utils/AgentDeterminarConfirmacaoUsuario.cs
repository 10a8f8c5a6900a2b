/*
 * Asks the kernel's chat model whether a user's reply explicitly confirms a message from the AI,
 * reading only an answer of "Sim" as confirmation. It then records the exchange as a session
 * message of type 2 and adds the tokens it used to the session totals. Each of the two phases has
 * its own try block, and errors in either go to callbackLogger instead of being thrown. A failure
 * in the first phase therefore still returns false with zero tokens, and the second phase still
 * runs.
 */
using System;
using System.Threading.Tasks;

using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.Memory.Model;

using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;

using Newtonsoft.Json;

using OpenAI.Chat;

namespace IzixAgentMGV7.Izix.Utils
{
    public class AgentDeterminarConfirmacaoUsuario
    {
        /// <summary>
        /// Confirmação do usuário
        /// </summary>
        /// <param name="promptUsuario">Prompt do usuário</param>
        /// <param name="kernel">Kernel da sessão</param>
        /// <param name="callbackLogger">Ação de log de possíveis erros durante o processo</param>
        /// <returns></returns>
        /// <output>true = se confirmado, false = não confirmado</output>
        public async Task<(bool usuarioConfirmou, int inputTokens, int outputTokens)> DeterminarUsuarioConfirmouAcao(Kernel kernel, string mensagemIA, string promptUsuario,
            ISessionManagerService sessionManager, string sessionId,
            Action<string, Exception?, string>? callbackLogger = null, int retrys = 2)
        {
            // Determinar kernel chat
            IChatCompletionService chat = kernel.GetRequiredService<IChatCompletionService>();

            // Prompt comum (cada sessão = novo contexto isolado)
            ChatHistory chatHistory = null;
            // Stays false unless a model reply matches "Sim", which is also the answer returned
            // when the model call fails.
            bool resultado = false;

            int inputTokens = 0;
            int outputTokens = 0;

            if (retrys <= 0)
            {
                retrys = 1;
            }

            try
            {
                ChatMessageContent chatMessageContentResponse = null;

                // The system prompt embeds the AI message and the user reply directly and tells
                // the model to answer only "Sim" or "Não".
                chatHistory = new($@"Você é um agente especializado em identificar se um usuário confirmou explicitamente uma mensagem.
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

                // The fixed question sent as the user turn after the system prompt.
                var message = new ChatMessageContentItemCollection()
                {
                    new TextContent("O usuário confirmou a solicitação?")
                };

                int maxRetries = retrys = 1;
                int attempt = 0;
                bool success = false;

                while (attempt < maxRetries && !success)
                {
                    // The question is appended to the shared history, so the logged history
                    // contains every turn that was sent.
                    chatHistory.AddUserMessage(message);

                    chatMessageContentResponse = await chat.GetChatMessageContentAsync(chatHistory);
                    var content = chatMessageContentResponse.Content;

                    // An empty or null reply leaves resultado unchanged.
                    if (!string.IsNullOrEmpty(content))
                    {
                        resultado = false;
                        // Only an exact "Sim" after trimming counts, ignoring case: " sim " gives
                        // true, while "Sim." or "Sim, confirmo" give false.
                        resultado = content.Trim().Equals("Sim", StringComparison.OrdinalIgnoreCase);
                    }

                    (int _inputTokens, int _outputTokens) = GetTokens(chatMessageContentResponse, promptUsuario, callbackLogger);
                    inputTokens += _inputTokens;
                    outputTokens += _outputTokens;

                    if (resultado)
                    {
                        break;
                    }

                    attempt++;
                }
            }
            catch (Exception ex)
            {
                callbackLogger?.Invoke("AgentDeterminarConfirmacaoUsuario", ex, "Erro ao determinar confirmação: " + promptUsuario);
            }

            // Runs even after a failed model call, logging the history as it stands, which is null
            // if the failure came before it was built.
            try
            {
                ISession session = await sessionManager.GetSessionAsync(sessionId);
                // The session totals are increased in memory and only persisted by the
                // UpdateSession call after the message insert.
                session.TotalInputTokens += inputTokens;
                session.TotalOutputTokens += outputTokens;
                var logMessage = new Message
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
                    TipoMensagemIzix = 2
                };

                await sessionManager.InsertMessageAsync(logMessage);

                await sessionManager.UpdateSession(session);
            }
            catch (Exception ex)
            {
                callbackLogger?.Invoke("AgentDeterminarConfirmacaoUsuario", ex, "Erro ao determinar tokens usados para determinar os tópicos do prompt: " + promptUsuario);
            }

            return (resultado, inputTokens, outputTokens);
        }

        /// <summary>
        /// Reads input and output token counts from the "Usage" metadata entry that the OpenAI
        /// connector attaches as a ChatTokenUsage.
        /// </summary>
        public static (int inputTokens, int outputTokens) GetTokens(ChatMessageContent result, string promptUsuario, Action<string, Exception?, string>? callbackLogger = null)
        {
            int inputTokens = 0;
            int outputTokens = 0;

            try
            {
                // Any missing piece, such as a null result, null metadata, no "Usage" key or a
                // value of another type, falls to the else branch.
                if (result != null && result.Metadata != null && result.Metadata.ContainsKey("Usage") &&
                    result.Metadata["Usage"] is ChatTokenUsage)
                {
                    ChatTokenUsage usage = result.Metadata["Usage"] as ChatTokenUsage;
                    return (usage.InputTokenCount, usage.OutputTokenCount);
                }
                else
                {
                    // A missing usage entry is logged with a null exception and the serialized
                    // result, to show what metadata came back.
                    callbackLogger?.Invoke("IzixService.GetTokens", null, "Erro ao determinar tokens usados para determinar os tópicos do prompt: " + promptUsuario + ", result: " + JsonConvert.SerializeObject(result));
                }
            }
            catch (Exception ex)
            {
                callbackLogger?.Invoke("IzixService.GetTokens", ex, "Erro ao determinar tokens usados para determinar os tópicos do prompt: " + promptUsuario);
            }

            // Reached only when usage could not be read, giving (0, 0), so callers add nothing to
            // their totals.
            return (inputTokens, outputTokens);
        }


    }
}
