/*
 * Carries the settings for building MGV7 agents in one of two modes, chosen by the constructor.
 * One mode is a single agent with its instructions and description; the other is an orchestration
 * with a starting agent and a list of agents. IsOrchestration and the agent fields have private
 * setters, so the mode is fixed at construction. User id, translator and business container have
 * public setters and can be assigned afterward.
 */
using cloud.zalvivik.Izix.Business.Implementation.Model;
using VelsaTec.Enum;
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;

namespace VelsaTec.Model
{
    public class MGV7AgentFactoryArguments : AgentFactoryArguments
    {
        /// <summary>
        /// Starts empty on every instance, and CloneTo does not copy it, so a clone begins with no
        /// entries.
        /// </summary>
        public Dictionary<string, (DateTime, bool Authorized)> AutorizacoesPlugins = new Dictionary<string, (DateTime datahora, bool isAutorizado)>();

        public MGV7AgentFactoryArguments(EnumTipoAgentMGV7 tipoAgent, string instrucoesAgenteMGV7, string descricaoAgenteMGV7)
        {
            TipoAgentMGV7 = tipoAgent;
            IsOrchestration = false;
            InstrucoesAgenteMGV7 = instrucoesAgenteMGV7;
            DescricaoAgenteMGV7 = descricaoAgenteMGV7;
        }

        public MGV7AgentFactoryArguments(EnumTipoAgentMGV7 agentInicial, List<EnumTipoAgentMGV7> tipoAgents)
        {
            IsOrchestration = true;
            AgentIniciaOrquestracao = agentInicial;
            AgentsParaOrquestacao = tipoAgents;
        }

        public string InstrucoesAgenteMGV7 { get; set; }

        public string DescricaoAgenteMGV7 { get; set; }

        public bool IsOrchestration { get; private set; }

        public EnumTipoAgentMGV7 TipoAgentMGV7 { get; private set; }

        public EnumTipoAgentMGV7 AgentIniciaOrquestracao { get; private set; }

        public List<EnumTipoAgentMGV7> AgentsParaOrquestacao { get; private set; }

        public TraducaoAlnolor Tradutor { get; set; }

        public int IdUsuario { get; set; }

        public ContainerNegocio ContainerNegocio { get; set; }

        /// <summary>
        /// Builds a single-agent argument set for the given agent, reusing this instance's
        /// instructions and description and copying IdUsuario. Tradutor and ContainerNegocio stay
        /// null, and the clone is never an orchestration, even when this instance is.
        /// </summary>
        public MGV7AgentFactoryArguments CloneTo(EnumTipoAgentMGV7 agent)
        {
            var clone = new MGV7AgentFactoryArguments(agent, InstrucoesAgenteMGV7, DescricaoAgenteMGV7);
            clone.IdUsuario = IdUsuario;
            return clone;
        }
    }
}
