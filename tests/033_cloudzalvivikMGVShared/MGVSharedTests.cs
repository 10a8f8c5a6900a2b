using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.API;
using cloud.zalvivik.MGV.Shared.AtualizacaoFirmware;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.Integracao;
using cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI;
using cloud.zalvivik.MGV.Shared.TO;
using priralix.iot.cloud.prix.core.Enums;
using Xunit;

namespace Tests
{
    public class AtualizadorFirmwareTests
    {
        private static VersaoSoftwareTO Versao(string versao, string placa, DateTime insercao, EnumDominio dominio = EnumDominio.Zalvivik) => new VersaoSoftwareTO
        {
            IdProduto = EnumProdutoTALNEVAN.LoggerIOT,
            Versao = versao,
            Dominio = dominio,
            VersaoZalvivik = dominio == EnumDominio.Zalvivik ? (int)EnumProdutoTALNEVAN.BalancasIotDominioZalvivik : (int)EnumProdutoTALNEVAN.BalancasIotDominioAlnolor,
            DataInsercao = insercao,
            Softwares_Dependentes = new List<VersaoSoftwareTO> { new VersaoSoftwareTO { IdProduto = EnumProdutoTALNEVAN.FirmwarePlacaBalanca, Versao = placa } }
        };

        [Fact]
        public void EscolheAVersaoMaisNovaCompativelComAPlacaDaBalanca()
        {
            var dmp = new DadosDMPTO { TipoBalanca = 3, VersaoBalanca = "1.0", VersaoPlacaBalanca = "P2" };
            var cadastradas = new List<VersaoSoftwareTO>
            {
                Versao("1.1", "P2", new DateTime(2024, 1, 1)),
                Versao("1.3", "P9", new DateTime(2024, 3, 1)),
                Versao("1.2", "P2", new DateTime(2024, 2, 1)),
                Versao("1.4", "P2", new DateTime(2024, 4, 1), EnumDominio.Alnolor)
            };
            // An entry whose domain and version family disagree is never offered.
            cadastradas[3].VersaoZalvivik = (int)EnumProdutoTALNEVAN.BalancasIotDominioZalvivik;

            VersaoSoftwareTO escolhida = new AtualizadorFirmware().VerificaVersaoMaisAtualizada(dmp, cadastradas, EnumProdutoTALNEVAN.LoggerIOT);

            Assert.Equal("1.2", escolhida.Versao);
        }

        [Fact]
        public void AVersao1_10EMaisNovaQueA1_9()
        {
            var dmp = new DadosDMPTO { TipoBalanca = 3, VersaoBalanca = "1.0", VersaoPlacaBalanca = "P2" };
            var cadastradas = new List<VersaoSoftwareTO> { Versao("1.9", "P2", new DateTime(2024, 1, 1)), Versao("1.10", "P2", new DateTime(2024, 2, 1)) };

            Assert.Equal("1.10", new AtualizadorFirmware().VerificaVersaoMaisAtualizada(dmp, cadastradas, EnumProdutoTALNEVAN.LoggerIOT).Versao);
        }

        [Fact]
        public void SemVersaoDaPlacaOuParaOutroProdutoNaoHaAtualizacao()
        {
            var cadastradas = new List<VersaoSoftwareTO> { Versao("1.1", "P2", DateTime.Today) };
            var atualizador = new AtualizadorFirmware();

            Assert.Null(atualizador.VerificaVersaoMaisAtualizada(new DadosDMPTO { VersaoBalanca = "1.0" }, cadastradas, EnumProdutoTALNEVAN.LoggerIOT));
            Assert.Null(atualizador.VerificaVersaoMaisAtualizada(new DadosDMPTO { VersaoBalanca = "1.0", VersaoPlacaBalanca = "P2" }, cadastradas, EnumProdutoTALNEVAN.MGV7));
            Assert.Equal("{\"tipoBalanca\":3,\"versaoBalanca\":\"1.0\",\"versaoPlacaBalanca\":\"P2\"}",
                atualizador.GetDadosRelevantesDMP(EnumProdutoTALNEVAN.LoggerIOT, "{\"TipoBalanca\":3,\"VersaoBalanca\":\"1.0\",\"VersaoPlacaBalanca\":\"P2\"}"));
        }

        [Fact]
        public void FalhaNaRecepcaoDaBalancaTemOTextoDeFalha()
        {
            Assert.Equal(LeitorAtributo.RecuperaTraducaoTagAttribute(EnumEstadoComunicacao.FalhaRecepcao),
                LeitorAtributo.RecuperaTraducaoTagAttribute(EnumEstadoComunicacaoBalanca.FalhaRecepcao));
            Assert.NotEqual(LeitorAtributo.RecuperaTraducaoTagAttribute(EnumEstadoComunicacaoBalanca.SucessoRecepcao),
                LeitorAtributo.RecuperaTraducaoTagAttribute(EnumEstadoComunicacaoBalanca.FalhaRecepcao));
        }
    }

    public class ApiMgvIntegracaoCallTests
    {
        [Fact]
        public void ImportacaoEmLoteCompactaALista()
        {
            // Nothing listens on port 1 of this machine: every attempt fails and is reported.
            ApiMgvIntegracaoCall.Portal = "http://127.0.0.1:1";
            var erros = new List<LogEventArgs>();
            EventHandler<LogEventArgs> ouvinte = (s, e) => erros.Add(e);
            ApiMgvIntegracaoCall.OnEventoLog += ouvinte;
            try
            {
                var campo = new CampoExtra1TO { Codigo = "12", Observacao = "OBS", Dados = "DADOS" };
                var p = new ParametroCampoExtra1V3 { assinatura = 5, loja = 2, numeroDaImportacao = 9, lista = new List<CampoExtra1TO> { campo } };

                List<RetornoIntegracaoAPI> retorno = ApiMgvIntegracaoCall.ExecutaApiImportaCampoExtra1(p);

                Assert.Null(p.lista);
                var enviados = MetodosShared.UnzipObjFromBase64<List<CampoExtra1TO>>(p.conteudoCompactado);
                Assert.Equal("12", Assert.Single(enviados).Codigo);
                Assert.Equal("DADOS", enviados[0].Dados);
                Assert.False(Assert.Single(retorno).Importado);
                Assert.Contains(erros, e => e.LogdeErro && e.AssinaturaId == 5 && e.UnidadeNegocio == 2);
            }
            finally
            {
                ApiMgvIntegracaoCall.OnEventoLog -= ouvinte;
            }
        }
    }
}
