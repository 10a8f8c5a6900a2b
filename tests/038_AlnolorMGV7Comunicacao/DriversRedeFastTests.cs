using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scale factory and the RedeFast frames DadosRedeFast builds from the TOs the host hands
    /// it on its requests (OnPedidoItens, OnPedidoTextoGenerico, OnPedidoTeclado).
    /// </summary>
    public class DriversRedeFastTests
    {
        static BalancaPrix Cria(TipoBalancaEnum tipo, MeioComunicacaoEnum meio)
        {
            return FabricaBalanca.Instancia.CriaBalanca(3, meio, "127.0.0.1", 4001, "1234", null, tipo, false, null, 1);
        }

        [Fact]
        public void FabricaEscolheDriverEMeio()
        {
            var prix4 = Cria(TipoBalancaEnum.BALANCA_4N, MeioComunicacaoEnum.SOCKET);
            Assert.IsType<BalancaPrix4N>(prix4);
            Assert.Equal(MeioComunicacao.Ethernet, prix4.MeioComunicacao);
            Assert.Equal(3, prix4.Codigo);
            Assert.Equal("127.0.0.1", prix4.IP);

            // Any medium other than a socket goes through the network manager.
            Assert.Equal(MeioComunicacao.EthernetRede, Cria(TipoBalancaEnum.BALANCA_4N, MeioComunicacaoEnum.MgvWm).MeioComunicacao);

            // The FTP-touch driver always talks both ways and serves its files from the scale's IP.
            var touch = Cria(TipoBalancaEnum.BALANCA_CORUJAO_TOUCH, MeioComunicacaoEnum.SOCKET);
            Assert.IsType<BalancaPrix6Touch>(touch);
            Assert.Equal(MeioComunicacao.BIDIRECIONAL, touch.MeioComunicacao);
            Assert.Equal("127.0.0.1", touch.IpServidorFTP);
        }

        static T ComVersao<T>(string versao) where T : BalancaPrix, new()
        {
            var balanca = new T();
            typeof(BalancaPrix).GetProperty("InformacoesBalanca").SetValue(balanca, new Alnolor.MGV7.Comunicacao.Handlers.EstadoBalanca { Versao = versao });
            return balanca;
        }

        /// <summary>
        /// Firmware gates compare versions part by part: 6.10 is newer than 6.5 and 10.0 than
        /// 6.174, while the Prix 7E's VC builds keep their text order.
        /// </summary>
        [Fact]
        public void VersaoDaBalancaComparadaPorPartes()
        {
            Assert.True(ComVersao<BalancaPrix7F>("6.10.0").BalancaCompativelCom_IN_RDC_429());
            Assert.True(ComVersao<BalancaPrix7F>("6.10.0").BalancaCompativelCom_IN_Uruguai());
            Assert.False(ComVersao<BalancaPrix7F>("6.4.200").BalancaCompativelCom_IN_Uruguai());
            Assert.True(ComVersao<BalancaPrix7E_v1>("10.0.0").BalancaCompativelCom_IN_Uruguai());
            Assert.False(ComVersao<BalancaPrix7E>("VC16.0300r01").BalancaCompativelCom_IN_Uruguai());
        }

        /// <summary>A model that takes the lot from the barcode reader is found able to once its version is known.</summary>
        [Fact]
        public void LoteDoLeitorDeCodigoDeBarrasComVersaoConhecida()
        {
            Assert.True(ComVersao<BalancaPrix7T>("VC16.0314r20").BalancaCompativelComLoteLeitorCodigoBarras());
        }

        static DadosRedeFast Dados()
        {
            var dados = new DadosRedeFast
            {
                Balanca = 1,
                ParametrosBalanca = new ParametroBalancaTO(),
                ConfiguracaoAplicacao = new ConfiguracaoAplicacaoTO(),
                PoliticaSeguranca = new PoliticaSegurancaTO()
            };
            dados.ObjetoBalanca = new BalancaPrix4N();
            return dados;
        }

        static ItemTO Item(string codigo, string descricao, decimal preco)
        {
            return new ItemTO { Codigo = codigo, Descricao = descricao, Preco = preco, Lote = "", CodEAN = "", CodEspecial = "", TipoVenda = TipoVendaEnum.PorPeso };
        }

        static string Texto(byte[] b) => Encoding.ASCII.GetString(b);

        [Fact]
        public void QuadroDeItemSaiDoItemTO()
        {
            var dados = Dados();
            dados.PossuiDadosFlex = true;
            dados.OnPedidoItens += (s, e) =>
            {
                dados.ItensBalanca = new List<AbstractTO> { Item("42", "QUEIJO MINAS$#$FRESCAL", 12.34m) };
                dados.GlaciadosBalanca = new List<AbstractTO>();
            };

            // A full item load asks the scale to clear its items and counts every record as full.
            var quadros = dados.MontaBufferItens(OpcoesComunicacaoEnum.TransmitirItensCompleto);

            var quadro = Assert.Single(quadros);
            Assert.Equal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(RedeFastItemTO)), quadro.Length);
            Assert.StartsWith("000042", Texto(quadro));
            // The register keeps the two description lines joined by "$#$".
            Assert.Contains("FRESCAL", Texto(quadro));
            Assert.Contains("QUEIJO MINAS", Texto(quadro));
            Assert.Equal(1, dados.HeaderFast.ItensTransmitir);
            Assert.Equal(0, dados.HeaderFast.ItensAlteradosTransmitir);
            Assert.True(dados.HeaderFast.LimparItens);
        }

        [Fact]
        public void ItemSemDescricaoSaiComLinhasEmBranco()
        {
            var dados = Dados();
            dados.PossuiDadosFlex = true;
            dados.OnPedidoItens += (s, e) =>
            {
                dados.ItensBalanca = new List<AbstractTO> { Item("7", "", 1m) };
                dados.GlaciadosBalanca = new List<AbstractTO>();
            };

            var quadro = Assert.Single(dados.MontaBufferItens(OpcoesComunicacaoEnum.Completa));

            Assert.EndsWith(new string(' ', 50), Texto(quadro));
        }

        [Fact]
        public void SemRespostaDoHostNenhumItemSai()
        {
            var dados = Dados();
            Assert.Empty(dados.MontaBufferItens(OpcoesComunicacaoEnum.Completa));
        }

        /// <summary>The display firmware update sends the display's file, not the scale's.</summary>
        [Fact]
        public void FirmwareDoDisplaySaiDoArquivoDoDisplay()
        {
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(pasta);
            System.IO.File.WriteAllText(System.IO.Path.Combine(pasta, "display.bin"), "DISPLAY");
            System.IO.File.WriteAllText(System.IO.Path.Combine(pasta, "balanca.bin"), "BALANCA");
            var dados = Dados();
            dados.PodeAtualizarDisplay = true;
            dados.PastaFirmware = pasta;
            dados.ArquivoFirmwareDisplay = "display.bin";
            dados.ArquivoFirmwareBalanca = "balanca.bin";
            dados.AtualizacaoFirmwareViaFenleLor = true;
            dados.DescricaoHardKeyFirmWareViaFenleLor = "HK";
            try
            {
                Assert.Equal("DISPLAY", Texto(Assert.Single(dados.MontaBufferDisplayBalanca())));
            }
            finally
            {
                System.IO.Directory.Delete(pasta, true);
            }
        }

        [Fact]
        public void QuadroDeTextoGenerico()
        {
            var dados = Dados();
            dados.OnPedidoTextoGenerico += (s, e) => dados.TextoGenericoBalanca = new TextoGenericoTO { TextoGenerico = "PROMOCAO" };

            var quadro = dados.MontaBufferTextoGenerico();

            Assert.Equal(336, quadro.Length);
            Assert.StartsWith("PROMOCAO ", Texto(quadro));
            Assert.Equal(336, dados.HeaderFast.TextoGenericoTransmitir);
        }

        [Fact]
        public void QuadroDeTecladoPorTeclado()
        {
            var dados = Dados();
            dados.PossuiTeclado60 = true;
            dados.OnPedidoTeclado += (s, e) => dados.TeclasBalanca = new List<AbstractTO>
            {
                new TeclaTO { Indice = 2, CodItem = 42, CodTeclado = 5, LayerTeclado = 1 },
                new TeclaTO { Indice = 1, CodItem = 7, CodTeclado = 5, LayerTeclado = 3 }
            };

            var quadros = dados.MontaBufferTeclado();

            Assert.Equal(2, quadros.Count);
            Assert.Equal(60 * 9, quadros[0].Length);
            Assert.Equal("000000000000042021", Texto(quadros[0].Take(18).ToArray()).Substring(0, 18));
            Assert.Equal("000007013", Texto(quadros[1].Take(9).ToArray()));
            Assert.Equal(1, dados.HeaderFast.Teclado1Transmitir);
            Assert.Equal(0, dados.HeaderFast.Teclado2Transmitir);
            Assert.Equal(1, dados.HeaderFast.Teclado3Transmitir);
        }

        /// <summary>
        /// The settings block carries the MIT manager's and the Prix 5 TCP ports as digits in their
        /// 5-byte fields, and the price band limits (kg) as grams in 3 BCD bytes.
        /// </summary>
        [Fact]
        public void PortasEFaixasDePrecoSaemEmDigitos()
        {
            var dados = Dados();
            dados.PossuiDadosFlex = true;
            dados.PossuiOperadores = true;
            dados.UnidadeMonetaria = "R$";
            dados.ParametrosBalanca.Faixa1 = 1.5;
            dados.ParametrosBalanca.Faixa2 = 2.25;
            dados.DadosParaRedeFast = new DadosParaRedeFastTO { EnviadadosMIT = true, IpMITManager = "127.0.0.1", PortaMitManager = 9000, EnviaDadoTCPPrix5 = true, PortaTCPPrix5 = 4001 };

            var bloco = (byte[])typeof(DadosRedeFast).GetMethod("BytesDadosRedeFast", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dados, null);

            Assert.Contains("127.0.0.1      0900004001", Texto(bloco));
            Assert.Contains("00-15-00-00-22-50", System.BitConverter.ToString(bloco));
        }

        /// <summary>
        /// Only the firmware table puts a file-transfer scale on the firmware-only path; any other
        /// pending table keeps the data batch.
        /// </summary>
        [Fact]
        public void TabelaPendenteSemFirmwareNaoMarcaAtualizacaoDeFirmware()
        {
            var balanca = new BalancaPrixFTP();
            var prepara = typeof(BalancaPrixTransferenciaArquivo).GetMethod("PreparaTabelaPendente", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            Assert.True((bool)prepara.Invoke(balanca, new object[] { TipoDadoEnum.ArquivoFirmware, OpcoesComunicacaoEnum.TransmitirItensCompleto }));
            Assert.False(balanca.DadosFast.AtualizaFirmwareBalanca);
        }
    }
}
