using System;
using System.IO;
using ConfiguraService.Controller;
using ConfiguraService.Enums;
using Xunit;

namespace Tests
{
    /// <summary>
    /// PCLink7Conf.INI beside ConfiguraService.dll is shared with the 042 tests; its text is put back after each test.
    /// </summary>
    [Collection("PCLink7Conf.INI")]
    public class IniFileTests : IDisposable
    {
        private readonly string arquivo = Path.Combine(Path.GetDirectoryName(typeof(IniFile).Assembly.Location), "PCLink7Conf.INI");
        private readonly string original;

        public IniFileTests()
        {
            original = File.Exists(arquivo) ? File.ReadAllText(arquivo) : "";
        }

        public void Dispose()
        {
            File.WriteAllText(arquivo, original);
        }

        [Fact]
        public void GravaLeEApagaValoresDoArquivoIni()
        {
            IniFile ini = IniFile.Objeto;
            ini.IniWriteString("TesteIni", "Nome", "balanca 1");
            ini.IniWriteInt("TesteIni", "Porta", 9091);
            ini.IniWriteBool("TesteIni", "Ativo", true);

            Assert.Equal("balanca 1", ini.IniReadString("TesteIni", "Nome", ""));
            Assert.Equal(9091, ini.IniReadInt("TesteIni", "Porta", 0));
            Assert.True(ini.IniReadBool("TesteIni", "Ativo", false));

            ini.DeleteKey("TesteIni", "Porta", arquivo);
            Assert.Equal(7, ini.IniReadInt("TesteIni", "Porta", 7));
            ini.DeleteSection("TesteIni", arquivo);
            Assert.False(ini.ExistSections("TesteIni"));
        }

        [Fact]
        public void CarregaBalancasPulaSessoesQueFaltamELeNomesDoServico()
        {
            File.WriteAllText(arquivo, "[SessaoLicenca]\r\nIPLicenca:=127.0.0.1\r\nPortaLicenca=4000\r\n"
                + Sessao(1, 5, "Ethernet", "TI400") + Sessao(3, 8, "Serial", "WBCS21"));
            IniFile ini = IniFile.Objeto;

            ini.CarregaBalancas();
            ini.CarregaLicenca();

            Assert.Equal(2, ini.ListaBalanca.Count);
            Assert.Equal(5, ini.ListaBalanca[0].ID);
            Assert.Equal(EnumModeloBalancaEthernet.TI400, ini.ListaBalanca[0].ModeloBalancaEthernet);
            Assert.Equal(EnumLocalGravacao.END_REDE, ini.ListaBalanca[0].LocalGravacao);
            Assert.Equal(8, ini.ListaBalanca[1].ID);
            Assert.Equal(EnumModeloBalancaSerialFirex.WBCS21, ini.ListaBalanca[1].ModeloBalancaSerialFirex);
            Assert.Equal("127.0.0.1", ini.Licenca.IP);
            Assert.Equal(4000, ini.Licenca.Porta);
        }

        [Fact]
        public void UltimoSequencialEOMaiorIDComSessoesQueFaltamEArrobaNosValores()
        {
            File.WriteAllText(arquivo, Sessao(1, 5, "Ethernet", "TI400").Replace("EnderecoRede=", "EnderecoRede=balanca@loja")
                + Sessao(3, 8, "Serial", "WBCS21") + Sessao(4, 2, "Ethernet", "TI400"));

            Assert.Equal(8, IniFile.Objeto.UltimoSequencial());
        }

        private static string Sessao(int numero, int id, string tipo, string modelo)
        {
            return "[Sessao@Balanca" + numero + "]\r\nID=" + id + "\r\nTipoComunicacao=" + tipo + "\r\nModeloBalanca=" + modelo
                + "\r\nAtivo=True\r\nIP_Balanca=127.0.0.1\r\nPortaCOM=COM1\r\nTipoGravacao=JSON\r\nSobrepor=True\r\nLocalGravacao=END_REDE"
                + "\r\nEnderecoRede=\r\nNomeArquivo=peso\r\nPesoMinimo=1\r\nNumeroConsecutiveisEstaveis=0\r\n";
        }

        [Theory]
        [InlineData("192.168.0.10", true)]
        [InlineData("192.168.01.10", false)]
        [InlineData("256.1.1.1", false)]
        [InlineData("10.0.0", false)]
        [InlineData("10.0.0.x", false)]
        public void ValidaIPRecusaEnderecoMalFormado(string ip, bool valido)
        {
            Assert.Equal(valido, Funcoes.Objeto.ValidaIP(ip));
        }
    }
}
