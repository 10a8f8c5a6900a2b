using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.UserControlsConfiguracao;
using Xunit;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;

namespace Tests
{
    /// <summary>The barcode tab of the application settings (ucCfgTpCodigoBarras) on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class CodigoBarrasTests : IClassFixture<SchemaTests.Bancos>
    {
        public CodigoBarrasTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
        }

        private static ucCfgTpCodigoBarras Carrega(Form form)
        {
            var uc = new ucCfgTpCodigoBarras();
            form.Controls.Add(uc);
            form.Show();
            uc.cbTipoQRCode.PreencheComEnum(typeof(EnumMGVTiposQRCode));
            uc.ucCfgTpCodigoBarras_Load();
            return uc;
        }

        // The stored QR fields come back as they were read; the AI identification is printed for a
        // DataMatrix, or for a QR code whose fields are all GS1 ones, and the digital link only for a QR code.
        [Fact]
        public void QRCode_CamposEIdentificacaoGS1()
        {
            using (var form = new Form())
            {
                ucCfgTpCodigoBarras uc = Carrega(form);

                uc.cbTipoQRCode.SelectedValue = EnumMGVTiposQRCode.QRCodeReduzido;
                uc.PreencheCamposSelecionados("10,13");
                Assert.Equal("10,13", uc.RetornaCamposSelecionadosQRCode());
                Assert.Equal("279", uc.lblMaxCaracteresQRCode.Text);
                Assert.True(uc.OpcaoDataMatrixOuQRCodeCompativelGS1EstaAtivada());

                uc.PreencheCamposSelecionados("0,10");
                Assert.False(uc.OpcaoDataMatrixOuQRCodeCompativelGS1EstaAtivada());

                uc.ckMontarDigitalLink.Checked = true;
                Assert.True(uc.OpcoesQRCodeEDigitalLinkEstaoAtivadas());

                uc.cbTipoQRCode.SelectedValue = EnumMGVTiposQRCode.DataMatrixReduzido;
                Assert.True(uc.OpcaoDataMatrixOuQRCodeCompativelGS1EstaAtivada());
                Assert.False(uc.OpcoesQRCodeEDigitalLinkEstaoAtivadas());
                Assert.Equal(304, uc.RetornaLimiteCaracteresQRCode());
            }
        }

        // The freely composed Code128 keeps the stored field order and digit, and a change of field
        // counts as an alteration of the tab.
        [Fact]
        public void Code128_MantemOrdemEAcusaAlteracao()
        {
            using (var form = new Form())
            {
                ucCfgTpCodigoBarras uc = Carrega(form);
                var configuracao = new ConfiguracaoAplicacaoTO { CamposCode128 = "3;1", ValorDigito128Personalizavel = 7 };
                uc.ucCode128.Inicializa(null, configuracao);

                Assert.Equal("3;1", uc.ucCode128.MontaOrdemCampos());
                Assert.Equal("7", uc.ucCode128.cbDigitoPersonalizavel.Text);

                uc.cbComposicaoCode128.SelectedValue = Alnolor.MGV7.Comuns.Enums.TipoCode128Enum.ComposicaoLivreGPFC14digitosPC6digitos;
                Assert.True(uc.ucCode128.Enabled);
                configuracao.CamposCode128 = "3";
                Assert.True(uc.AlterouCamposUC(configuracao));
            }
        }
    }
}
