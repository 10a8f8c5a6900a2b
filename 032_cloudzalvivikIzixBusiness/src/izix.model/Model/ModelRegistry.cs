using System.Collections.Generic;

namespace cloud.zalvivik.izix.model.Model
{
    /// <summary>
    /// Chat models known to the service, by deployment name, with the tokenizer each one uses.
    /// </summary>
    public static class ModelRegistry
    {
        public static Dictionary<string, ModelInfo> Models { get; } = new Dictionary<string, ModelInfo>
        {
            { "gpt-4o", new ModelInfo { Type = "o200k_base", MaxTokens = 128000 } },
            { "gpt-4o-mini", new ModelInfo { Type = "o200k_base", MaxTokens = 128000 } },
            { "gpt-4", new ModelInfo { Type = "cl100k_base", MaxTokens = 8192 } },
            { "gpt-35-turbo", new ModelInfo { Type = "cl100k_base", MaxTokens = 16385 } },
        };
    }

    public class ModelInfo
    {
        public string Type { get; set; }

        public int MaxTokens { get; set; }
    }
}
