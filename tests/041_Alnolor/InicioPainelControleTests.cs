using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    /// <summary>The start of 041 (PainelControle's Program.Main), with the head-office database on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class InicioPainelControleTests : IClassFixture<SchemaTests.Bancos>
    {
        public InicioPainelControleTests(SchemaTests.Bancos bancos)
        {
            // the error message's translation reads the head-office database: one default language
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM idiomas) INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (1, 'Portugues', 1)", conexao).ExecuteNonQuery();
            }
            TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
        }

        /// <summary>Started as authenticated with a user and no password, it stops with an error before the splash.</summary>
        [Fact]
        public void AutenticadoSemSenha_ParaComErroAntesDoSplash()
        {
            var janelas = new List<string>();
            using (var relogio = new Timer { Interval = 100 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (Form aberta in Application.OpenForms.Cast<Form>().ToList())
                    {
                        janelas.Add(aberta.GetType().Name);
                        aberta.Close();
                    }
                };
                relogio.Start();
                typeof(PainelControle.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "AUTENTICADO", "USER=ADMIN" } });
            }

            Assert.Equal("MessageBoxForm", Assert.Single(janelas.Distinct()));
        }
    }
}
