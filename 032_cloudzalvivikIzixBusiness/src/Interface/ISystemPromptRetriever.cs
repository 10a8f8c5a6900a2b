using cloud.zalvivik.comuns.portable.Enums;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// Returning null or empty makes ProcessaAgente use the agent's DefaultSystemPrompt.
    /// </summary>
    public interface ISystemPromptRetriever
    {
        /// <summary>
        /// Recupera o system prompt adequado para o agente informado.
        /// </summary>
        /// <param name="agentIA">O agente para o qual o system prompt será recuperado</param>
        /// <returns>O system prompt a ser utilizado</returns>
        Task<string> RecuperarSystemPromptAsync(EnumAgentesIA agentIA);
    }
}
