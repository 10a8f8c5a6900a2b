using System.IO;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    public class MgvIniTests
    {
        [Fact]
        public void CarregaIniLeValoresEGravaOsPadroesQueFaltam()
        {
            string arquivo = Funcoes.GetMGVINIPath();
            string original = File.Exists(arquivo) ? File.ReadAllText(arquivo) : null;
            try
            {
                File.WriteAllText(arquivo, "[Controle]\r\nControle_SleepInicial=150\r\nControle_LimitarComunicacao=True\r\n[CargaRemota]\r\nCR_TotalImportacoesSimultaneas=7\r\n");

                MgvIni.CarregaIni();

                Assert.Equal("Mgv7Def.ini", Path.GetFileName(arquivo));
                Assert.Equal(150, MgvIni.Controle_SleepInicial);
                Assert.True(MgvIni.Controle_LimitarComunicacao);
                Assert.Equal(7, MgvIni.CR_TotalImportacoesSimultaneas);
                // A key missing from the file takes its default and is written back.
                Assert.Equal(200, MgvIni.Controle_SleepFinal);
                Assert.Contains("Controle_SleepFinal=200", File.ReadAllText(arquivo));

                MgvIni.Save("Controle", "Controle_SleepInicial", "300");
                MgvIni.CarregaIni();
                Assert.Equal(300, MgvIni.Controle_SleepInicial);
            }
            finally
            {
                if (original == null) File.Delete(arquivo); else File.WriteAllText(arquivo, original);
                MgvIni.CarregaIni();
            }
        }

        [Fact]
        public void CarregaIniUsaOPadraoQuandoNaoConsegueGravarNoArquivo()
        {
            string arquivo = Funcoes.GetMGVINIPath();
            string original = File.Exists(arquivo) ? File.ReadAllText(arquivo) : null;
            try
            {
                File.WriteAllText(arquivo, "[CargaRemota]\r\nCR_TotalImportacoesSimultaneas=9\r\n");
                MgvIni.CarregaIni();
                Assert.Equal(9, MgvIni.CR_TotalImportacoesSimultaneas);

                // A folder in the file's place reads as an empty file and, like a read-only file,
                // cannot be written: every key is missing and no default can be written back.
                File.Delete(arquivo);
                Directory.CreateDirectory(arquivo);
                MgvIni.CarregaIni();

                Assert.Equal(5, MgvIni.CR_TotalImportacoesSimultaneas);
            }
            finally
            {
                if (Directory.Exists(arquivo)) Directory.Delete(arquivo);
                if (original == null) File.Delete(arquivo); else File.WriteAllText(arquivo, original);
                MgvIni.CarregaIni();
            }
        }
    }
}
