using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Text;
using System.Threading;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.ProviderJWT;
using cloud.zalvivik.comuns.Protocolo;
using cloud.zalvivik.comuns.Static;
using Xunit;

namespace Tests
{
    public class ComunsTests
    {
        [Fact]
        public void PTOLMensagemGeradaVoltaPeloControlador()
        {
            var controlador = new PTOLController();
            controlador.Cfg.NumBytesOpCode = 2;
            DadosProntosEventArgs recebido = null;
            var erros = 0;
            var pronto = new ManualResetEventSlim();
            controlador.OnMensagemPTOLValida += (s, e) => { recebido = e; pronto.Set(); };
            controlador.OnErroCheckSum += (s, e) => { erros++; pronto.Set(); };
            controlador.Inicia(1);
            try
            {
                byte[] quadro = controlador.GeraMensagem("PE", Encoding.ASCII.GetBytes("001250"));
                Assert.Equal(2, quadro[0]);
                Assert.Equal(3, quadro[quadro.Length - 2]);

                controlador.TrataDados(7, "127.0.0.1", quadro);

                Assert.True(pronto.Wait(5000));
                Assert.Equal(0, erros);
                Assert.Equal("PE", recebido.Opcode);
                Assert.Equal("001250", Encoding.ASCII.GetString(recebido.DadoPronto));
                Assert.Equal(7, recebido.HandleRemetente);
                Assert.Equal("127.0.0.1", recebido.EnderecoRemetente);
            }
            finally
            {
                controlador.Encerra(false);
            }
        }

        [Fact]
        public void PTOLChecksumErradoGeraErro()
        {
            var controlador = new PTOLController();
            controlador.Cfg.NumBytesOpCode = 2;
            ErroCheckSumEventArgs? erro = null;
            var pronto = new ManualResetEventSlim();
            controlador.OnMensagemPTOLValida += (s, e) => pronto.Set();
            controlador.OnErroCheckSum += (s, e) => { erro = e; pronto.Set(); };
            controlador.Inicia(1);
            try
            {
                byte[] quadro = controlador.GeraMensagem("PE", Encoding.ASCII.GetBytes("001250"));
                quadro[quadro.Length - 1] ^= 0xFF;

                controlador.TrataDados(8, "127.0.0.1", quadro);

                Assert.True(pronto.Wait(5000));
                Assert.NotNull(erro);
                Assert.Equal("PE", erro.Value.Opcode);
            }
            finally
            {
                controlador.Encerra(false);
            }
        }

        [Fact]
        public void CriptografiaDeParametroVoltaComAMesmaChave()
        {
            string cifrado = ServiceCriptografia.Crypt("assinatura=123;loja=4", "K9x2");

            Assert.Matches("^[0-9a-f]+$", cifrado);
            Assert.DoesNotContain("assinatura", cifrado);
            Assert.Equal("assinatura=123;loja=4", ServiceCriptografia.Decrypt(cifrado, "K9x2"));
            Assert.NotEqual("assinatura=123;loja=4", ServiceCriptografia.Decrypt(cifrado, "Z9x2"));
        }

        [Fact]
        public void ParametroDoPortalVemCifradoComAChave()
        {
            string comChave = ParametroPortais.MontaGuardianParam(321, true);
            string semChave = ParametroPortais.MontaGuardianParam(321, false);

            Assert.StartsWith("param=", comChave);
            Assert.EndsWith("&", comChave);
            Assert.Equal("param=" + semChave, comChave);
            Assert.DoesNotContain("321", semChave);
        }

        [Fact]
        public void TokenJwtLevaEmissorEValidade()
        {
            TokenJWTBuilder.SetGlobalSecurityKey("chave-de-teste-com-32-caracteres!!");

            string token = new TokenJWTBuilder().GeraToken();
            var jwt = new JwtSecurityTokenHandler().ReadJwtToken(token);

            Assert.Equal("api-auth.example", jwt.Issuer);
            Assert.Equal("vrxGestConfigur", jwt.Subject);
            Assert.Contains(jwt.Claims, c => c.Type == "MembershipId" && c.Value == "111");
            Assert.InRange((jwt.ValidTo - DateTime.UtcNow).TotalMinutes, 55, 61);
        }

        [Fact]
        public void ConversaoParaBmpSemDestinoNaoPerdeAImagem()
        {
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            try
            {
                string arquivo = Path.Combine(pasta, "foto.bmp");
                using (var bmp = new Bitmap(40, 30))
                    bmp.Save(arquivo, ImageFormat.Bmp);

                string gerado = FormataImagem.ConvertParaBMP(arquivo, null, new Size(20, 50));

                Assert.Equal(arquivo, gerado);
                using (var imagem = Image.FromFile(gerado))
                    Assert.Equal(new Size(20, 30), imagem.Size);
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }

        public enum EnumNutrienteTeste
        {
            [INValorDiario(2000)]
            [QuantidadeCaracteres(6)]
            Energia,
            SemValor
        }

        [Fact]
        public void LeitoresDeAtributoTemValorPadrao()
        {
            Assert.Equal(2000d, INValorDiarioAttribute.RecuperaAtributo(EnumNutrienteTeste.Energia));
            Assert.Equal(-1d, INValorDiarioAttribute.RecuperaAtributo(EnumNutrienteTeste.SemValor));
            Assert.Equal(6, QuantidadeCaracteresAttribute.RecuperaAtributo(EnumNutrienteTeste.Energia));
            Assert.Equal(0, QuantidadeCaracteresAttribute.RecuperaAtributo(EnumNutrienteTeste.SemValor));
        }
    }
}
