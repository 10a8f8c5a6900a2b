using cloud.zalvivik.comuns.portable.Enums;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// Lets a caller supply agent descriptions at run time instead of the built-in ones.
    /// </summary>
    public interface IAgentDescriptionRetriever
    {
        /// <summary>
        /// Obtém a descrição de um agente a partir de seu ID de forma assíncrona.
        /// </summary>
        /// <param name="agentIA">ID do agente para buscar a descrição</param>
        /// <param name="defaultDescription">A descrição usada caso caller não tenha configurado esse recurso de recuperar dinamicamente</param>
        /// <returns>A descrição do agente ou null se o agente não for encontrado</returns>
        Task<string?> GetAgentDescription(EnumAgentesIA agentIA, string defaultDescription);
    }
}
