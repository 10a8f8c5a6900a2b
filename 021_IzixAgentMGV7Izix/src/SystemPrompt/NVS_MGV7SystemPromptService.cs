/*
 * Prompt service that returns an empty string for every prompt name, whatever forceRefresh is.
 */
using System.Threading.Tasks;

using cloud.zalvivik.izix.model.Interfaces;

namespace IzixAgentMGV7.Izix.SystemPrompt
{
    public class NVS_MGV7SystemPromptService : ISystemPromptService
    {
        public Task<string> GetPrompt(string promptName, bool forceRefresh = false)
        {
            return Task.FromResult("");
        }
    }
}
