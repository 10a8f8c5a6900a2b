using System;
using System.IO;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>ConfiguracaoContingencia.xml, the contingency settings that the main window and the services read.</summary>
    [Collection("047")]
    public class ConfiguracaoContingenciaTests
    {
        /// <summary>What Salva writes (SOAP, with its DateTime fields) the constructor reads back.</summary>
        [Fact]
        public void Salva_OConstrutorLeDeVoltaAsDatas()
        {
            // built without its constructor, whose first-run default asks the local SQL Server for its data folder
            var salva = (ConfiguracaoContingencia)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ConfiguracaoContingencia));
            salva.UltimoBackup = new DateTime(2024, 5, 6, 7, 8, 9);
            salva.UltimoRestore = new DateTime(2024, 1, 2);
            salva.ModoOperacao = "C";
            salva.SenhaFtp = "ftp";
            salva.InformacoesAdicionais = "PASTA_BACKUP_2=/tmp/bk2";
            salva.Salva();
            try
            {
                var lida = new ConfiguracaoContingencia();

                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), lida.UltimoBackup);
                Assert.Equal(new DateTime(2024, 1, 2), lida.UltimoRestore);
                Assert.Equal("C", lida.ModoOperacao);
                Assert.Equal("ftp", lida.SenhaFtp);
                Assert.Equal("/tmp/bk2", lida.PastaBackup2);
            }
            finally
            {
                File.Delete(Funcoes.GetConfiguracaoContingenciaPath());
            }
        }

        /// <summary>Saved twice, as the screen does after the first-run default, the FTP password and the logon user still read back.</summary>
        [Fact]
        public void SalvaDuasVezes_OConstrutorLeASenhaFtpEOUsuarioDeLogon()
        {
            var salva = (ConfiguracaoContingencia)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ConfiguracaoContingencia));
            salva.SenhaFtp = "ftp";
            salva.UsuarioLogon = "operador";
            salva.InformacoesAdicionais = string.Empty;
            salva.Salva();
            salva.Salva();
            try
            {
                var lida = new ConfiguracaoContingencia();

                Assert.Equal("ftp", lida.SenhaFtp);
                Assert.Equal("operador", lida.UsuarioLogon);
            }
            finally
            {
                File.Delete(Funcoes.GetConfiguracaoContingenciaPath());
            }
        }
    }
}
