using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using MGV7Monitor;
using Xunit;

namespace Tests
{
    public class MonitorInicioTests : IClassFixture<SchemaTests.Bancos>
    {
        public MonitorInicioTests(SchemaTests.Bancos bancos)
        {
            // the monitor reads the central database
            Alnolor.Componentes.ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            Alnolor.Componentes.ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        [Fact]
        public void MonitorCriaEMostraSuaJanela()
        {
            // the start of Program.Main: the MGV data, then the window
            InformacoesMGV.DefineInformacoesMGV(new string[0]);
            using (frPrincipalMonitor janela = new frPrincipalMonitor())
            {
                janela.Show();
                Application.DoEvents();

                Assert.True(janela.IsHandleCreated);
                Assert.True(janela.Visible);
            }
        }
    }
}
