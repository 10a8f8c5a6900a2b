/*
 * Lists the AI agents the application can address. Two function-calling agents carry a
 * ConfiguracaoHandoff attribute that holds handoff instruction text and names Triagem as the agent
 * to hand off to. AgenteIADeterminarTopicos carries an AcaoDefaultAgentIA attribute with its
 * default prompt. The other members carry no attributes.
 */
using cloud.zalvivik.comuns.portable.ViewModels;
using cloud.zalvivik.comuns.portable.Attributes;
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumAgentesIA
    {
        ConsulteIzix,
        Triagem,
        /// <summary>
        /// Both handoff attributes point back to Triagem, which has no handoff of its own, so it is
        /// where redirected requests end up.
        /// </summary>
        [ConfiguracaoHandoff("Intruções de handoff: Caso não saiba o que fazer em uma determinada solicitação ou ela não esteja relacionada com MGV Cloud, encaminhe para o agente de triagem", EnumAgentesIA.Triagem)]
        FunctionCallingMGVMITCloud,
        [ConfiguracaoHandoff("Intruções de handoff: Caso não saiba o que fazer em uma determinada solicitação ou ela não esteja relacionada com o Portal da Indústria, encaminhe para o agente de triagem", EnumAgentesIA.Triagem)]
        FunctionCallingIndustriaCloud,
        AgenteMGV7,
        AgenteMIT7,
        SolucaoChamado,
        SolucaoNaoAceitaChamado,
        [AcaoDefaultAgentIA("Categorize este prompt com base nos tópico(s) possívei(s)")]
        AgenteIADeterminarTopicos,
        AgenteIAConfirmacaoUsuario,
        SeletorDeAgentes,
        GPTImage
    }
}
