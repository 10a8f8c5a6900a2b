using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using cloud.zalvivik.comuns.portable.API;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    public class MetodosSharedTests
    {
        [Fact]
        public void ObjetoCompactadoEmBase64VoltaIgual()
        {
            var original = new Dictionary<int, string> { { 10, "Loja Centro" }, { 20, "Ação & preço" } };

            string base64 = MetodosShared.ZipObjToBase64(original);

            Assert.Equal(original, MetodosShared.UnzipObjFromBase64<Dictionary<int, string>>(base64));
            Assert.DoesNotContain("Loja", Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
            Assert.Null(MetodosShared.UnzipObjFromBase64<Dictionary<int, string>>(string.Empty));
        }

        [Theory]
        [InlineData("1.1.80", "1.1.9", 1)]
        [InlineData("7.5.21", "7.5.21", 0)]
        [InlineData("1.2", "1.2.0", 0)]
        [InlineData("1.1.80", "1.10.0", -1)]
        [InlineData("2.0.B", "2.0.A", 1)]
        public void ComparaVersoesPorParteNumerica(string a, string b, int esperado)
        {
            Assert.Equal(esperado, Math.Sign(MetodosShared.ComparaVersoesApp(a, b)));
        }

        [Fact]
        public void CrcDeBytesEArquivoSaoOMesmoMd5()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MetodosShared.CalculaCRCByteArray(Encoding.ASCII.GetBytes("abc")));

            string arquivo = Path.GetTempFileName();
            try
            {
                File.WriteAllText(arquivo, "firmware v1");
                string esperado = MetodosShared.CalculaCRCByteArray(File.ReadAllBytes(arquivo));
                Assert.Equal(esperado, MetodosShared.CalculaCRCArquivo(arquivo));
                Assert.Equal(esperado, MetodosShared.CalculaCRCArquivoStream(arquivo));
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void RespostaEmTextoJsonEDesembrulhada()
        {
            Assert.Equal("{\"a\":1}", MetodosShared.TrataRespostaApi("\"{\\\"a\\\":1}\""));
            Assert.Equal("{\"a\":1}", MetodosShared.TrataRespostaApi("{\"a\":1}"));
        }

        [Fact]
        public void CopiaPropriedadesConverteEnumENumero()
        {
            var origem = new { Codigo = 5, Tipo = 2, Nome = "X", Somente = 1.5 };
            var destino = new DestinoCopia();

            Assert.True(MetodosShared.CopiaPropriedades(origem, destino));
            Assert.Equal(5L, destino.Codigo);
            Assert.Equal(DayOfWeek.Tuesday, destino.Tipo);
            Assert.Equal("X", destino.Nome);
        }

        public class DestinoCopia
        {
            public long Codigo { get; set; }
            public DayOfWeek Tipo { get; set; }
            public string Nome { get; set; }
        }

        [Fact]
        public void ExecPostAPIEnviaJsonEDesembrulhaDadosRetornoAPI()
        {
            var assinaturas = new Dictionary<int, string> { { 1234, "Matriz" } };
            using (var servidor = new ServidorLocal((req, corpo) => (200, JsonConvert.SerializeObject(new DadosRetornoAPI
            {
                Sucesso = true,
                RetornoString = MetodosShared.ZipObjToBase64(assinaturas)
            }))))
            {
                ApiCallFenleLor.Portal = servidor.Endereco;
                ApiCallFenleLor.InstallationId = "inst-01";

                ResultCallApi resultado = ApiCallFenleLor.ExecutaApiAssinaturasUsuario("user@loja", "segredo");

                Assert.True(resultado.IsSuccessStatusCode);
                Assert.True(resultado.Sucesso);
                Assert.Equal(assinaturas, resultado.RetornoObj);

                var pedido = Assert.Single(servidor.Pedidos);
                Assert.Equal("POST", pedido.Metodo);
                Assert.Equal("/sistema/AssinaturasUsuario/ObtemAssinaturas", pedido.Caminho);
                Assert.Equal("inst-01", pedido.Cabecalhos["installationid"]);
                var enviado = JsonConvert.DeserializeObject<IdentificadorBasisTO>(pedido.Corpo);
                Assert.Equal("user@loja", enviado.Login);
                Assert.Equal("segredo", enviado.Senha);
            }
        }

        [Fact]
        public void ExecPostAPIRepeteAsTentativasEmFalha()
        {
            using (var servidor = new ServidorLocal((req, corpo) => (503, "indisponivel")))
            {
                ResultCallApi resultado = MetodosShared.ExecPostAPI(servidor.Endereco + "/api/v1/dispositivo/data", new DadosSolicitacaoAPI { Id = "x" }, 3, 10, false, true);

                Assert.False(resultado.IsSuccessStatusCode);
                Assert.False(resultado.Sucesso);
                Assert.Equal(HttpStatusCode.ServiceUnavailable, resultado.StatusCode);
                Assert.Equal(string.Empty, resultado.Retorno);
                Assert.Equal(3, servidor.Pedidos.Count);
            }
        }

        [Fact]
        public void ExecPostAPISemServidorDevolveOErro()
        {
            ResultCallApi resultado = MetodosShared.ExecPostAPI("http://127.0.0.1:1/api", "dado", 1, 5);

            Assert.False(resultado.IsSuccessStatusCode);
            Assert.NotNull(resultado.Erro);
        }

        [Fact]
        public void ExecPostAPIEnviaTokenForaDoModoAnonimo()
        {
            using (var servidor = new ServidorLocal((req, corpo) => (200, "{}")))
            {
                MetodosShared.ExecPostAPI(servidor.Endereco + "/a", 1, 1, 10, false, false, "abc");
                MetodosShared.ExecPostAPI(servidor.Endereco + "/b", 1, 1, 10, false, true, "abc");

                Assert.Equal("Bearer abc", servidor.Pedidos[0].Cabecalhos["Authorization"]);
                Assert.Null(servidor.Pedidos[1].Cabecalhos["Authorization"]);
            }
        }

        private const string CertificadoPem =
            "-----BEGIN CERTIFICATE-----\n" +
            "MIIBfDCCASOgAwIBAgIUPARSDOvQn1CUwToD8LNrwVpQdQwwCgYIKoZIzj0EAwIw\n" +
            "EzERMA8GA1UEAwwIY2EubG9jYWwwIBcNMjYxMjE4MjIzNDAzWhgPMjEyNjExMjQy\n" +
            "MjM0MDNaMBMxETAPBgNVBAMMCGNhLmxvY2FsMFkwEwYHKoZIzj0CAQYIKoZIzj0D\n" +
            "AQcDQgAEGRTgldR9eosWt59hCHxaAMZEJVK4tlhqLyuZCMCqzSeHLwgeA4vygeAI\n" +
            "7Tw+P2nCGnHWTpIhq6cdOz3Yq7TxiaNTMFEwHQYDVR0OBBYEFJo/X/jz/h1GnD2B\n" +
            "gE59XNXOXEviMB8GA1UdIwQYMBaAFJo/X/jz/h1GnD2BgE59XNXOXEviMA8GA1Ud\n" +
            "EwEB/wQFMAMBAf8wCgYIKoZIzj0EAwIDRwAwRAIgIzNqn0L4QgCCHSsRuFaOoyVl\n" +
            "ydbuKPfrLIP4z1ZRGnYCIGkgJkhCFEkcJ/D3CTpDU+AvvO8qSmpDGKlnW/cBRcd1\n" +
            "-----END CERTIFICATE-----\n";

        [Fact]
        public void FabricaLeOBundlePemDaAutoridade()
        {
            string arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pem");
            try
            {
                File.WriteAllText(arquivo, CertificadoPem + CertificadoPem);

                using (var cliente = HttpClientHelper.Fabrica(new ProxySettingsTO { PathBundleCA = arquivo }))
                {
                    Assert.NotNull(cliente);
                }
            }
            finally
            {
                File.Delete(arquivo);
            }
        }
    }
}
