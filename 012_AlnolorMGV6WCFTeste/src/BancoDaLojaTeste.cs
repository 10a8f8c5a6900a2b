// Test set-up: the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1, with the database of store 1 and the central one made by the 047 creation scripts.
using System;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Alnolor.MGV6.WCF.Teste
{
    [TestClass]
    public class BancoDaLojaTeste
    {
        private static readonly string pasta = Path.Combine(Path.GetTempPath(), "sql012_" + Guid.NewGuid().ToString("N"));
        private static SqlServerStub.Servidor servidor;

        [AssemblyInitialize]
        public static void Inicia(TestContext contexto)
        {
            servidor = new SqlServerStub.Servidor(0, pasta, "sa", "Teste012");
            servidor.Start();
            string loja = CriaBanco("MGV7.SQL", "MGV7_0001");
            ControleConexoesBancos.Objeto.StringConexaoMatriz = CriaBanco("MGV6_Central.SQL", "MGV7_GLOBAL");
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, loja);
            // the main-store configuration and the replication stores are kept in the central database, in central mode
            InformacoesMGV.ModoCentral = true;
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = loja };
            Alnolor.Componentes.Logger.Logger.StringConexao = loja;
        }

        private static string CriaBanco(string arquivo, string banco)
        {
            var script = new ScriptExec { StrConexao = StringConexao("master"), ArquivoScript = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", arquivo), Banco = banco, UtilizaEncodingUTF8 = true };
            Assert.IsTrue(script.Run(), script.LastException?.Message);
            return StringConexao(banco);
        }

        private static string StringConexao(string banco)
        {
            return "Data Source=127.0.0.1," + servidor.Porta + ";Initial Catalog=" + banco + ";User ID=sa;Password=Teste012;Pooling=false";
        }

        [AssemblyCleanup]
        public static void Termina()
        {
            servidor.Stop();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }
    }
}
