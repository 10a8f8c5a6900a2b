using System.Collections.Generic;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Memory.Model;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// Store of chat sessions and their messages.
    /// </summary>
    public interface ISessionManagerService
    {
        bool IsInitialized { get; }

        Task<ISession?> GetActiveSession(string identificadorUsuario, string rotulos, string identificadorPlataforma);

        Task<ISession?> GetSessionAsync(string id);

        Task<ISession?> InsertSessionAsync(ISession session);

        Task<ISession> UpdateSession(ISession sessionToUpdate);

        Task DeleteSessionAndMessagesAsync(string sessionId);

        Task<List<IMessage>?> GetSessionMessagesAsync(string sessionId);

        Task<List<IMessage>?> GetMessage(string messageId);

        Task<IMessage> InsertMessageAsync(IMessage message);

        Task<IMessage?> UpdateMessageRatingAsync(string id, string sessionId, bool? rating);

        Task<CompletionPrompt?> GetUsedDocuments(string sessionId, string messageId);
    }
}
