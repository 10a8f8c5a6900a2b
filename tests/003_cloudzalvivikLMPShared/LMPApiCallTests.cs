using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.LMP.Shared.API;
using cloud.zalvivik.LMP.Shared.TO;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    public class LMPApiCallTests
    {
        [Fact]
        public void ConsultaDeLicencasEnviaIdCompactadoEDesembrulhaOContainer()
        {
            using (var servidor = new ServidorLocal((req, corpo) => (200, JsonConvert.SerializeObject(new DadosRetornoAPI
            {
                Sucesso = true,
                RetornoString = MetodosShared.ZipObjToBase64(new ContainerLicencasLMP())
            }))))
            {
                LMPApiCall.PortalFenleLor = servidor.Endereco;

                ResultCallApi resultado = LMPApiCall.ExecutaApiGetLMPData("inst-9", "chave-9", instalationId: "inst-9");

                Assert.True(resultado.IsSuccessStatusCode);
                Assert.IsType<ContainerLicencasLMP>(resultado.RetornoObj);
                Assert.Null(resultado.Erro);

                var pedido = Assert.Single(servidor.Pedidos);
                Assert.Equal("/api/v1/dispositivo/data", pedido.Caminho);
                var enviado = JsonConvert.DeserializeObject<DadosSolicitacaoAPI>(pedido.Corpo);
                Assert.Equal("inst-9", enviado.Id);
                var solicitacao = MetodosShared.UnzipObjFromBase64<InfoSolicitacaoLMP>(enviado.Parametros);
                Assert.Equal("chave-9", solicitacao.SharedKey);
            }
        }

        [Fact]
        public void FalhaInformadaPelaApiViraErro()
        {
            using (var servidor = new ServidorLocal((req, corpo) => (200, JsonConvert.SerializeObject(new DadosRetornoAPI { Sucesso = false, MsgErro = "instalação desconhecida" }))))
            {
                LMPApiCall.PortalFenleLor = servidor.Endereco;

                ResultCallApi resultado = LMPApiCall.ExecutaApiGetLMPData("x", "y");

                Assert.True(resultado.IsSuccessStatusCode);
                Assert.Null(resultado.RetornoObj);
                Assert.Equal("instalação desconhecida", resultado.Erro.Message);
            }
        }

        [Fact]
        public void ChamadasDeBackupLevamAChaveNaQuery()
        {
            using (var servidor = new ServidorLocal((req, corpo) => (200, "{\"Sucesso\":true}")))
            {
                LMPApiCall.PortalFenleLorFunctions = servidor.Endereco;

                LMPApiCall.ExecutaApiPostaPedidoSalvarBackup("k1", new ContainerEnvioBackup());

                Assert.Equal("/api/v1/backup/salvarBackup?key=k1", Assert.Single(servidor.Pedidos).Caminho);
            }
        }
    }
}
