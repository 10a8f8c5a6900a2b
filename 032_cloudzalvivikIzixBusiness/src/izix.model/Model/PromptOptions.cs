using System.Collections.Generic;

namespace cloud.zalvivik.izix.model.Model
{
    public class PromptOptions
    {
        public string SessionId { get; set; }

        public string UserPrompt { get; set; }

        /// <summary>
        /// When set, replaces the prompt read from the system prompt service.
        /// </summary>
        public string SystemPrompt { get; set; }

        /// <summary>
        /// Documents are recalled only when a filter is given.
        /// </summary>
        public FiltroPrompt Filtro { get; set; }

        /// <summary>
        /// Minimum relevance (0 to 1) of a recalled document.
        /// </summary>
        public double PercentualRelevancia { get; set; } = 0.7;
    }

    public class FiltroPrompt
    {
        public List<long> TagsSelecionadas { get; set; } = new List<long>();

        public List<long> TagsDisponiveis { get; set; } = new List<long>();
    }
}
