using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using MGV7Monitor;
using Xunit;

namespace Tests
{
    /// <summary>The start of 028 (Program.Main, as Funcoes.ApresentaMonitor starts it: no arguments), beside the LOJAS.LST the central's connection screen saves.</summary>
    [Collection("047")]
    public class MonitorInicioTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public MonitorInicioTests(SchemaTests.Bancos bancos) { this.bancos = bancos; }

        private static T Campo<T>(Form janela, string nome)
        {
            return (T)typeof(frPrincipalMonitor).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(janela);
        }

        /// <summary>Main takes the central mode and the stores from LOJAS.LST before its window: Load runs to its end (its timers on) with the central in its store list.</summary>
        [Fact]
        public void Main_CarregaOMonitorComACentralNaListaDeLojas()
        {
            string lojas = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST");
            bool carregou = false;
            string primeiraLoja = null;
            try
            {
                Servicos.EscreveLojasLst(bancos);
                InformacoesMGV.LojaCentral = null;
                using (var relogio = new Timer { Interval = 500 })
                {
                    relogio.Tick += (s, e) =>
                    {
                        var monitor = Application.OpenForms.OfType<frPrincipalMonitor>().FirstOrDefault(f => f.IsHandleCreated);
                        if (monitor == null)
                            return;
                        relogio.Stop();
                        carregou = Campo<Timer>(monitor, "tmRefreshInformacoes").Enabled;
                        primeiraLoja = (Campo<ComboBox>(monitor, "cbLojas").Items.Cast<object>().FirstOrDefault() as LojaTO)?.Codigo;
                        // its Sair menu: the close button only hides it to the tray
                        Campo<ToolStripMenuItem>(monitor, "miSair").PerformClick();
                    };
                    relogio.Start();
                    LacoDoPrograma.NestaThread();
                    typeof(frPrincipalMonitor).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                }
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(lojas);
            }

            Assert.True(carregou);
            Assert.Equal("-1", primeiraLoja);
        }
    }
}
