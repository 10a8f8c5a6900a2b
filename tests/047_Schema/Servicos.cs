using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.ServiceProcess;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    /// <summary>
    /// What the installer and the service host do around the programs: the installer data in the
    /// shared data folder (README setup), LOJAS.LST as the central's connection screen writes it,
    /// and a service started as mono-service starts it.
    /// </summary>
    internal static class Servicos
    {
        /// <summary>The installer writes its data (dadosInstalacao.json) before any program runs.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Instalacao()
        {
            try
            {
                if (MGVInstallationData.RecuperaDados() == null)
                    MGVInstallationData.AtualizaDados(MGVInstallationData.CriaNovaInstallationData());
            }
            catch (UnauthorizedAccessException) { }
        }

        /// <summary>
        /// The central (-1) and store 1, saved as the connection screen of the central saves them
        /// (its SQL logins keep the password in the open connection's string: Persist Security Info).
        /// </summary>
        internal static void EscreveLojasLst(SchemaTests.Bancos bancos)
        {
            InformacoesMGV.ModoCentral = true;
            try
            {
                LojaNegocio.Salva(new List<LojaTO>
                {
                    new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = bancos.Central + ";Persist Security Info=True" },
                    new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja + ";Persist Security Info=True" }
                }, DateTime.Now, true, true);
            }
            finally { InformacoesMGV.ModoCentral = false; }
            ControleConexoesBancos.Objeto.StringConexaoMatriz = null;
        }

        /// <summary>The contingency screen's save of ConfiguracaoContingencia.xml: mode, folders under pasta and this machine's SQL Server.</summary>
        internal static void SalvaConfiguracaoContingencia(string modo, string pasta, string servidorBD)
        {
            var configuracao = (ConfiguracaoContingencia)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ConfiguracaoContingencia));
            configuracao.ModoOperacao = modo;
            configuracao.ModoContingencia = true;
            configuracao.ModoCom = "P";
            configuracao.IntervaloBackup = 1;
            configuracao.UltimoBackup = DateTime.Now.AddHours(-1);
            configuracao.PastaBackup = System.IO.Path.Combine(pasta, "backup");
            configuracao.PastaRestore = System.IO.Path.Combine(pasta, "restore");
            configuracao.PastaDados = System.IO.Path.Combine(pasta, "dados");
            configuracao.ServidorBD = servidorBD;
            configuracao.SenhaFtp = configuracao.HorariosBackup = configuracao.InformacoesAdicionais = string.Empty;
            configuracao.Salva();
            System.IO.Directory.CreateDirectory(configuracao.PastaBackup);
        }

        /// <summary>The licence as the service last checked it: null before its first check.</summary>
        internal static bool? Licenca()
        {
            return (bool?)typeof(Licenciamento).GetField("ultimaValidadeLicenca", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        internal static string Banco(string stringConexao)
        {
            return new SqlConnectionStringBuilder(stringConexao ?? string.Empty).InitialCatalog;
        }

        /// <summary>
        /// Main (whose ServiceBase.Run does nothing outside a service host) and then OnStart, as
        /// mono-service runs them; Dispose stops the service and undoes what Main set for the process.
        /// </summary>
        internal sealed class Inicio : IDisposable
        {
            private readonly ServiceBase servico;

            internal Inicio(Type tipoServico, params string[] args)
            {
                // the licence checks keep their result for a while in the process; a started service is a new process
                typeof(LojaNegocio).GetField("ultimaVerificacaoDeLicencaDasLojas", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.MinValue);
                typeof(Licenciamento).GetField("ultimaValidadeLicenca", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                MethodInfo main = tipoServico.Assembly.EntryPoint;
                main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
                servico = (ServiceBase)Activator.CreateInstance(tipoServico);
                Chama("OnStart", new object[] { args });
            }

            private void Chama(string metodo, params object[] parametros)
            {
                servico.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(servico, parametros);
            }

            public void Dispose()
            {
                try { Chama("OnStop"); }
                finally
                {
                    InformacoesMGV.ModoCentral = false;
                    AppDataHelper.IsRunningAsService = false;
                    ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                    System.IO.File.Delete(System.IO.Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                }
            }
        }
    }
}
