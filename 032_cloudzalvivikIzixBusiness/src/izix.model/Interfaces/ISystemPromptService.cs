using System.Threading.Tasks;

namespace cloud.zalvivik.izix.model.Interfaces
{
    public interface ISystemPromptService
    {
        Task<string> GetPrompt(string promptName, bool forceRefresh = false);
    }
}
