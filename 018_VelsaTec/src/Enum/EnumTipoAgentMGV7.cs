using System;

namespace VelsaTec.Enum
{
    public enum EnumTipoAgentMGV7
    {
        Default,
        // IzixController.SubmitPrompt asks for this agent; MGV7AgentFactory builds only the default MGV7 agent, which is it.
        VendaBalcao = Default,
    }
}
