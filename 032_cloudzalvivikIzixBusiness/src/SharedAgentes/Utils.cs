/*
 * Reads input and output token counts from a Semantic Kernel chat reply, using the OpenAI
 * ChatTokenUsage stored under the "Usage" metadata key. If the reply, its metadata or that entry
 * is missing or of another type, it logs the serialized reply through the callback and returns (0,
 * 0). Exceptions are logged the same way.
 */
using Microsoft.SemanticKernel;
using Newtonsoft.Json;
using OpenAI.Chat;
using System;
using ChatMessageContent = Microsoft.SemanticKernel.ChatMessageContent;
 
namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    public static class Utils
    {
        public static (int inputTokens, int outputTokens) GetTokens(ChatMessageContent result, string promptUsuario, Action<string, System.Exception, string> callbackLogger = null)
        {
            int inputTokens = 0;
            int outputTokens = 0;

            try
            {
                // The type test matters because the key can hold a value of another type, and the
                // cast below needs ChatTokenUsage.
                if (result != null && result.Metadata != null && result.Metadata.ContainsKey("Usage") && result.Metadata["Usage"] is ChatTokenUsage)
                {
                    ChatTokenUsage u = result.Metadata["Usage"] as ChatTokenUsage;
                    return (u.InputTokenCount, u.OutputTokenCount);
                }
                else if (callbackLogger != null)
                    callbackLogger("IzixService.GetTokens", null, $"Erro ao determinar tokens usados para determinar os tópicos do prompt: {promptUsuario}, result: {JsonConvert.SerializeObject(result)}");

            }
            catch (System.Exception ex)
            {
                if (callbackLogger != null)
                    callbackLogger("IzixService.GetTokens", ex, $"Erro ao determinar tokens usados para determinar os tópicos do prompt: {promptUsuario}");
            }

            // This is reached only on failure, so callers adding up attempts gain nothing from it.
            return (inputTokens, outputTokens);
        }
    }
}
