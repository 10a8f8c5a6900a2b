using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    /// <summary>The start of 027 (Program.Main in central mode) up to its first window after the splash.</summary>
    [Collection("047")]
    public class InicioCentralTests
    {
        /// <summary>
        /// With no LOJAS.LST, the splash's check opens the central's connection screen; closed with
        /// nothing configured, the splash ends the start. Each window Main opens is noted and closed.
        /// </summary>
        [Fact]
        public void SemConfiguracao_OSplashAbreATelaDeConexaoDaCentral()
        {
            File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            var janelas = new List<string>();
            using (var relogio = new Timer { Interval = 100 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (Form aberta in Application.OpenForms.Cast<Form>().ToList())
                    {
                        string nome = aberta.GetType().Name;
                        if (janelas.LastOrDefault() != nome)
                            janelas.Add(nome);
                        // the splash closes itself once its check is done
                        if (nome != "frSplash")
                            aberta.Close();
                    }
                };
                relogio.Start();
                try
                {
                    typeof(MGV7Central.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "CENTRAL" } });
                }
                finally
                {
                    InformacoesMGV.ModoCentral = false;
                }
            }

            Assert.Equal(new[] { "frSplash", "frCfgConexaoCentral", "frSplash" }, janelas);
        }
    }
}
