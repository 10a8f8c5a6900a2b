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

        /// <summary>A DEPTO.TXT file chosen on the screen goes through its checks and import into the department register.</summary>
        [Fact]
        public void ImportarArquivo_GravaOsDepartamentosDoArquivo()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp046_" + Guid.NewGuid().ToString("N"), "DEPTO")).FullName;
            string arquivo = pasta.Substring(0, pasta.Length - 6) + "\\DEPTO/DEPTO.TXT";
            File.WriteAllText(arquivo, "31" + "PADARIA".PadRight(40) + "1\r\n");

            using (ConfigurarAplicacaoTests.FechaMensagens())
            using (var form = new frImportarArquivo())
            {
                form.Show();
                typeof(frImportarArquivo).GetMethod("ProcessaArquivosImportacao", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new Dictionary<EntidadeImportacaoEnum, string> { { EntidadeImportacaoEnum.Departamento, arquivo } } });
            }

            Assert.Equal("PADARIA", new DepartamentoNegocio(1).SelecionaPorCodigo(31).Descricao);
        }

        /// <summary>
        /// Departments and items ticked, Importar, the folder chosen: on a new store (item standard ITENSMGV) both items of
        /// ITENSMGV.TXT are stored.
        /// </summary>
        [Fact]
        public void ImportarArquivo_GravaOsItensDoPadraoDaLoja()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp046_" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(pasta, "DEPTO.TXT"), "32" + "FRIOS".PadRight(40) + "1\r\n");
            File.WriteAllText(Path.Combine(pasta, "ITENSMGV.TXT"), string.Concat(new[] { "000911", "000912" }.Select(codigo =>
                "32" + "0" + codigo + "001250" + "010" + ("PRESUNTO " + codigo).PadRight(25) + "".PadRight(25)
                + "000000" + "000" + "0000" + "1" + "1" + "0000" + "000000000000" + "00000000000" + "0" + "\r\n")));

            using (var janelas = new Janelas(typeof(frImportarArquivo)))
            using (var form = new frImportarArquivo())
            {
                // the folder dialog (Mono's DialogForm): the folder the user picks, then OK
                janelas.Ao("DialogForm", f =>
                {
                    ((FolderBrowserDialog)Janelas.Campo(form, "FdPastaImportacao")).SelectedPath = pasta;
                    ((Button)f.AcceptButton).PerformClick();
                });
                form.Show();
                Application.DoEvents();
                ((CheckBox)Janelas.Campo(form, "ckDepartamentos")).Checked = true;
                ((CheckBox)Janelas.Campo(form, "ckItens")).Checked = true;
                Janelas.Clica(form, "btnSalvar");
            }

            var itens = new ItemNegocio(1);
            Assert.StartsWith("PRESUNTO 000911", itens.SelecionaPorCodigo(911).Descricao);
            Assert.StartsWith("PRESUNTO 000912", itens.SelecionaPorCodigo(912).Descricao);
        }
    }
}
