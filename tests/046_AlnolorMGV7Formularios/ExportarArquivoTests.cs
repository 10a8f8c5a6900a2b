using System;
using System.IO;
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
    /// <summary>The file export screen of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class ExportarArquivoTests : IClassFixture<SchemaTests.Bancos>
    {
        public ExportarArquivoTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
        }

        /// <summary>The department and item the exports write, saved once for the class.</summary>
        private static void CadastraItemEDepartamento()
        {
            if (!string.IsNullOrEmpty(new DepartamentoNegocio(1).SelecionaPorCodigo(5)?.Codigo))
                return;
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "5", Descricao = "Frios", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            departamento.Salva();
            var item = new ItemNegocio(1);
            item.AtualizaDados(new ItemTO { Codigo = "777", Descricao = "QUEIJO PRATO$#$", CodDepartamento = 5, Preco = 12m, TipoVenda = TipoVendaEnum.Peso, IndicadorUso = "", Data = DateTime.Now });
            item.NovoRegistro = true;
            Assert.True(item.Salva(), item.MensagemErroCadastro);
        }

        /// <summary>Items and departments checked, Exportar, the folder chosen in the folder dialog; returns the folder.</summary>
        private static string ExportaPelaTela()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp046_" + Guid.NewGuid().ToString("N"))).FullName;
            using (var janelas = new Janelas(typeof(frExportarArquivo)))
            using (var form = new frExportarArquivo())
            {
                // the folder dialog (Mono's DialogForm): the folder the user picks, then OK
                janelas.Ao("DialogForm", f =>
                {
                    ((FolderBrowserDialog)Janelas.Campo(form, "FdPastaExportacao")).SelectedPath = pasta;
                    ((Button)f.AcceptButton).PerformClick();
                });
                form.Show();
                Application.DoEvents();
                ((CheckBox)Janelas.Campo(form, "ckArquivoItens")).Checked = true;
                ((CheckBox)Janelas.Campo(form, "ckArquivoDepartamentos")).Checked = true;
                Janelas.Clica(form, "btnSalvar");
            }
            return pasta;
        }

        /// <summary>Items and departments checked, Exportar, a folder chosen: the store's item standard (ITENSMGV) and DEPTO files are written there.</summary>
        [Fact]
        public void ExportarArquivo_EscreveOsArquivosDeItensEDepartamentos()
        {
            CadastraItemEDepartamento();
            string pasta = ExportaPelaTela();

            // the price 12 in cents, as a new store works
            Assert.StartsWith("05" + "0" + "000777" + "001200" + "000" + "QUEIJO PRATO", File.ReadAllLines(Path.Combine(pasta, "ITENSMGV.TXT"))[0]);
            Assert.StartsWith("05" + "Frios".PadRight(40), File.ReadAllLines(Path.Combine(pasta, "DEPTO.TXT"))[0]);
        }

        /// <summary>
        /// With the store's security policy on SYVITIX, its key folder holding pacsox.ini, the item file exported from the
        /// screen is the encrypted one, which the import side decrypts back to the items.
        /// </summary>
        [Fact]
        public void ExportarArquivo_ComPoliticaSYVITIXEscreveOArquivoCifrado()
        {
            CadastraItemEDepartamento();
            string chaves = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chv046_" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(chaves, "pacsox.ini"), "CHAVE SYVITIX 2026");
            var politica = new PoliticaSegurancaNegocio(1);
            politica.CarregaPoliticaSegurancaAtual();
            TipoCriptografiaEnum algoritmo = politica.FPoliticaSegurancaTO.AlgoritimoCriptografia;
            string local = politica.FPoliticaSegurancaTO.LocalChaveCriptografia;
            politica.FPoliticaSegurancaTO.AlgoritimoCriptografia = TipoCriptografiaEnum.SYVITIX;
            politica.FPoliticaSegurancaTO.LocalChaveCriptografia = chaves;
            Assert.True(politica.Salva());
            string pasta;
            try
            {
                pasta = ExportaPelaTela();
            }
            finally
            {
                politica.FPoliticaSegurancaTO.AlgoritimoCriptografia = algoritmo;
                politica.FPoliticaSegurancaTO.LocalChaveCriptografia = local;
                politica.Salva();
            }

            string arquivo = Path.Combine(pasta, "ITENSMGV.TXT");
            Assert.DoesNotContain("QUEIJO PRATO", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(arquivo)));
            string decifrados = Directory.CreateDirectory(Path.Combine(pasta, "Decifrados")).FullName;
            var info = new TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao.EInfoPedidoStart { TipoCriptografia = cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX, LocalChaveCriptografia = chaves };
            string decifrado = new TALNEVAN.MGV.Integracao.Arquivos.Services.SegurancaIntegracao(79, 1).DescriptografaArquivo(arquivo, info, decifrados);
            Assert.StartsWith("05" + "0" + "000777" + "001200" + "000" + "QUEIJO PRATO", File.ReadAllLines(decifrado)[0]);
        }
    }
}
