namespace cloud.zalvivik.Izix.Business.Memory.Model
{
    /// <summary>
    /// The documents that the assistant used to write one message.
    /// </summary>
    public class CompletionPrompt
    {
        public CompletionPrompt(string sessionId, string messageId, string prompt)
        {
            SessionId = sessionId;
            MessageId = messageId;
            Prompt = prompt;
        }

        public string Type { get; set; }

        public string SessionId { get; set; }

        public string MessageId { get; set; }

        public string Prompt { get; set; }
    }
}
