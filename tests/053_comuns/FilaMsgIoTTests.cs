using System;
using System.Data;
using System.Linq;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The LMP's IoT message queue in a licence's database (047's schema on the SQL stand-in).
    /// </summary>
    public class FilaMsgIoTTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public FilaMsgIoTTests(SchemaTests.Bancos bancos) { this.bancos = bancos; }

        [Fact]
        public void MensagemEnfileiradaEhListadaERemovida()
        {
            var mensagem = new IoTMsg { DeviceId = "balanca-07", SharedKey = "chave", MensagemJson = "{\"Peso\":1}" };

            Assert.True(ConectorFenleLor.Objeto.FazAdicaoNaFilaMensagens(mensagem, 1, bancos.Loja, 300));

            using (var negocio = new FilaMsgIoTNegocio { StringConexao = bancos.Loja })
            {
                DataRow linha = Assert.Single(negocio.ConsultaMensagens().Rows.Cast<DataRow>());
                Assert.Equal("balanca-07", linha["FMI_DEVICE_ID"]);
                Assert.Equal("{\"Peso\":1}", linha["FMI_MSG_JSON"]);
                Assert.Equal(300, Convert.ToInt32(linha["FMI_SEGUNDOS_VALIDADE"]));
                Assert.Equal("Não", linha["FMI_ENVIADA_TRAD"]);
                Assert.Equal("1", linha["FMI_LOJA_TRAD"]);
                // not yet tried: due at once (dbo.EstimativaTempoPorTentativa of 0 attempts)
                Assert.Equal("balanca-07", Assert.Single(negocio.SelecionaMsgsNaoEnviadas()).Msg.DeviceId);

                negocio.ExcluiRegistro(Convert.ToInt64(linha["FMI_CODIGO"]));

                Assert.Empty(negocio.ConsultaMensagens().Rows);
            }
        }
    }
}
