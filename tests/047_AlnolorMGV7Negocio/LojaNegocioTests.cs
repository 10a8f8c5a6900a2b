using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The store list in central mode: LOJAS.LST and tbLojas of the central database on the SQL
    /// Server stand-in, kept together by LojaNegocio.
    /// </summary>
    [Collection("047")]
    public class LojaNegocioTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public LojaNegocioTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            InformacoesMGV.LojaCentral = new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = bancos.Central };
            // the central's system settings row, which setup writes once
            using (var configuracao = new ConfiguracaoSistemaNegocio(-1))
            {
                configuracao.CarregaConfiguracaoAtual();
                configuracao.Salva();
            }
        }

        private static LojaTO Loja(int codigo, string conexao)
        {
            return new LojaTO { Codigo = codigo.ToString(), Nome = "Loja " + codigo, StringConexaoSenhaDesmascarada = conexao, DipSequencial = 40 + codigo, Cnpj = "1234" };
        }

        [Fact]
        public void ListaDeLojas_InsereAtualizaEExclui_NoArquivoENoBancoCentral()
        {
            InformacoesMGV.ModoCentral = true;
            try
            {
                LojaNegocio.Salva(new List<LojaTO> { InformacoesMGV.LojaCentral, Loja(1, bancos.Loja) }, DateTime.Now, true);

                LojaNegocio.InsereLoja(Loja(2, bancos.Loja));
                LojaTO segunda = LojaNegocio.RetornaListaSomenteLojas("").Single(l => l.CodigoInt == 2);
                segunda.Ativo = false;
                LojaNegocio.AtualizaLoja(segunda);

                LojaTO doArquivo = LojaNegocio.RetornaLoja(2);
                Assert.Equal(new object[] { "Loja 2", false, 42, "1234" }, new object[] { doArquivo.Nome, doArquivo.Ativo, doArquivo.DipSequencial, doArquivo.Cnpj });
                using (var negocio = new LojaNegocio())
                {
                    Assert.Equal(new[] { 1, 2 }, negocio.SelecionaLojasNoBD(false, false, false).Select(l => l.CodigoInt));
                    Assert.False(negocio.SelecionaLojasNoBDPeloId(2).Ativo);
                    Assert.Equal(1, negocio.QuantidadeTotalDeLojasAtivas());
                    Assert.Equal(2, negocio.SelecionaLojaPorDipSequencial("42"));
                    Assert.Throws<Exception>(() => LojaNegocio.InsereLoja(Loja(2, bancos.Loja)));

                    Assert.True(negocio.Localiza(2));
                    Assert.True(negocio.Exclui());
                    Assert.Equal(new[] { 1 }, negocio.SelecionaLojasNoBD(false, false, false).Select(l => l.CodigoInt));
                }
                Assert.Equal(new[] { 1 }, LojaNegocio.RetornaListaSomenteLojas("").Select(l => l.CodigoInt));
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }

        /// <summary>
        /// The central's check of its stores' linked servers (035's start, the migration wizard): the
        /// store's server, missing, is added, and the central's list of linked servers then names it.
        /// </summary>
        [Fact]
        public void VerificaLinkedServers_AdicionaOServidorDaLojaEOLista()
        {
            InformacoesMGV.ModoCentral = true;
            try
            {
                LojaNegocio.Salva(new List<LojaTO> { InformacoesMGV.LojaCentral, Loja(1, bancos.Loja) }, DateTime.Now, true);
                using (var negocio = new LojaNegocio())
                {
                    negocio.VerificaLinkedServers(LojaNegocio.RetornaListaSomenteLojas(""));
                    var servidores = negocio.CarregaListaLinkedServers().Tables[0].Rows.Cast<System.Data.DataRow>().Select(l => l["SRV_NAME"].ToString());
                    Assert.Contains(new System.Data.SqlClient.SqlConnectionStringBuilder(bancos.Loja).DataSource, servidores);
                }
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }

        /// <summary>The licence stand-in finds no licence: no store may be added, and the active ones are inactivated.</summary>
        [Fact]
        public void SemLicenca_NaoAdicionaLojaEInativaAsAtivas()
        {
            try
            {
                LojaNegocio.Salva(new List<LojaTO> { InformacoesMGV.LojaCentral, Loja(1, bancos.Loja) }, DateTime.Now, true, false);

                Assert.False(LojaNegocio.PodeAdicionarNovaLoja(out int emUso, out int contratadas));
                Assert.Equal(new[] { 1, 0 }, new[] { emUso, contratadas });

                // an hour after any earlier check in this run (the main window's Load makes one)
                typeof(LojaNegocio).GetField("ultimaVerificacaoDeLicencaDasLojas", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, DateTime.Now.AddHours(-1));
                LojaNegocio.VerificaEInativaLojasSemLicencaACadaXHoras();
                Assert.False(LojaNegocio.RetornaLoja(1).Ativo);
            }
            finally
            {
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }
    }
}
