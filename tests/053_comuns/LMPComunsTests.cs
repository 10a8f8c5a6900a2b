using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Backup;
using talnevan.lmp.comuns.TOs;
using Xunit;

namespace Tests
{
    public class LicencasHKTests
    {
        private static InfoLicenca Licenca(int postos)
        {
            InfoLicenca licenca = new InfoLicenca();
            licenca.LicencaAlnolor.Codigo = "00".ToCharArray();
            licenca.LicencaAlnolor.Software = "MGV7".ToCharArray();
            licenca.LicencaAlnolor.NumLicencas = new char[] { (char)postos };
            return licenca;
        }

        private static PedidoAcessoTerminal Pedido(InfoLicenca licenca, int terminal, string ip)
        {
            return new PedidoAcessoTerminal { InfoLicencas = new List<InfoLicenca> { licenca }, Codigo = "00", Software = "MGV7", Terminal = terminal, IpCliente = ip };
        }

        [Fact]
        public void UmPostoRecusaOSegundoTerminalAteOPrimeiroSair()
        {
            InfoLicenca licenca = Licenca(1);
            LicencasHK hk = new LicencasHK();

            Assert.Equal('1', hk.ValidaPedidoAcessoTerminal(Pedido(licenca, 1, "10.0.0.1")));
            Assert.Equal('1', hk.ValidaPedidoAcessoTerminal(Pedido(licenca, 1, "10.0.0.1")));
            Assert.Equal('2', hk.ValidaPedidoAcessoTerminal(Pedido(licenca, 2, "10.0.0.2")));
            Assert.Equal(1, licenca.Terminal.Quantidade);

            hk.LiberaAcessoTerminal(Pedido(licenca, 1, "10.0.0.1"));
            Assert.Equal(0, licenca.Terminal.Quantidade);
            Assert.Equal('1', hk.ValidaPedidoAcessoTerminal(Pedido(licenca, 2, "10.0.0.2")));
        }

        [Fact]
        public void ZeroPostosNaoLimitaEVersaoErradaERecusada()
        {
            InfoLicenca licenca = Licenca(0);
            LicencasHK hk = new LicencasHK();
            for (int t = 1; t <= 5; t++)
                Assert.Equal('1', hk.ValidaPedidoAcessoTerminal(Pedido(licenca, t, "10.0.0." + t)));

            PedidoAcessoTerminal outraVersao = Pedido(licenca, 9, "10.0.0.9");
            outraVersao.Codigo = "01";
            Assert.Equal('4', hk.ValidaPedidoAcessoTerminal(outraVersao));
        }

        [Fact]
        public void ConexaoDeBalancaSoEntraNaLicencaDeBalancasEUmaVez()
        {
            InfoLicenca outra = Licenca(1);
            InfoLicenca balancas = new InfoLicenca();
            balancas.LicencaAlnolor.Codigo = Constantes.CODIGO_EASYLINK.ToCharArray();
            balancas.LicencaAlnolor.Software = Constantes.SOFTWARE_EASYLINK.ToCharArray();
            LicencasHK hk = new LicencasHK();

            Assert.True(hk.InsereBalanca("SERIE1", "10.0.0.5", new List<InfoLicenca> { outra, balancas }));
            Assert.True(hk.InsereBalanca("SERIE1", "10.0.0.5", new List<InfoLicenca> { outra, balancas }));
            Assert.Equal(1, balancas.Conexoes.Quantidade);
            Assert.Equal(0, outra.Conexoes.Quantidade);
            Assert.False(hk.InsereBalanca("SERIE2", "10.0.0.6", new List<InfoLicenca> { outra }));
        }
    }

    public class ControleHKTests
    {
        [Fact]
        public void SemHardkeyNenhumaLicencaELida()
        {
            Assert.Empty(new ControleHK().InicializaHardKey());
            Assert.Equal(0, ControleHK.RegistraHardkeysServidor());
        }
    }

    public class MetodosBackupTests
    {
        [Fact]
        public void ArquivoFinalLevaOBackupEAsPastas()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "bkp053_" + Guid.NewGuid().ToString("N"));
            string extra = Path.Combine(pasta, "extra", "sub");
            Directory.CreateDirectory(extra);
            // The product's data area holds the BackupLojas folder where the backup events are written.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackupLojas"));
            try
            {
                string bak = Path.Combine(pasta, "MGV7_0001.bak");
                File.WriteAllText(bak, "dados do banco");
                File.WriteAllText(Path.Combine(extra, "midia.txt"), "x");
                string zip = Path.Combine(pasta, "envio.zip");
                File.WriteAllText(zip, "antigo");

                Assert.Equal(zip, MetodosBackup.MontaArquivoFinalZipado(bak, zip, 1, new List<string> { Path.Combine(pasta, "extra"), Path.Combine(pasta, "nao-existe") }));

                using (ZipArchive arquivo = ZipFile.OpenRead(zip))
                {
                    List<string> nomes = arquivo.Entries.Select(e => Path.GetFileName(e.FullName)).ToList();
                    Assert.Equal(new[] { "MGV7_0001.bak", "midia.txt" }, nomes.OrderBy(n => n).ToArray());
                    using (StreamReader leitor = new StreamReader(arquivo.Entries.First(e => e.FullName.EndsWith(".bak")).Open()))
                        Assert.Equal("dados do banco", leitor.ReadToEnd());
                }

                MetodosBackup.LimpaBackUpsAntigos(pasta, "envio", 1);
                Assert.False(File.Exists(bak));
                Assert.False(File.Exists(zip));
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }
    }
}
