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

        /// <summary>
        /// In central mode for all stores, tares ticked while the central's tare register is off, Importar, the folder chosen:
        /// the store's import reports it in the tare log, and the boxes are free again afterwards.
        /// </summary>
        [Fact]
        public void ImportarArquivo_TodasAsLojasAcusaOCadastroDesligado()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp046_" + Guid.NewGuid().ToString("N"))).FullName;
            var lojas = new Dictionary<string, LojaBalancasTO> { { "1", new LojaBalancasTO { Loja = new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } } } };
            InformacoesMGV.ModoCentral = true;
            InformacoesMGV.LojaLogada = null;
            // a user who may import
            InformacoesMGV.FuncionalidadesSistemaHabilitadas = new List<TipoAcessoEnum> { TipoAcessoEnum.ImportarArquivos };
            try
            {
                using (var janelas = new Janelas(typeof(frImportarArquivo)))
                using (var form = new frImportarArquivo(lojas))
                {
                    janelas.Ao("DialogForm", f =>
                    {
                        ((FolderBrowserDialog)Janelas.Campo(form, "FdPastaImportacao")).SelectedPath = pasta;
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    form.Show();
                    Application.DoEvents();
                    ((CheckBox)Janelas.Campo(form, "ckTaras")).Checked = true;
                    Janelas.Clica(form, "btnSalvar");
                    Assert.Contains(janelas.Mensagens, mensagem => mensagem.Contains("ErroExportacaoTara.log"));
                    // a box left unticked can be ticked for the next import
                    var glaciamento = (CheckBox)Janelas.Campo(form, "ckArquivoGlaciamento");
                    Assert.True(glaciamento.Enabled && !glaciamento.Checked);
                }
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                InformacoesMGV.FuncionalidadesSistemaHabilitadas = null;
                InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            }
        }
    }
}
