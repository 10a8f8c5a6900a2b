/*
 * Extension methods that convert between the MGV7 transfer objects and the Izix memory models by
 * copying each property one to one. ToMessage and ToSession go from transfer object to memory
 * model, and ToSessaoIzixConversaTO goes from an ISession back to the session transfer object.
 * Every method returns null for a null source instead of throwing, so callers must check the
 * result before using it. No field is transformed or validated on the way: dates, tokens and
 * identifiers reach the target exactly as they were on the source.
 */
using Alnolor.MGV7.Comuns.TOs;

using serviceMessage = cloud.zalvivik.Izix.Business.Memory.Model.Message;
using serviceSession = cloud.zalvivik.Izix.Business.Memory.Model.Session;

namespace IzixAgentMGV7.Izix
{
    /// <summary>
    /// Maps a session message transfer object onto the memory message model.
    /// </summary>
    public static class MessageExtensions
    {
        /// <summary>
        /// Copies the user input, Izix reply, rating, token counts, RAG and function-calling flags
        /// and used documents into a new memory message, keeping both UTC timestamps as given.
        /// </summary>
        public static serviceMessage ToMessage(this SessaoIzixMensagensTO source)
        {
            if (source == null)
            {
                return null;
            }

            return new serviceMessage
            {
                DataHoraIzixUTC = source.DataHoraIzixUTC,
                DataHoraUsuarioUTC = source.DataHoraUsuarioUTC,
                GuidMensagem = source.GuidMensagem,
                GuidSessao = source.GuidSessao,
                InputUsuario = source.InputUsuario,
                RespostaIzix = source.RespostaIzix,
                Avaliacao = source.Avaliacao,
                FunctionCalling = source.FunctionCalling,
                UtilizouRag = source.UtilizouRag,
                InputTokens = source.InputTokens,
                OutputTokens = source.OutputTokens,
                DocumentosUtilizados = source.DocumentosUtilizados
            };
        }
    }
    /// <summary>
    /// Maps sessions in both directions, so a session can be read from the memory service and
    /// returned as the MGV7 transfer object.
    /// </summary>
    public static class SessionExtensions
    {
        /// <summary>
        /// Builds a memory session from the conversation transfer object, carrying over the running
        /// token totals so that later additions to them start from the stored values.
        /// </summary>
        public static serviceSession ToSession(this SessaoIzixConversaTO source)
        {
            if (source == null)
            {
                return null;
            }

            return new serviceSession
            {
                DataHoraInicio = source.DataHoraInicio,
                DataUltimaAlteracao = source.DataUltimaAlteracao,
                DeviceID = source.DeviceID,
                GuidSessao = source.GuidSessao,
                IdentificadorUsuario = source.IdentificadorUsuario,
                SharedKey = source.SharedKey,
                Rotulos = source.Rotulos,
                TotalInputTokens = source.TotalInputTokens,
                TotalOutputTokens = source.TotalOutputTokens,
                Produto = source.Produto,
                IdentificadorUnicoPlataforma = source.IdentificadorUnicoPlataforma
            };
        }
        /// <summary>
        /// Reverse of ToSession, copying the same eleven properties from any ISession
        /// implementation into a new conversation transfer object.
        /// </summary>
        public static SessaoIzixConversaTO ToSessaoIzixConversaTO(this cloud.zalvivik.Izix.Business.Interface.ISession source)
        {
            if (source == null)
            {
                return null;
            }

            return new SessaoIzixConversaTO
            {
                GuidSessao = source.GuidSessao,
                IdentificadorUsuario = source.IdentificadorUsuario,
                DataHoraInicio = source.DataHoraInicio,
                DataUltimaAlteracao = source.DataUltimaAlteracao,
                DeviceID = source.DeviceID,
                SharedKey = source.SharedKey,
                Rotulos = source.Rotulos,
                TotalInputTokens = source.TotalInputTokens,
                TotalOutputTokens = source.TotalOutputTokens,
                Produto = source.Produto,
                IdentificadorUnicoPlataforma = source.IdentificadorUnicoPlataforma
            };
        }
    }
}
