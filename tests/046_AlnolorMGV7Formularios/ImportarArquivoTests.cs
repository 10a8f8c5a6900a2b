using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The file import screen of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class ImportarArquivoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ImportarArquivoTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            this.bancos = bancos;
        }

        /// <summary>Closes the message the screen shows at the end of an import.</summary>
        private static Timer FechaMensagens()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) aberto.Close(); };
            timer.Start();
            return timer;
        }

        /// <summary>A DEPTO.TXT file chosen on the screen goes through its checks and import into the department register.</summary>
        [Fact]
        public void ImportarArquivo_GravaOsDepartamentosDoArquivo()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp046_" + Guid.NewGuid().ToString("N"), "DEPTO")).FullName;
            string arquivo = pasta.Substring(0, pasta.Length - 6) + "\\DEPTO/DEPTO.TXT";
            File.WriteAllText(arquivo, "31" + "PADARIA".PadRight(40) + "1\r\n");

            using (FechaMensagens())
            using (var form = new frImportarArquivo())
            {
                form.Show();
                typeof(frImportarArquivo).GetMethod("ProcessaArquivosImportacao", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new Dictionary<EntidadeImportacaoEnum, string> { { EntidadeImportacaoEnum.Departamento, arquivo } } });
            }

            Assert.Equal("PADARIA", new DepartamentoNegocio(1).SelecionaPorCodigo(31).Descricao);
        }
    }
}
