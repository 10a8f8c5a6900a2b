using System;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Xunit;

namespace Tests
{
    [Collection("047")]
    public class TmpC046Construcao : IClassFixture<SchemaTests.Bancos>
    {
        public TmpC046Construcao(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
        }

        [Fact]
        public void Constroi()
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { System.IO.File.AppendAllText("/tmp/C046cfg2-dbg.txt", "MODAL " + f.GetType() + " " + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f) + "\n"); f.Close(); } };
            timer.Start();
            foreach (Func<Form> cria in new Func<Form>[] { () => new frCadItem(), () => new frCadTeclado(1), () => new frCadMensagemPublicitaria(), () => new frCadSom(), () => new frCadInformacaoNutricional(), () => new frConsultarHistoricoBalancas(), () => new frSolicitarAtualizacaoBalancas(), () => new frSolicitarRecepcaoDadosGerenciais(), () => new frImportarArquivo() })
            {
                try { using (var f = cria()) { f.Show(); Application.DoEvents(); System.IO.File.AppendAllText("/tmp/C046cfg2-dbg.txt", "OK " + f.GetType().Name + "\n"); } }
                catch (Exception ex) { System.IO.File.AppendAllText("/tmp/C046cfg2-dbg.txt", "FAIL " + ex + "\n"); }
            }
            timer.Stop();
        }
    }
}
