/*
 * Abstract base for plugins that receive an untyped arguments object and read values from it by
 * property name through reflection: plugin authorizations, a business container and a translator.
 * The constructor that takes arguments stores them first and then caches the translator and the
 * authorization dictionary; the parameterless constructor leaves all three empty or null, so
 * messages fall back to their default texts. ValidarAcesso uses the container to check store
 * access and permissions, creates the requested business instances and confirms that their members
 * exist. It then lets the derived class check authorization, and any failure ends in an exception.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using TelroMex.MEF.PluginTO;
using System.Threading.Tasks;

namespace LanviNia.MEF.Plugins
{
    public abstract class BaseMGV7Plugin
    {
        /// <summary>
        /// The out dictionary is always assigned: it stays empty when there are no arguments, when
        /// the property is missing or when its value is not exactly this dictionary type. Otherwise
        /// it is the same instance held by the arguments object, so later changes made there are
        /// visible here.
        /// </summary>
        protected void GetAutorizacoesPlugins(out Dictionary<string, (DateTime DtCriacao, bool Aprovado)> autorizacoesPlugins)
        {
            autorizacoesPlugins = new Dictionary<string, (DateTime DtCriacao, bool Aprovado)>();
            if (mGV7AgentFactoryArguments == null)
                return;
            PropertyInfo property = mGV7AgentFactoryArguments.GetType().GetProperty("AutorizacoesPlugins", BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                var containerNegocio = property.GetValue(mGV7AgentFactoryArguments) as Dictionary<string, (DateTime DtCriacao, bool Aprovado)>;
                if (containerNegocio != null)
                    autorizacoesPlugins = containerNegocio;
            }
        }
        protected abstract void RaisePluginError(string msg, string detalhes, Exception err);

        /// <summary>
        /// Replaced by the constructor that takes arguments; with the parameterless constructor it
        /// stays this empty dictionary.
        /// </summary>
        protected Dictionary<string, (DateTime DtCriacao, bool Aprovado)> _autorizacoesPlugins = new Dictionary<string, (DateTime DtCriacao, bool Aprovado)>();

        protected object mGV7AgentFactoryArguments;

        private TraducaoAlnolor _tradutor = null;

        protected IContainerNegocio _containerNegocio;

        public BaseMGV7Plugin()
        {
        }

        public BaseMGV7Plugin(object arguments)
        {
            // Must be assigned before the two lookups below, because both read this field and
            // return nothing when it is null.
            mGV7AgentFactoryArguments = arguments;
            _tradutor = TryGetTraducaoAlnolor();
            GetAutorizacoesPlugins(out _autorizacoesPlugins);
        }


        /// <summary>
        /// Responsável por instanciar a classe responsável por conter navegar no containerNegocio
        /// no agentFactory
        /// </summary>
        /// <returns>
        /// Retorna a instância do IcontainerNegocio se for possível, caso contrário retorna null
        /// </returns>
        protected IContainerNegocio TryGetContainerNegocio()
        {
            // The result is not cached here; ValidarAcesso calls this again on every validation
            // and stores the result in _containerNegocio.
            if(mGV7AgentFactoryArguments == null)
            {
                return null;
            }
            PropertyInfo propInf = mGV7AgentFactoryArguments.GetType().GetProperty("ContainerNegocio", BindingFlags.Public | BindingFlags.Instance);
            if(propInf != null)
            {
                var containerNegocio = propInf.GetValue(mGV7AgentFactoryArguments) as IContainerNegocio;
                if(containerNegocio != null)
                    return containerNegocio;
            }
            return null;
        }

        /// <summary>
        /// Retorna o objeto da classe <see cref="TraducaoAlnolor"/> atrelado ao objeto MGV7AgentFactory fornecido
        /// quando um objeto válido é fornecido/localizado - caso contrário retorna null
        /// </summary>
        /// <returns></returns>
        protected TraducaoAlnolor TryGetTraducaoAlnolor()
        {
            if(mGV7AgentFactoryArguments == null)
            {
                return null;
            }
            // Any value that is not a TraducaoAlnolor is treated as missing.
            PropertyInfo propInf = mGV7AgentFactoryArguments.GetType().GetProperty("Tradutor", BindingFlags.Public | BindingFlags.Instance);
            if (propInf != null)
            {
                var containerNegocio = propInf.GetValue(mGV7AgentFactoryArguments) as TraducaoAlnolor;
                if (containerNegocio != null)
                    return containerNegocio;
            }

            return null;
        }

        protected virtual async Task ValidarAcesso(ValidacaoTO validacao)
        {
            // The container is fetched fresh on each call, so a changed arguments object is picked
            // up.
            _containerNegocio = TryGetContainerNegocio();
            if (_containerNegocio == null)
            {
                // The checks below assume this call does not return when the container is missing,
                // as the default implementation throws.
                IndicarIncompatibilidadeDoPlugin();
            }

            // The store check runs only when Loja holds an int; any other value, including null,
            // skips it.
            if (validacao.Loja is int loja)
                if (!_containerNegocio.ValidarAcessoLoja(loja))
                    throw new IzixAcessoNegado(GetMensagemTraduzida(2002539,
                        "Este usuário não possui acesso ao dados dessa lojaXX"));

            // Stops at the first permission the container rejects, throwing with that entry's
            // translation code and default message.
            foreach (var permissao in validacao.DicionarioTiposAcesso)
            {
                if (!_containerNegocio.ValidaPermissaoFuncionalidade(permissao.Key)) 
                    throw new IzixAcessoNegado(GetMensagemTraduzida(permissao.Value.CodigoTraducao, permissao.Value.MensagemDefault));
            }

            foreach (var instancia in validacao.DicionarioIntanciasNegocio)
            {
                // The created instance is written back into the descriptor so the caller can use
                // it after validation.
                instancia.Value.InstanciaNegocio = _containerNegocio.GetInstanceOfNegocio(instancia.Key, instancia.Value.ParametrosConstrutor);
                if (instancia.Value.InstanciaNegocio == null)
                    IndicarIncompatibilidadeDoPlugin();

                foreach (var metodo in instancia.Value.MetodosDesejados)
                {
                    // Methods are matched by name only, so any overload of any visibility
                    // satisfies the check; properties below must be public.
                    if(!VerificarSeMetodoExiste(instancia.Value.InstanciaNegocio, metodo))
                        IndicarIncompatibilidadeDoPlugin();
                }

                foreach (var propriedade in instancia.Value.PropriedadesDesejadas)
                {
                    if(!VerificarSePropriedadeExiste(instancia.Value.InstanciaNegocio, propriedade))
                        IndicarIncompatibilidadeDoPlugin();
                }

            }

            if(validacao.VerificarAutorizacao is bool verificar)
            {
                // The check runs only when VerificarAutorizacao is true and both the plugin and
                // method names are non-empty; null or false skips it.
                if(verificar && !string.IsNullOrEmpty(validacao.Plugin) && !string.IsNullOrEmpty(validacao.Metodo))
                {
                    bool valid = VerificarAutorizacaoPluginMetodoPluginBase(validacao.Plugin, validacao.Metodo, mGV7AgentFactoryArguments);
                    if (!valid)
                        throw new IzixAcessoNegado("É necessário que o usuário autorize a execução desta ação");
                }
            }
        }
        /// <summary>
        /// Virtual so a plugin can change how incompatibility is reported; the default always
        /// throws.
        /// </summary>
        protected virtual void IndicarIncompatibilidadeDoPlugin()
        {
            throw new IzixIncompatibilidadeMEF(GetMensagemTraduzida(2002524,
                "Uma incompatibilidade foi detectada com seu MGV 7 você deverá atualizá-loXX"));
        }
        /// <summary>
        /// Frame 1 is the direct caller, whose parameters are paired with the given values by
        /// position. Pairing stops at the shorter of the two, so a caller with three parameters and
        /// two values yields entries for the first two names only.
        /// </summary>
        protected static Dictionary<string, object> GetCurrentMethodParameters(object[] parameterValues)
        {
            // Dicionário para armazenar os nomes e valores dos parâmetros
            var parameters = new Dictionary<string, object>();

            // Obtém informações sobre o método que chamou este método
            var callingMethod = new StackTrace().GetFrame(1).GetMethod();

            // Verifica se o método obtido é um método real
            if (callingMethod is System.Reflection.MethodInfo methodInfo)
            {
                // Obtém os parâmetros do método chamador
                var methodParameters = methodInfo.GetParameters();

                // Emparelha os valores com os nomes dos parâmetros
                for (int i = 0; i < methodParameters.Length && i < parameterValues.Length; i++)
                {
                    // A later value under the same name would overwrite an earlier one, but
                    // parameter names within one method differ.
                    parameters[methodParameters[i].Name] = parameterValues[i];
                }
            }

            return parameters;
        }

        /// <summary>
        /// Returns null when the calling method has no declaring type.
        /// </summary>
        protected static string GetCurrentClassName()
        {
            // Obtém informações sobre o método chamador
            var callingMethod = new StackTrace().GetFrame(1).GetMethod();

            // Obtém o nome da classe do método chamador
            return callingMethod.DeclaringType?.Name;
        }

        protected static string GetCurrentMethodName()
        {

            // Obtém o método chamador
            var callingMethod = new StackTrace().GetFrame(1).GetMethod();

            // Retorna o nome do método chamador
            return callingMethod.Name;
        } 


        /// <summary>
        /// Returns false for a null target or a blank name instead of throwing. Only instance
        /// methods are searched, so a static method with the name does not count.
        /// </summary>
        protected bool VerificarSeMetodoExiste(object target, string methodName)
        {
            if(target == null || string.IsNullOrWhiteSpace(methodName))
                return false;
            var type = target.GetType();

            MethodInfo[] info = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(m => m.Name == methodName).ToArray();
            if (info != null && info.Count() > 0)
                return true;
            return false;

        }
        protected bool VerificarSePropriedadeExiste(object target, string propertyName)
        {
            if(target == null || string.IsNullOrWhiteSpace(propertyName))
                return false;
            var type = target.GetType();

            // Only public instance properties are found, so static or non-public ones report
            // false.
            PropertyInfo info = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if(info != null)
                return true;
            return false;
        }

        /// <summary>
        /// Derived plugins decide how authorization for a plugin and method pair is checked, and
        /// they receive the raw arguments object.
        /// </summary>
        protected abstract bool VerificarAutorizacaoPluginMetodoPluginBase(string pluginName, string metodo, object arguments);

        /// <summary>
        /// Falls back to the default text when no translator was found or when the translation for
        /// the code comes back null or empty.
        /// </summary>
        protected string GetMensagemTraduzida(int codigo, string textoDefault)
        {
            if (_tradutor == null)
                return textoDefault;
            string ret = _tradutor.TraduzTag(codigo);
            if(string.IsNullOrEmpty(ret))
                return textoDefault;

            return ret;
        }
    }
}
