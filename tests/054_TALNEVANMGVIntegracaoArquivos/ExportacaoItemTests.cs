using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Exportacao;
using TALNEVAN.MGV.Integracao.Arquivos.Layouts;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using Xunit;

namespace Tests
{
    /// <summary>The item file is exported to the folder asked for, encrypted by the store's security policy.</summary>
    public class ExportacaoItemTests
    {
        private const string Linha =
            "01" + "0" + "000123" + "001990" + "010" + "PATINHO MOIDO            " + "ESPECIAL                 " +
            "000005" + "000" + "0007" + "1" + "0" + "0003" + "000000000042" + "00000000000" + "0" + "  ";

        /// <summary>A folder of this run alone.</summary>
        private static string NovaPasta()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "J054Exporta" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>Exports one item for the store, into the folder, under the given policy; returns the exported file and the line written in clear.</summary>
        private static string Exporta(string pasta, int loja, PoliticaSegurancaTO politica, List<Exception> erros, out string claro)
        {
            StaticData.AreaSalvacaoDadosComum = Path.Combine(pasta, "Dados");
            var layout = new LayoutArquivoItemITENSMGV { LogErro = new LogErroImportacao(), Assinatura = 79, NumeroUnidadeNegocio = loja };
            var info = StaticData.InformacaoLoja(79, loja);
            info.ConfiguracaoAplicacao = new ConfiguracaoAplicacaoTO { TrabalharCentavos = true };
            info.ListaIgnorar = new Dictionary<EnumTipoDado, bool>();
            info.PoliticaSeguranca = politica;
            var item = (ItemTO)layout.LeLinha(Linha, 1);
            claro = LayoutsTextoTests.Escreve(layout, item) + Environment.NewLine;
            LogIntegracao.MetodoSolicitacaoLog = (categoria, erro, classe, metodo, usuario, assinatura, numeroLoja) => erros.Add(erro);

            new ExportacaoItem(new ExportaArquivoTO { CaminhoArquivo = Path.Combine(pasta, "ITENSMGV.TXT") }, layout, loja, 79).Exporta(new List<AbstractTO> { item });

            return Path.Combine(pasta, "ITENSMGV.TXT");
        }

        [Fact]
        public void ExportaItensCifradosPeloSYVITIXQueODecifraDeVolta()
        {
            string pasta = NovaPasta();
            string chaves = Directory.CreateDirectory(Path.Combine(pasta, "Chaves")).FullName;
            File.WriteAllText(Path.Combine(chaves, "pacsox.ini"), "CHAVE SYVITIX 2026");
            var erros = new List<Exception>();

            string arquivo = Exporta(pasta, 11, new PoliticaSegurancaTO { AlgoritimoCriptografia = EnumTipoCriptografia.SYVITIX, LocalChaveCriptografia = chaves }, erros, out string claro);

            Assert.Empty(erros);
            byte[] cifrado = File.ReadAllBytes(arquivo);
            Assert.Equal(Encoding.UTF8.GetByteCount(claro), cifrado.Length);
            Assert.NotEqual(Encoding.UTF8.GetBytes(claro), cifrado);
            // Only the encrypted file is left: the clear copy in the temporary folder is gone.
            Assert.Empty(Directory.GetFiles(Path.Combine(StaticData.AreaSalvacaoDadosComum, "Temp"), "ITENSMGV*"));

            // The import side deciphers the exported file with the same key file.
            string decifrados = Directory.CreateDirectory(Path.Combine(pasta, "Decifrados")).FullName;
            var info = new EInfoPedidoStart { TipoCriptografia = EnumTipoCriptografia.SYVITIX, LocalChaveCriptografia = chaves };
            string decifrado = new SegurancaIntegracao(79, 11).DescriptografaArquivo(arquivo, info, decifrados);
            Assert.Equal(claro, File.ReadAllText(decifrado));
        }

        [Fact]
        public void SemAPastaDaChaveOSYVITIXNaoExportaCifradoComChaveVazia()
        {
            string pasta = NovaPasta();
            var politica = new PoliticaSegurancaTO { AlgoritimoCriptografia = EnumTipoCriptografia.SYVITIX, LocalChaveCriptografia = Path.Combine(pasta, "Chaves") };

            Assert.Throws<ErroCriptografiaException>(() => Exporta(pasta, 13, politica, new List<Exception>(), out _));
            Assert.False(File.Exists(Path.Combine(pasta, "ITENSMGV.TXT")));
        }

        [Fact]
        public void SemCriptografiaExportaOsItensEmClaroSemErro()
        {
            var erros = new List<Exception>();

            string arquivo = Exporta(NovaPasta(), 12, new PoliticaSegurancaTO { AlgoritimoCriptografia = EnumTipoCriptografia.NaoUtiliza }, erros, out string claro);

            Assert.Empty(erros);
            Assert.Equal(claro, File.ReadAllText(arquivo));
        }

        [Fact]
        public void MidiaExportadaDeNovoSubstituiACopiaNaPastaDeMidiasAoLadoDoArquivo()
        {
            string pasta = NovaPasta();
            StaticData.AreaSalvacaoDadosComum = Path.Combine(pasta, "Dados");
            StaticData.InformacaoLoja(79, 14).PoliticaSeguranca = new PoliticaSegurancaTO { AlgoritimoCriptografia = EnumTipoCriptografia.NaoUtiliza };
            var layout = new LayoutArquivoMidia { LogErro = new LogErroImportacao() };
            // Codes above 500 are the store's own media, which the scale does not hold.
            var midia = new MidiaTO { Codigo = "601", Descricao = "BANNER DO ACOUGUE", DiasString = "1111111", MidiaDiretorio = pasta, MidiaArquivo = "banner.jpg", CampoMidiaAlteradoNaBalanca = true };

            // The second export finds the first one's copy in the media folder.
            foreach (string conteudo in new[] { "primeira", "segunda" })
            {
                File.WriteAllText(Path.Combine(pasta, "banner.jpg"), conteudo);
                new ExportacaoMidia(new ExportaArquivoTO { CaminhoArquivo = Path.Combine(pasta, "MIDIAS.TXT") }, layout, 14, 79).Exporta(new List<AbstractTO> { midia });
            }

            Assert.Equal("segunda", File.ReadAllText(Path.Combine(pasta, "PastaMidias", midia.ObtemNomeAtualDoArquivo(14))));
        }

        [Fact]
        public void MidiasParaBalancaSemVideoNaoListamOVideo()
        {
            string pasta = NovaPasta();
            StaticData.AreaSalvacaoDadosComum = Path.Combine(pasta, "Dados");
            StaticData.InformacaoLoja(79, 15).PoliticaSeguranca = new PoliticaSegurancaTO { AlgoritimoCriptografia = EnumTipoCriptografia.NaoUtiliza };
            var imagem = new MidiaTO { Codigo = "601", Descricao = "BANNER", DiasString = "1111111", MidiaArquivo = "banner.jpg", Tipo = EnumTipoMidia.imagemConsumidor };
            var video = new MidiaTO { Codigo = "602", Descricao = "FILME", DiasString = "1111111", MidiaArquivo = "filme.mp4", Tipo = EnumTipoMidia.videoConsumidor };

            new ExportacaoMidia(new ExportaArquivoTO { CaminhoArquivo = Path.Combine(pasta, "MIDIAS.TXT") }, new LayoutArquivoMidia { LogErro = new LogErroImportacao() }, 15, 79)
                .Exporta(new List<AbstractTO> { imagem, video });

            Assert.StartsWith("000601", Assert.Single(File.ReadAllLines(Path.Combine(pasta, "MIDIAS.TXT"))));
        }
    }
}
