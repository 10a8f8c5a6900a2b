using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A full item load run by a scale driver (factory-made, socket medium, HC01 key) against
    /// the scale stand-in started on 127.0.0.1; the load the stand-in keeps is read back.
    /// </summary>
    public class DriversCargaTests : IDisposable
    {
        const string Chave = "1234";
        readonly string _pasta = Path.Combine(Path.GetTempPath(), "cargas038_" + Guid.NewGuid().ToString("N"));
        Balancas.Balanca _balanca;

        static ItemTO Item(string codigo, string descricao, decimal preco)
        {
            return new ItemTO { Codigo = codigo, Descricao = descricao, Preco = preco, Lote = "", CodEAN = "", CodEspecial = "", TipoVenda = TipoVendaEnum.PorPeso };
        }

        /// <summary>
        /// A RedeFast (DMP) model sends 2-byte numbered frames, a header-7 model 4-byte ones.
        /// </summary>
        [Theory]
        [InlineData(TipoBalancaEnum.BALANCA_4N, false)]
        [InlineData(TipoBalancaEnum.BALANCA_CORUJAO, true)]
        public void CargaDeDoisItensChegaNaBalanca(TipoBalancaEnum modelo, bool header7)
        {
            int porta = PortaLivre();
            _balanca = new Balancas.Balanca { Codigo = 1, NumeroCarga = 7, Etiquetas = 12, Pasta = _pasta, Chave = Chave, Header7 = header7 };
            _balanca.Inicia(IPAddress.Loopback, porta);

            var balanca = FabricaBalanca.Instancia.CriaBalanca(1, MeioComunicacaoEnum.SOCKET, "127.0.0.1", porta, Chave, null, modelo, false, null, 1);
            balanca.ConfiguracaoComunicacao = new ConfiguracaoComunicacaoTO
            {
                Tipo = TipoConfiguracaoComunicacaoEnum.EnviaTodosDados,
                NumeroTentativas = 1,
                ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> { { TipoDadoEnum.Item, OpcoesComunicacaoEnum.TransmitirItensCompleto } }
            };
            var dados = ((BalancaPrixRedeFast)balanca).DadosFast;
            dados.ParametrosBalanca = new ParametroBalancaTO();
            dados.ConfiguracaoAplicacao = new ConfiguracaoAplicacaoTO();
            dados.PoliticaSeguranca = new PoliticaSegurancaTO();
            dados.OnPedidoItens += (s, e) =>
            {
                dados.ItensBalanca = new List<AbstractTO> { Item("42", "QUEIJO MINAS$#$FRESCAL", 12.34m), Item("43", "PRESUNTO$#$COZIDO", 20m) };
                dados.GlaciadosBalanca = new List<AbstractTO>();
            };

            balanca.IniciaThread(1, false);
            var relogio = Stopwatch.StartNew();
            while (balanca.EstadoBalanca != EstadoComunicacaoBalancaEnum.EnviadoComSucesso && balanca.EstadoBalanca != EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao && relogio.Elapsed.TotalSeconds < 30)
                Thread.Sleep(100);

            Assert.Equal(EstadoComunicacaoBalancaEnum.EnviadoComSucesso, balanca.EstadoBalanca);
            string carga = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(_pasta, "carga_0008.bin")));
            Assert.Contains("000042", carga);
            Assert.Contains("FRESCAL", carga);
            Assert.Contains("000043", carga);
            Assert.Contains("PRESUNTO", carga);
        }

        /// <summary>
        /// A file-transfer model asks the state by file (ESTADO.PED, RET_EST.DAT) and hands its
        /// batch over FTP, signalled by FinalizaFTP.txt, which the scale takes.
        /// </summary>
        [Fact]
        public void LoteDaBalancaFtpChegaNaBalanca()
        {
            int porta = PortaLivre(), portaFtp = PortaLivre();
            _balanca = new Balancas.Balanca { Codigo = 1, NumeroCarga = 7, Etiquetas = 12, Pasta = _pasta, Chave = Chave };
            _balanca.Inicia(IPAddress.Loopback, porta);
            var ftp = new Balancas.Ftp(_balanca);
            ftp.Inicia(IPAddress.Loopback, portaFtp);
            try
            {
                var balanca = FabricaBalanca.Instancia.CriaBalanca(1, MeioComunicacaoEnum.SOCKET, "127.0.0.1", porta, Chave, null, TipoBalancaEnum.BALANCA_CORUJAO_TOUCH, false, null, 1);
                balanca.IpServidorFTP = "127.0.0.1:" + portaFtp;
                balanca.ConfiguracaoComunicacao = new ConfiguracaoComunicacaoTO
                {
                    Tipo = TipoConfiguracaoComunicacaoEnum.EnviaTodosDados,
                    NumeroTentativas = 1,
                    ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> { { TipoDadoEnum.Item, OpcoesComunicacaoEnum.TransmitirItensCompleto } }
                };
                var dados = ((BalancaPrixRedeFast)balanca).DadosFast;
                dados.ParametrosBalanca = new ParametroBalancaTO();
                dados.ConfiguracaoAplicacao = new ConfiguracaoAplicacaoTO();
                dados.PoliticaSeguranca = new PoliticaSegurancaTO();

                balanca.IniciaThread(1, false);
                var relogio = Stopwatch.StartNew();
                string lote = Path.Combine(_pasta, "cargas", "carga_0008.dat");
                while (!(balanca.EstadoBalanca == EstadoComunicacaoBalancaEnum.EnviadoComSucesso && File.Exists(lote)) && balanca.EstadoBalanca != EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao && relogio.Elapsed.TotalSeconds < 30)
                    Thread.Sleep(100);

                Assert.Equal(EstadoComunicacaoBalancaEnum.EnviadoComSucesso, balanca.EstadoBalanca);
                Assert.True(File.Exists(lote));
            }
            finally
            {
                ftp.Para();
            }
        }

        static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        public void Dispose()
        {
            _balanca?.Para();
            try { Directory.Delete(_pasta, true); } catch (IOException) { }
        }
    }
}
