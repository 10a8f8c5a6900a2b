using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Contigencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The contingency service in backup mode ("O"): one cycle of MonitorBackup on the SQL Server
    /// stand-in, the store list (LOJAS.LST) holding store 1.
    /// </summary>
    [Collection("047")]
    public class ContingenciaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ContingenciaTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        [Fact]
        public void CicloDeBackupGravaZipEArquivoDeSinalizacao()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "bkp034_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } }, DateTime.Now, true, false);

            // Built without its constructor, whose first-run default asks the local SQL Server
            // instance for its data folder.
            var configuracao = (ConfiguracaoContingencia)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ConfiguracaoContingencia));
            configuracao.NivelCompactacao = CompactacaoEnum.Maximo;
            configuracao.ModoOperacao = "O";
            configuracao.ModoContingencia = true;
            configuracao.IntervaloBackup = 1;
            configuracao.UltimoBackup = DateTime.Now.AddHours(-1);
            configuracao.PastaBackup = pasta;
            configuracao.PastaBackup2 = string.Empty;
            typeof(OperationService).Assembly.GetType("Contigencia.Program").GetField("_Configuracao").SetValue(null, configuracao);

            var monitor = new MonitorBackup();
            typeof(MonitorAbstrato).GetField("_PastaBackup", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(monitor, pasta);
            typeof(MonitorBackup).GetMethod("ProcessaThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(monitor, null);

            try
            {
                Assert.Single(Directory.GetFiles(pasta, "Backup_*.zip"));
                Assert.True(File.Exists(Path.Combine(pasta, "BACKUPOK.TXT")));
                Assert.True(configuracao.UltimoBackup > DateTime.Now.AddMinutes(-5));
            }
            finally
            {
                Directory.Delete(pasta, true);
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }
    }
}
