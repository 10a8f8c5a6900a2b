/*
 * Builds a chat-completion agent for the default agent type. It clones the caller's kernel, loads
 * plugin objects from a loader, registers them as kernel functions and wires each plugin's error
 * and authorization events to handlers in this class. When loading finishes without an exception
 * and the cloned kernel holds at least one plugin, an auditing function-invocation filter and
 * automatic function-choice settings are added. Agent properties are assigned by reflection
 * through the private setters. The authorization handler keeps a dictionary on the arguments
 * object, keyed "plugin::method", so a call first asks the user and only runs once a later turn
 * confirms it.
 */
using VelsaTec.Model;
using Microsoft.Extensions.AI;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using Microsoft.SemanticKernel.ChatCompletion;
using Microsoft.SemanticKernel.Connectors.OpenAI;
using v7Model = IzixAgentMGV7.Izix.Memory;
using System.Reflection;
using VelsaTec.Plugins;
using System.Diagnostics.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.SharedAgentes;
using VelsaTec.Enum;

namespace IzixAgentMGV7.Izix.Agents {
    internal class DefaultAgentFactory : cloud.zalvivik.Izix.Business.Interface.IAgentFactory<MGV7AgentFactoryArguments> {
        #region private

        /// <summary>
        /// Writes the agent's Name through reflection, including non-public setters; if no instance
        /// property of that name exists, the null-forgiving dereference throws
        /// NullReferenceException. The four setters below follow the same pattern.
        /// </summary>
        private void SetNameAgent(ChatCompletionAgent agent, string name) {
            var propertyInfo = agent.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            propertyInfo!.SetValue(agent, name);

        }

        private void SetDescriptionAgent(ChatCompletionAgent agent, string description) {
            var propertyInfo = agent.GetType().GetProperty("Description", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            propertyInfo!.SetValue(agent, description);

        }

        private void SetInstructionsAgent(ChatCompletionAgent agent, string instructions) {
            var propertyInfo = agent.GetType().GetProperty("Instructions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            propertyInfo!.SetValue(agent, instructions);
        }

        private void SetKernelAgent(ChatCompletionAgent agent, Kernel kernel) {
            var propertyInfo = agent.GetType().GetProperty("Kernel", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            propertyInfo!.SetValue(agent, kernel);
        }

        private void SetKernelArguments(ChatCompletionAgent agent, KernelArguments arguments) {
            var propertyInfo = agent.GetType().GetProperty("Arguments", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            propertyInfo!.SetValue(agent, arguments);
        }

        /// <summary>
        /// Matches attributes by type name only, so any attribute class named
        /// KernelFunctionAttribute counts; a null instance yields an empty list.
        /// </summary>
        private List<System.Reflection.MethodInfo> GetKernelFunctionMethods(object pluginInstance) {
            if (pluginInstance == null)
                return new List<System.Reflection.MethodInfo>();

            return pluginInstance.GetType()
                .GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Where(m => m.GetCustomAttributes(false).Any(attr => attr.GetType().Name == "KernelFunctionAttribute"))
                .ToList();
        }

        private List<Tuple<string, Func<object[], object>>> GetKernelFunctionDelegates(object pluginInstance) {
            var result = new List<Tuple<string, Func<object[], object>>>();
            if (pluginInstance == null)
                return result;

            foreach (var method in pluginInstance.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Where(m => m.GetCustomAttributes(false).Any(attr => attr.GetType().Name == "KernelFunctionAttribute"))) {
                // Each delegate captures its own loop method and invokes it on the plugin instance
                // with the given argument array.
                Func<object[], object> func = (object[] args) => method.Invoke(pluginInstance, args)!;
                result.Add(Tuple.Create(method.Name, func));
            }
            return result;
        }
        #endregion

        public async Task<Agent> CreateAgent(Kernel kernel, MGV7AgentFactoryArguments arguments) {
            // Works on a clone so the plugins, event wiring and filter added below stay out of the
            // kernel the caller passed in.
            var newKernel = kernel.Clone();

            var haveFunctionCalling = false;

            var containerNegocio = new Alnolor.MGV7.Negocio.ContainerNegocio();
            // Stored on the arguments before plugins are loaded, so GetPluginObject receives
            // arguments that already carry the container.
            arguments.ContainerNegocio = containerNegocio;

            try {

                //Carregar os plugins do Izix e interna e adcionar no kernel
                var pluginLoader = new PluginLoader();

                var listaPlugins = pluginLoader.LoadPlugins(IzixController.Instancia.CertificadosMEF);

                foreach (var plugin in listaPlugins) {
                    var tempPlugin = plugin.GetPluginObject(arguments);
                    // Removing each handler before adding it keeps one subscription per handler
                    // even if the same object comes back twice; if a plugin object lacks the
                    // interface, the as-cast gives null, the dereference throws and control goes
                    // to the catch.
                    newKernel.Plugins.AddFromObject(tempPlugin);


                    (tempPlugin as Alnolor.MGV7.Comuns.InterfaceNegocio.IPluginIzixInterface)!.OnPluginError -= DefaultAgentFactory_OnPluginError;
                    (tempPlugin as Alnolor.MGV7.Comuns.InterfaceNegocio.IPluginIzixInterface)!.OnPluginError += DefaultAgentFactory_OnPluginError;

                    (tempPlugin as Alnolor.MGV7.Comuns.InterfaceNegocio.IPluginIzixInterface)!.OnRequisitarAutorizacao -= DefaultAgentFactory_OnRequisitarAutorizacao;
                    (tempPlugin as Alnolor.MGV7.Comuns.InterfaceNegocio.IPluginIzixInterface)!.OnRequisitarAutorizacao += DefaultAgentFactory_OnRequisitarAutorizacao;
                }

                // Set only at the end of the try: any exception during loading leaves it false, so
                // the filter and execution settings are skipped even if some plugins were already
                // added.
                haveFunctionCalling = (newKernel.Plugins.Count > 0);
            }
            catch (Exception ex) {
                // Loading failures are logged and swallowed, so an agent is still returned, just
                // without function calling.
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exceptions, ex,
                            GetType().ToString(),
                            System.Reflection.MethodInfo.GetCurrentMethod()!.Name,
                            Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente,
                            null,
                            true,
                            true);
            }

            if(haveFunctionCalling) {

                //Adcionar o hook para gerenciar os plugins datacontract
                newKernel.FunctionInvocationFilters.Add(new Memory.AuditoriaPlugins(arguments));
            }

#pragma warning disable SKEXP0110
            // SKEXP0110 is the Semantic Kernel experimental-API diagnostic, suppressed around
            // agent construction.
            var agent = new ChatCompletionAgent();

            SetNameAgent(agent, "MGV7");
            SetDescriptionAgent(agent, arguments.DescricaoAgenteMGV7);
            SetInstructionsAgent(agent, arguments.InstrucoesAgenteMGV7);
            SetKernelAgent(agent, newKernel);

            if(haveFunctionCalling) {
                // Auto lets the model decide whether to call the registered kernel functions, and
                // MaxTokens caps each request at the controller's configured value; without
                // plugins Arguments is left unset.
                SetKernelArguments(agent, new(new OpenAIPromptExecutionSettings() { FunctionChoiceBehavior = FunctionChoiceBehavior.Auto(), MaxTokens = IzixController.Instancia.MaximoTokensPorRequest }));
            }
#pragma warning restore SKEXP0110

            return agent;
        }

        /// <summary>
        /// Requisitando autorização para executar o plugin.
        /// guarda o dicionário com os plugins que estão aguardando a confirmação do usuário, para não executar novamente.
        /// </summary>
        private void DefaultAgentFactory_OnRequisitarAutorizacao(string pluginName, string methodName, Object argumentsRecebido, ref bool autorizado) {
            // Any argument object of another type denies the call.
            MGV7AgentFactoryArguments? arguments = null;
            if(argumentsRecebido is VelsaTec.Model.MGV7AgentFactoryArguments) {
                arguments = (VelsaTec.Model.MGV7AgentFactoryArguments)argumentsRecebido;
            } else {
                autorizado = false;
                return;
            }

            // One key per plugin and method: pluginName "P" and methodName "M" give "P::M".
            var pluginKey = $"{pluginName}::{methodName}";

            //verificar, se ja existia uma chave no dicionario.
            if (arguments.AutorizacoesPlugins.TryGetValue(pluginKey, out var value)) {
                // An entry already marked authorized grants this one call and is removed, so the
                // next call asks again.
                if (value.Authorized == true) {
                    arguments.AutorizacoesPlugins.Remove(pluginKey);
                    autorizado = true;
                    return;
                } else {
                    //Verificar se o ultima resposta do LLM confirmando a execução do plugin.
                    var pcLogError = (string arg1, Exception exception, string arg2) => {
                        Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Information, exception,
                            pluginName,
                            methodName,
                            true,
                            true);
                    };

                    // Asks a helper agent, on a cloned kernel, whether the user's prompt confirms
                    // the last assistant reply; indexing Count - 1 requires at least one stored
                    // message.
                    var tempKernel = arguments.Kernel.Clone();
                    var respostaUltimaIzix = arguments.Mensagens[arguments.Mensagens.Count - 1].RespostaIzix;
                    var verificarConfirmacao = new AgentDeterminarConfirmacaoUsuario().DeterminarUsuarioConfirmouAcao(tempKernel,
                        respostaUltimaIzix, arguments.PromptUsuario, arguments.SessionManagerService, arguments.GuidSessao, pcLogError, 1);

                    // .Result blocks until the check finishes, since a method with a ref parameter
                    // cannot be async; Item1 true grants and clears the entry, false denies and
                    // keeps it so later turns check again.
                    if (verificarConfirmacao.Result.Item1) {
                        autorizado = true;
                        arguments.AutorizacoesPlugins.Remove(pluginKey);
                        return;
                    } else {
                        autorizado = false;
                        return;
                    }
                }
            } else {
                // First request for this key: it is recorded as pending with the current time, and
                // autorizado is left as the caller passed it.
                arguments.AutorizacoesPlugins.Add(pluginKey, (DateTime.Now, false));
            }

        }

        /// <summary>
        /// Logs a plugin's exception in the Information category, with its two strings passed as
        /// the source fields.
        /// </summary>
        private void DefaultAgentFactory_OnPluginError(string arg1, string arg2, Exception exception) {
            Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Information, exception,
                arg1,
                arg2,
                true,
                true);
        }
    }
}
