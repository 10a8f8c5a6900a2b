/*
 * Finds plugin implementations with MEF in DLLs that pass DllValidator, and caches the result in
 * static fields shared by all PluginLoader instances. LoadPlugins stores the caller's certificates
 * in the instance. It reuses the cached plugins for up to a minute while the certificate list is
 * unchanged, and otherwise rescans the MEF folder under the application base directory. During
 * each call it forwards validator exceptions through its own OnPluginException event, and a failed
 * load yields an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using VelsaTec.Exceptions;
using cloud.zalvivik.izix.model.TO;

namespace VelsaTec.Plugins
{
    public class PluginLoader
    {
        public static event PluginExceptionEventHandler OnPluginException;

        /// <summary>
        /// Measures cache age; it is not running until the first load, which forces that first
        /// load.
        /// </summary>
        private static Stopwatch swCached = new Stopwatch();
        private static List<IPluginIzixInterface> cachedPlugins = null;
        private static List<IzixDadosCertificadoTO> cachedCertificados = null;
        /// <summary>
        /// Must be set before ExecutarLoadPlugins runs, since validation reads it rather than a
        /// parameter; LoadPlugins assigns it first.
        /// </summary>
        List<IzixDadosCertificadoTO> _certificados;

        public static List<string> GetLoadedAssemblyNames()
        {
            // Dynamic assemblies have no file location, so they are skipped. Assemblies with an
            // empty Location, such as ones loaded from bytes, are dropped after taking the file
            // name.
            return AppDomain.CurrentDomain.GetAssemblies()
               .Where(a => !a.IsDynamic)
               .Select(a => Path.GetFileName(a.Location))
               .Where(name => !string.IsNullOrEmpty(name))
               .ToList();
        }

        /// <summary>
        /// Filled by ComposeParts in ExecutarLoadPlugins with every export of the interface found
        /// in the approved assemblies.
        /// </summary>
        [ImportMany(typeof(IPluginIzixInterface))]
        public List<IPluginIzixInterface> ListaPluginsIzix { get; set; }

        private IEnumerable<IPluginIzixInterface> ExecutarLoadPlugins(IEnumerable<string> dllPaths = null)
        {
            IEnumerable<IPluginIzixInterface> Plugins = new List<IPluginIzixInterface>();

            try
            {
                if (dllPaths == null)
                {
                    string mefFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MEF");
                    dllPaths = Directory.GetFiles(mefFolder, "*.dll");
                }

                // Valida cada DLL; apenas as autorizadas são registradas no catálogo.
                var aprovedDllsPaths = new List<string>();
                foreach (string dll in dllPaths)
                {
                    // Rejected DLLs are left out, so a folder with no valid DLLs produces an empty
                    // catalog and an empty plugin list rather than an error.
                    if (DllValidator.ValidarDLL(dll, _certificados))
                        aprovedDllsPaths.Add(dll);
                }

                var catalog = new AggregateCatalog();
                foreach (string dll in aprovedDllsPaths)
                {
                    catalog.Catalogs.Add(new AssemblyCatalog(dll));
                }

                var container = new CompositionContainer(catalog);

                container.ComposeParts(this);

                return ListaPluginsIzix;
            }
            catch (Exception ex)
            {
                OnPluginException?.Invoke(this, new PluginExceptionEventArgs(ex));
            }
            return Plugins;
        }

        public IEnumerable<IPluginIzixInterface> LoadPlugins(List<IzixDadosCertificadoTO> certificados)
        {
            // Subscribe para receber exceções internas do DllValidator e repassar ao caller
            DllValidator.OnPluginException -= DllValidator_OnPluginException;
            DllValidator.OnPluginException += DllValidator_OnPluginException;
            try
            {
            // Use the provided certificates for validation
            _certificados = certificados;

            // Reloads when the stopwatch never started, the cache is a minute old or more, the
            // cached list is null or empty, or the certificates differ. Example: loaded at 0:00, a
            // call at 0:40 with the same certificates returns the cache, and one at 1:00 rescans.
            // An empty result is reloaded on each call.
            if (!swCached.IsRunning || swCached.Elapsed.TotalMinutes >= 1 || cachedPlugins == null || cachedPlugins?.Count <= 0
                || !MesmosCertificados(cachedCertificados, certificados))
            {
                cachedPlugins = ExecutarLoadPlugins()?.ToList();
                // Copied into a new list so that adding or removing entries in the caller's list
                // does not alter the comparison basis; the entries themselves are shared.
                cachedCertificados = certificados?.ToList();

                swCached.Restart();

                return cachedPlugins;
            }
            else
            {
                return cachedPlugins;
            }
            }
            finally
            {
                // Detaching in finally keeps this instance's handlers from piling up on the static
                // validator event across calls.
                DllValidator.OnPluginException -= DllValidator_OnPluginException;
            }
        }

        private static bool MesmosCertificados(List<IzixDadosCertificadoTO> a, List<IzixDadosCertificadoTO> b)
        {
            // Two nulls count as equal, and one null as different.
            if (a == null || b == null)
                return a == b;
            // The list is read anew on every poll, so the certificates are compared by content.
            return a.Select(c => c.Base64Certificado + "|" + c.CN_certificado)
                .SequenceEqual(b.Select(c => c.Base64Certificado + "|" + c.CN_certificado));
        }

        private void DllValidator_OnPluginException(object sender, PluginExceptionEventArgs e)
        {
            // Re-raises with this loader as sender, since the validator's events carry a null
            // sender.
            OnPluginException?.Invoke(this, new PluginExceptionEventArgs(e.Exception));
        }
    }

    public class PluginsHost
    {
        [ImportMany(typeof(IPluginIzixInterface))]
        public IEnumerable<IPluginIzixInterface> Plugins { get; set; }
    }
}
