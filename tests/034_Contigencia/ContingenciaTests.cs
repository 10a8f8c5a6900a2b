using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Contigencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The contingency service on the SQL Server stand-in, with the central and store 1 in LOJAS.LST
    /// and its settings (ConfiguracaoContingencia.xml) as the contingency screen saves them.
    /// </summary>
    [Collection("047")]
    public class ContingenciaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "bkp034_" + Guid.NewGuid().ToString("N"));
        private static readonly Type programa = typeof(OperationService).Assembly.GetType("Contigencia.Program");

        /// <summary>The settings the service read (Program.CarregaCfgContingencia, once a cycle).</summary>
        private static ConfiguracaoContingencia CarregaConfiguracao(bool carrega)
        {
            if (carrega)
                programa.GetMethod("CarregaCfgContingencia").Invoke(null, null);
            return (ConfiguracaoContingencia)programa.GetField("_Configuracao").GetValue(null);
        }

        /// <summary>One cycle of the monitor's thread, on the folders its start takes from the settings.</summary>
        private static void Ciclo(MonitorAbstrato monitor)
        {
            ConfiguracaoContingencia configuracao = CarregaConfiguracao(true);
            typeof(MonitorAbstrato).GetField("_PastaBackup", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(monitor, configuracao.PastaBackup);
            if (monitor is MonitorRestore)
                typeof(MonitorRestore).GetField("_PastaRestore", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(monitor, configuracao.PastaRestore);
            monitor.GetType().GetMethod("ProcessaThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(monitor, null);
        }

        public ContingenciaTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
        }

        private void SalvaConfiguracao(string modo)
        {
            Servicos.SalvaConfiguracaoContingencia(modo, pasta, new SqlConnectionStringBuilder(bancos.Loja).DataSource);
        }

        private object Departamento(int codigo)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                return new SqlCommand("SELECT DPT_NOME FROM tbDepartamento WHERE DPT_CODIGO = " + codigo, conexao).ExecuteScalar();
            }
        }

        /// <summary>Started as mono-service starts it: central mode and connection from LOJAS.LST, the backup monitor from the saved mode.</summary>
        [Fact]
        public void Inicio_LeAConfiguracaoEEntraEmModoCentral()
        {
            SalvaConfiguracao("O");
            Servicos.EscreveLojasLst(bancos);
            try
            {
                using (new Servicos.Inicio(typeof(OperationService)))
                {
                    Assert.True(InformacoesMGV.ModoCentral);
                    Assert.Equal("MGV7_GLOBAL", Servicos.Banco(ControleConexoesBancos.Objeto.StringConexaoMatriz));
                    Assert.Equal(Path.Combine(pasta, "backup"), CarregaConfiguracao(false).PastaBackup);
                }
            }
            finally
            {
                File.Delete(Funcoes.GetConfiguracaoContingenciaPath());
                Directory.Delete(pasta, true);
            }
        }

        /// <summary>
        /// A backup cycle zips the store's database, and the restore cycle on the standby brings
        /// back a department deleted after the backup.
        /// </summary>
        [Fact]
        public void BackupERestore_DevolvemODepartamentoDaLoja()
        {
            Servicos.EscreveLojasLst(bancos);
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas();
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "64", Descricao = "Rotisseria", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            Assert.True(departamento.Salva());
            try
            {
                SalvaConfiguracao("O");
                Ciclo(new MonitorBackup());

                string zip = Assert.Single(Directory.GetFiles(Path.Combine(pasta, "backup"), "Backup_*.zip"));
                using (var arquivo = ZipFile.OpenRead(zip))
                    Assert.Contains(arquivo.Entries, e => e.Name.StartsWith("MGV7_0001_") && e.Length > 0);
                using (var conexao = new SqlConnection(bancos.Loja))
                {
                    conexao.Open();
                    new SqlCommand("DELETE FROM tbDepartamento WHERE DPT_CODIGO = 64", conexao).ExecuteNonQuery();
                }

                SalvaConfiguracao("C");
                Ciclo(new MonitorRestore());

                Assert.Equal("Rotisseria", Departamento(64));
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(Funcoes.GetConfiguracaoContingenciaPath());
                File.Delete(Funcoes.GetLojasLSTPath());
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                Directory.Delete(pasta, true);
            }
        }

        /// <summary>A store whose database backup fails stops the cycle, so the previous archive is kept.</summary>
        [Fact]
        public void Backup_ComBancoDeLojaQueFalhaMantemOBackupAnterior()
        {
            InformacoesMGV.ModoCentral = true;
            LojaNegocio.Salva(new List<LojaTO>
            {
                new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = bancos.Central + ";Persist Security Info=True" },
                new LojaTO { Codigo = "2", Nome = "Loja 2", StringConexaoSenhaDesmascarada = bancos.Servidor.StringConexao("MGV7_0002") + ";Persist Security Info=True" }
            }, DateTime.Now, true, false);
            LojaNegocio.ObtemLojasConfiguradas();
            string anterior = Path.Combine(pasta, "backup", "Backup_010124_0000.zip");
            try
            {
                SalvaConfiguracao("O");
                File.WriteAllText(anterior, string.Empty);
                Ciclo(new MonitorBackup());

                Assert.True(File.Exists(anterior));
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(Funcoes.GetConfiguracaoContingenciaPath());
                File.Delete(Funcoes.GetLojasLSTPath());
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                Directory.Delete(pasta, true);
            }
        }
    }
}
