using System;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using Microsoft.SemanticKernel;
using cloud.zalvivik.comuns.portable.Enums;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// Receives one record for each agent run, with token counts and access data.
    /// </summary>
    public interface IAuditoriaAgent
    {
        /// <summary>
        /// Registra um evento de auditoria para qualquer agente de IA
        /// </summary>
        /// <param name="agenteIA">Agente IA executado</param>
        /// <param name="inputTokens">Tokens de entrada utilizados</param>
        /// <param name="outputTokens">Tokens de saída gerados</param>
        /// <param name="qtTentativas">Quantidade de tentativas executadas</param>
        /// <param name="userPrompt">Prompt usado pelo usuário</param>
        /// <param name="output">Resultado gerado</param>
        /// <param name="inputImageTokens">Tokens de input para imagens</param>
        /// <param name="outputImageTokens">Tokens de output para imagens</param>
        /// <param name="idUsuarioFenleLor">Id do usuário no Cloud Zalvivik</param>
        /// <param name="deviceId">Device ID</param>
        /// <param name="sharedKey">Shared Key</param>
        /// <param name="idAssinatura">Id da assinatura associada a Device ID ou Shared Key</param>
        /// <param name="produtoTALNEVAN">Produto do Device ID/Shared Key</param>
        /// <param name="plataforma">Plataforma usada</param>
        /// <param name="modeloUtilizado">Modelo utilizado</param>
        /// <param name="systemPromptUtilizado">System prompt utilizado</param>
        /// <param name="tipoLiberacao">Tipo de liberação utilizado para verificar acesso</param>
        /// <param name="funcionalidadeFenleLorUtilizada">Id da funcionalidade Cloud Zalvivik utilizada</param>
        /// <param name="funcionalidadeDeProdutoUtilizada">Id da funcionalidade de produto utilizada</param>
        /// <param name="guidExecucaoAtual">Guid da execução atual</param>
        /// <param name="utilizouFunctionCalling">Indicador se utilizou function calling</param>
        /// <param name="utilizouRag">Indicador se utilizou RAG</param>
        /// <param name="documentosUtilizados">Lista com informações em formato string sobre os documentos usados pelo RAG (se houver)</param>
        /// <returns></returns>
        Task<bool> RegistrarAuditoriaAgent(
            EnumAgentesIA agenteIA,
            int inputTokens,
            int outputTokens,
            int qtTentativas,
            string? userPrompt,
            string output,
            int inputImageTokens,
            int outputImageTokens,
            int? idUsuarioFenleLor = null,
            string? deviceId = null,
            string? sharedKey = null,
            int? idAssinatura = null,
            EnumProdutoTALNEVAN? produtoTALNEVAN = null,
            string? plataforma = null,
            string? modeloUtilizado = null,
            string? systemPromptUtilizado = null,
            EnumLiberacaoAcessoAgenteIA? tipoLiberacao = null,
            int? funcionalidadeFenleLorUtilizada = null,
            int? funcionalidadeDeProdutoUtilizada = null,
            string? guidExecucaoAtual = null,
            bool utilizouFunctionCalling = false,
            bool utilizouRag = false,
            string? documentosUtilizados = null);
    }
}
