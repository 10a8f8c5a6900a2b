/*
 * Maps business interfaces to the classes that implement them, by reflection, and creates
 * instances of those classes. It tracks each instance so that the container that created it can
 * dispose of it. The map and the shared instance list are static and are filled when the first
 * container is built. Each container looks up a type in the map, picks a constructor that fits the
 * given arguments, and records the result both in the shared list and in its own list. Dispose
 * works from its own list only. Three helpers check store permission, store existence and feature
 * permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio
{
    public class ContainerNegocio : IContainerNegocio, IDisposable
    {
        /// <summary>
        /// Built by the first container constructed and shared by every container after it. Keys
        /// are interfaces and values are the classes created for them.
        /// </summary>
        public static Dictionary<Type, Type> TiposNegocio { get; private set; }
        /// <summary>
        /// Every object returned by GetInstanceOfNegocio, across all containers, until the
        /// container that created it is disposed.
        /// </summary>
        public static List<object> Instancias { get; private set; }
        /// <summary>
        /// Holds only the instances this container created, a subset of Instancias. Dispose works
        /// from this list, so one container never disposes of another container's objects.
        /// </summary>
        private readonly List<object> instanciasProprias = new List<object>();
        /// <summary>
        /// The first construction fills the static map and the static list; later constructions
        /// reuse both.
        /// </summary>
        public ContainerNegocio()
        {
            if (TiposNegocio == null)
            {
                TiposNegocio = BuildTiposNegocioDictionary();
            }
            if (Instancias == null)
            {
                Instancias = new List<object>();
            }
        }

        /// <summary>
        /// Pairs each interface of the contracts namespace with a class from the implementation
        /// assembly. The class must sit in a namespace containing Persistencia, implement the
        /// interface, and be named after the interface without its leading I, so IAbcNegocio pairs
        /// with AbcNegocio. Interfaces with no such class are left out of the map.
        /// </summary>
        public static Dictionary<Type, Type> BuildTiposNegocioDictionary()
        {
            var assemblyContracts = typeof(IContainerNegocio).Assembly;
            var assemblyImpl = typeof(BalancaCampoExtra1Negocio).Assembly;

            var interfaces = assemblyContracts.GetTypes()
                .Where(t => t.IsInterface && t.Namespace == "Alnolor.MGV7.Comuns.InterfaceNegocio")
                .ToList();
            var implementations = assemblyImpl.GetTypes()
                .Where(t => t.IsClass && t.Namespace != null && t.Namespace.Contains("Persistencia"))
                .ToList();

            var map = new Dictionary<Type, Type>();

            foreach (var iface in interfaces)
            {
                string expectedImplName = iface.Name.StartsWith("I") ? iface.Name.Substring(1) : iface.Name;
                var impl = implementations.FirstOrDefault(c =>
                    iface.IsAssignableFrom(c) && c.Name == expectedImplName);
                if (impl != null)
                {
                    map.Add(iface, impl);
                }
            }

            return map;
        }

        /// <summary>
        /// Tries public constructors in the order reflection returns them and invokes the first
        /// whose parameter count and types fit the arguments. If none fits, the parameterless
        /// constructor is used and the arguments are ignored. The result is null when the type is
        /// not in the map or no constructor fits.
        /// </summary>
        public object GetInstanceOfNegocio(Type type, params object[] parametros)
        {
            object retorno = null;

            var tipoNegocio = ContainerNegocio.TiposNegocio.ContainsKey(type) ? ContainerNegocio.TiposNegocio[type] : null;

            if (tipoNegocio != null)
            {
                var construtores = tipoNegocio.GetConstructors();

                foreach (var construtor in construtores)
                {
                    var parametrosConstrutor = construtor.GetParameters();

                    // Verifica se a quantidade de parâmetros é a mesma
                    if (parametrosConstrutor.Length == parametros.Length)
                    {
                        bool todosCompativeis = true;

                        for (int i = 0; i < parametrosConstrutor.Length; i++)
                        {
                            // The type check uses IsInstanceOfType, which makes no conversion: a
                            // boxed int fits an int or object parameter but not a long one.
                            var tipoParamConstrutor = parametrosConstrutor[i].ParameterType;
                            var paramFornecido = parametros[i];

                            // A null argument fits any reference type or Nullable<T> parameter,
                            // but not a plain value type such as int.
                            if (paramFornecido == null)
                            {
                                // Para null, verifique se o parâmetro do construtor aceita null
                                if (tipoParamConstrutor.IsValueType && Nullable.GetUnderlyingType(tipoParamConstrutor) == null)
                                {
                                    todosCompativeis = false;
                                    break;
                                }
                            }
                            else if (!tipoParamConstrutor.IsInstanceOfType(paramFornecido))
                            {
                                todosCompativeis = false;
                                break;
                            }
                        }

                        if (todosCompativeis)
                        {
                            retorno = construtor.Invoke(parametros);
                            break;
                        }
                    }
                }

                // Fallback when no constructor matched the arguments: the parameterless
                // constructor is used if the class has one.
                if (retorno == null)
                {
                    var ctor = tipoNegocio.GetConstructor(Type.EmptyTypes);
                    if (ctor != null)
                    {
                        retorno = ctor.Invoke(null);
                    }
                }
            }

            // Recorded in both lists so that Dispose on this container can find it and remove it
            // from the shared list.
            ContainerNegocio.Instancias.Add(retorno);
            instanciasProprias.Add(retorno);

            return retorno;
        }

        /// <summary>
        /// Disposes the tracked instances this container created and removes them from the shared
        /// list. A failure while disposing one instance is logged and
        /// does not stop the others from being disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (var instancia in instanciasProprias)
            {
                try
                {
                    // Objects that are not IDisposable are skipped here but are still removed from
                    // the shared list below.
                    IDisposable disposableObj = instancia as IDisposable;

                    if (disposableObj != null)
                    {
                        disposableObj.Dispose();
                    }
                }
                catch (Exception exc)
                {
                    LoggerApp.GeraLog(
                        Componentes.Logger.CategoriaLogAplicacao.Erro,
                        exc,
                        this.GetType().ToString(),
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente,
                        null,
                        true,
                        true);
                }
            }
            // Compares references, so only this container's objects are removed even where Equals
            // would match others. Clearing afterwards makes a repeated Dispose do nothing further.
            Instancias.RemoveAll(o => instanciasProprias.Any(p => ReferenceEquals(p, o)));
            instanciasProprias.Clear();
        }

        public bool ValidarAcessoLoja(int loja)
        {          
            LojaTO lojaTo = new LojaTO();
            lojaTo.Codigo = loja.ToString();
            return FuncoesAcesso.TemPermissaoLoja(lojaTo);
        }

        public bool VerificarLojaExiste(int loja)
        {
            bool lojaExiste = false;
            using (Alnolor.MGV7.Negocio.Persistencia.LojaNegocio lojaNegocio = new Alnolor.MGV7.Negocio.Persistencia.LojaNegocio())
            {
                // Returns true only when a record comes back and its numeric code equals the
                // requested store. The using block disposes of the LojaNegocio either way.
                var LojaTO = lojaNegocio.SelecionaPorCodigo(loja);
                if (LojaTO != null && LojaTO.CodigoInt == loja)
                {
                    lojaExiste = true;
                }               
            }

            return lojaExiste;
        }

        public bool ValidaPermissaoFuncionalidade(TipoAcessoEnum acesso)
        {
            return FuncoesAcesso.TemPermisao(acesso);
        }
    }
}
