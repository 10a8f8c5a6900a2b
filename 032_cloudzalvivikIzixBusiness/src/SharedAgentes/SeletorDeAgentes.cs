/*
 * Picks which agent should handle a user prompt. The constructor sets a default system prompt with
 * two placeholders and copies the agent map from the arguments. The base class calls
 * AntesDeUtilizarSystemPrompt to fill those placeholders before it builds ChatHistory.
 * ExecutarLogicaAgente then makes one chat call and accepts the reply only if it parses to an int
 * key of that map. Every call, valid or not, is also stored as a message in the conversation
 * session.
 */
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.izix.model.Settings;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.Memory.Model;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    public class SeletorDeAgentes : GenericTextOpenAICompletionAgent
    {
        /// <summary>
        /// Informações dos agentes disponíveis para seleção
        /// </summary>
        public Dictionary<int, string> AgentesDisponiveis { get; protected set; }

        // Constructor
        public SeletorDeAgentes(OpenAISettings chatSettings, AgentFactoryArguments arguments, Action<string, Exception, string>? callbackLogger = null)
            : base(chatSettings, EnumAgentesIA.SeletorDeAgentes, arguments, callbackLogger)
        {
            // The base class uses this only when no system prompt is passed in and the retriever
            // returns none. ProcessPlaceholder removes a placeholder whose value is null or empty.
            DefaultSystemPrompt = @"Você é um agente roteador responsável por identificar qual agente é o mais qualificado para atender à requisição de um usuário.

Você receberá:
1. O prompt do usuário.
2. Um dicionário onde:
   - a chave (int) representa o ID do agente;
   - o valor (string) descreve as especialidades e responsabilidades do agente.

Tarefa:
Analise o prompt do usuário e determine qual agente é o mais adequado para executar a tarefa solicitada, com base na descrição dos agentes disponíveis.

Regras de resposta:
- Retorne **exclusivamente** o código numérico (int) do agente selecionado.
- Não inclua explicações, textos adicionais ou formatação.
- Caso haja dúvida ou sobreposição de competências, selecione o **primeiro agente** do dicionário como padrão (default).

Prompt do usuário:
${promptUsuario}

Agentes disponíveis:
${agentesDisponiveis}";

            // Só mantém as informações dos agentes disponíveis dentro deste agente.
            AgentesDisponiveis = arguments.AgentesDisponiveis;
        }

        /// <summary>
        /// The base class runs this after choosing SystemPromptUtilizado and before creating
        /// ChatHistory, so the replacements reach the model whichever source supplied the prompt.
        /// </summary>
        protected override void AntesDeUtilizarSystemPrompt()
        {
            // Insere os agentes disponíveis dentro do system prompt
            SystemPromptUtilizado = ProcessPlaceholder(SystemPromptUtilizado, "promptUsuario", AgentFactoryArguments.PromptUsuario);
            // A Dictionary<int,string> serializes to a JSON object with string keys, e.g.
            // {"3":"..."}, and the model is expected to answer just 3.
            SystemPromptUtilizado = ProcessPlaceholder(SystemPromptUtilizado, "agentesDisponiveis", JsonConvert.SerializeObject(AgentesDisponiveis));
        }

        /// <summary>
        /// acao, variaveisPrompt and imageData are ignored here, so the request holds only the
        /// filled system message.
        /// </summary>
        protected override async Task<(string resultado, bool sucesso, string? motivoFalha, int inputTokens, int outputTokens)> ExecutarLogicaAgente(string? acao = null, Dictionary<string, string>? variaveisPrompt = null, Microsoft.SemanticKernel.ImageContent? imageData = null)
        {
            // Resultado
            int resultado = -1;
            // Tokens 
            int inputTokens = 0, outputTokens = 0;
            // Se a chamada foi sucesso
            bool sucesso = true;
            // Se houve falha, essa é a justificativa
            string motivoFalha = string.Empty;

            try
            {
                // One request with no retry; an exception here skips to the catch, leaving
                // resultado at -1.
                ChatMessageContent chatMessageContent = await ChatCompletionService.GetChatMessageContentAsync(ChatHistory);
                ModeloUtilizado = chatMessageContent.ModelId;

                // Verifica se está presente
                if (!string.IsNullOrEmpty(chatMessageContent.Content))
                {
                    resultado = -1;
                    // int.TryParse accepts surrounding whitespace, so "3\n" with key 3 present
                    // succeeds. "3." or "Agent 3" fails, and TryParse then leaves resultado at 0,
                    // not -1.
                    sucesso = int.TryParse(chatMessageContent.Content, out resultado) && AgentesDisponiveis.ContainsKey(resultado);
                }
                else
                {
                    sucesso = false;
                }

                (int inTokens, int outTokens) = GetTokens(chatMessageContent);

                // Tokens de input e output
                inputTokens += inTokens;
                // Tokens are counted even when the reply is rejected, since the call was still
                // billed.
                outputTokens += outTokens;
            }
            catch (Exception ex)
            {
                sucesso = false;
                // The user prompt is copied into the failure reason.
                motivoFalha = $"Erro ao selecionar agente para o prompt: {AgentFactoryArguments.PromptUsuario}, erro: {ex.ToString()}";

                // Se houver callback, avisa que ocorreu alguma falha com o prompt recebido
                CallbackLogger?.Invoke($"SeletorDeAgentes.ExecutarLogicaAgente", ex, $"Erro ao selecionar agente para o prompt: {AgentFactoryArguments.PromptUsuario}");
            }

            // This block runs whatever happened above, so even failed selections are recorded in
            // the session.
            try
            {
                // Inserir essa chamada em conversa (quando tem aninhamento de chamadas) para mostrar e considerar chamadas realizadas ao selecionar agente topico.
                var session = await AgentFactoryArguments.SessionManagerService.GetSessionAsync(AgentFactoryArguments.GuidSessao);
                // Session totals are changed in memory here and saved only by UpdateSession after
                // the message insert.
                session.TotalInputTokens += inputTokens;
                session.TotalOutputTokens += outputTokens;

                // InputUsuario stores the whole ChatHistory, including the filled system prompt,
                // and RespostaIzix stores the number as JSON.
                Message message = new Message()
                {
                    GuidMensagem = Guid.NewGuid().ToString(),
                    GuidSessao = AgentFactoryArguments.GuidSessao,
                    InputUsuario = JsonConvert.SerializeObject(ChatHistory),
                    RespostaIzix = JsonConvert.SerializeObject(resultado),
                    DataHoraUsuarioUTC = DateTime.UtcNow,
                    DataHoraIzixUTC = DateTime.UtcNow,
                    InputTokens = inputTokens,
                    OutputTokens = outputTokens,
                    FunctionCalling = false,
                    UtilizouRag = false,
                    DocumentosUtilizados = "",
                    TipoMensagemIzix = 2
                };

                await AgentFactoryArguments.SessionManagerService.InsertMessageAsync(message);
                // A failure here is added to motivoFalha but does not change sucesso, so a valid
                // selection still counts as success.
                await AgentFactoryArguments.SessionManagerService.UpdateSession(session);
            }
            catch (Exception ex)
            {
                // Se houver callback, avisa que ocorreu alguma falha com o prompt recebido
                string motivoSessao = $"Erro ao inserir chamada do agente de seleção de agente (orquestração) na seção da conversa {AgentFactoryArguments.GuidSessao}";
                // Keeps any earlier chat error and appends the session error after it, separated
                // by "; ".
                motivoFalha = string.IsNullOrEmpty(motivoFalha) ? motivoSessao : $"{motivoFalha}; {motivoSessao}";
                
                CallbackLogger?.Invoke($"SeletorDeAgentes.ExecutarLogicaAgente", ex, $"Erro ao determinar tokens usados para selecionar os agentes tópicos do prompt: {AgentFactoryArguments.PromptUsuario}");
            }

            // The id goes back as text; ConvertResultado<int> in the base class parses it again,
            // so callers should check the success flag rather than the value.
            return (resultado.ToString(), sucesso, motivoFalha, inputTokens, outputTokens);
        }
    }
}
