namespace cloud.zalvivik.izix.model.Settings
{
    /// <summary>
    /// Azure OpenAI access: deployments, endpoint, key, API version, prompt names and token limits.
    /// </summary>
    public class OpenAISettings
    {
        public string Endpoint { get; set; }

        public string Key { get; set; }

        public string APIVersion { get; set; }

        public string CompletionsDeployment { get; set; }

        public int CompletionsDeploymentMaxTokens { get; set; }

        public string EmbeddingsDeployment { get; set; }

        public int EmbeddingsDeploymentMaxTokens { get; set; }

        public string ChatCompletionPromptName { get; set; }

        public string ShortSummaryPromptName { get; set; }

        public PromptOptimizationSettings PromptOptimization { get; set; } = new PromptOptimizationSettings();
    }

    /// <summary>
    /// Token budgets for the parts of a chat request; zero means no limit.
    /// </summary>
    public class PromptOptimizationSettings
    {
        public int CompletionsMinTokens { get; set; }

        public int CompletionsMaxTokens { get; set; }

        public int SystemMaxTokens { get; set; }

        public int MemoryMinTokens { get; set; }

        public int MemoryMaxTokens { get; set; }

        public int MessagesMinTokens { get; set; }

        public int MessagesMaxTokens { get; set; }
    }
}
