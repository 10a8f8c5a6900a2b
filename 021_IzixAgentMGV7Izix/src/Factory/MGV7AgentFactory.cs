/*
 * Implements agent creation for the interface and dispatches on the requested agent type, handing
 * the default type to DefaultAgentFactory.
 */
using System;
using System.Threading.Tasks;
using VelsaTec.Enum;
using VelsaTec.Model;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using System.Runtime.CompilerServices;

namespace IzixAgentMGV7.Izix.Factory {

	#region public

	public class MGV7AgentFactory : cloud.zalvivik.Izix.Business.Interface.IAgentFactory<MGV7AgentFactoryArguments> {

		async Task<Agent> cloud.zalvivik.Izix.Business.Interface.IAgentFactory<MGV7AgentFactoryArguments>.CreateAgent(Kernel kernel, MGV7AgentFactoryArguments arguments) {
			// Only the default type is handled; any other value throws NotSupportedException
			// naming that type.
			if (arguments.TipoAgentMGV7 == EnumTipoAgentMGV7.Default) {
				var factory = new IzixAgentMGV7.Izix.Agents.DefaultAgentFactory();
				return await factory.CreateAgent(kernel, arguments);
			}

			throw new NotSupportedException($"Tipo de agente '{arguments.TipoAgentMGV7}' não suportado.");
		}

		#endregion
	}
}
