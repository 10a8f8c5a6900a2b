using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns;
using Alnolor.MIT.Comuns.Controller;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using Xunit;

namespace Tests
{
    public class PedidoDeSincronizacaoTests : IDisposable
    {
        private readonly BancosMIT bancos = new BancosMIT();
        private readonly string lojaPrincipal, lojaSecundaria, central;

        public PedidoDeSincronizacaoTests()
        {
            lojaPrincipal = bancos.CriaBanco("MIT7.SQL", "MIT7_LOJA1");
            lojaSecundaria = bancos.CriaBanco("MIT7.SQL", "MIT7_LOJA2");
            central = bancos.CriaBanco("MIT7_CENTRAL.SQL", BD_SQL.Banco.NOME_BANCO_GLOBAL);

            // The stores list (LOJAS.LST) with each store's connection, as the MIT Manager saves it.
            Lojas lojas = new Lojas();
            lojas.LojasCadastradas.Add(new LojaVO { Codigo = 1, Nome = "Loja 1", Configuracao = Configuracao(lojaPrincipal) });
            lojas.LojasCadastradas.Add(new LojaVO { Codigo = 2, Nome = "Loja 2", Configuracao = Configuracao(lojaSecundaria) });
            lojas.LojaGlobal = new LojaVO { Codigo = -1, Nome = "Global", Configuracao = Configuracao(central) };
            lojas.Salva(lojaPrincipal);
            InformacoesMIT.LojaLogada = 1;
            InformacoesMIT.LojaLogadaConnectionString = lojaPrincipal;
        }

        private static string Configuracao(string conexao)
        {
            using (InfoBanco info = new InfoBanco())
            {
                info.InicializaSemBdSql(conexao, false);
                DataSet ds = new DataSet("InfoBanco");
                ds.Tables.Add(info.Configuracao.Copy());
                return ds.GetXml();
            }
        }

        [Fact]
        public void PedidoManualEspelhaOsDepartamentosDaLojaPrincipal()
        {
            BancosMIT.Escalar(lojaPrincipal, "INSERT INTO tbDepartamento (DPT_CODIGO, DPT_NOME, DPT_DATA, DPT_TEMPO_EXIBE_SENHA) VALUES ('000001', 'Padaria', @data, 5)",
                new SqlParameter("@data", DateTime.Now));
            BancosMIT.Escalar(lojaSecundaria, "INSERT INTO tbDepartamento (DPT_CODIGO, DPT_NOME, DPT_DATA, DPT_TEMPO_EXIBE_SENHA) VALUES ('000009', 'Antigo', @data, 5)",
                new SqlParameter("@data", DateTime.Now));
            BancosMIT.Escalar(central, "INSERT INTO tbCfgEspelhoLoja (CEL_LOJA_PRINCIPAL, CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, CEL_HABILITA_ATUALIZACAO_MANUAL, " +
                "CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, CEL_INTERVALO_EM_MIN_ATIVO, CEL_INTERVALO_VARIAVEL_ATIVO, CEL_HABILITA_ATUALIZACAO_SIMULTANEA, " +
                "CEL_LOJAS_GLOBAL_SELECIONADAS, CEL_CADASTROS_PARA_ESPELHAMENTO, CEL_CAMPOS_ITEM_PARA_IGNORAR) VALUES (1, 1, 1, 0, 0, 0, 0, '[\"2\"]', '[\"Departamento\"]', '[]')");

            using (PedidoDeSincronizacaoController controller = new PedidoDeSincronizacaoController())
            {
                Assert.True(controller.FazPedidoDeSincronizacao(new[] { Lojas.SelecionaPorCodigo(2) }, EnumTipoDeSincronizacao.LojaPrincipal, out string mensagem), mensagem);
                Assert.Equal(1, Convert.ToInt32(BancosMIT.Escalar(central, "SELECT COUNT(*) FROM tbPedidoSincronizacao")));

                controller.Inicializa();
                Stopwatch espera = Stopwatch.StartNew();
                while (Convert.ToInt32(BancosMIT.Escalar(central, "SELECT COUNT(*) FROM tbPedidoSincronizacao")) > 0 && espera.Elapsed.TotalSeconds < 60)
                    Thread.Sleep(200);
                controller.Encerra();
            }

            Assert.Equal("Padaria", BancosMIT.Escalar(lojaSecundaria, "SELECT DPT_NOME FROM tbDepartamento"));
            Assert.Equal(1, Convert.ToInt32(BancosMIT.Escalar(lojaSecundaria, "SELECT COUNT(*) FROM tbDepartamento")));
            Assert.Equal(1, Convert.ToInt32(BancosMIT.Escalar(central, "SELECT COUNT(*) FROM tbHistoricoSincronizacao WHERE HS_SUCESSO_NA_ATUALIZACAO = 1")));
        }

        [Fact]
        public void LojaGlobalGravadaDepoisDeUmaCargaSemElaChegaAsNovasInstancias()
        {
            Lojas lojas = new Lojas();
            lojas.LojasCadastradas.Add(new LojaVO { Codigo = 1, Nome = "Loja 1", Configuracao = Configuracao(lojaPrincipal) });
            lojas.Salva(lojaPrincipal);
            new Lojas().CarregaArquivoCFGLojas();

            lojas.LojaGlobal = new LojaVO { Codigo = -1, Nome = "Global", Configuracao = Configuracao(central) };
            lojas.Salva(lojaPrincipal);
            new Lojas().CarregaArquivoCFGLojas();

            Lojas outra = new Lojas();
            outra.CarregaArquivoCFGLojas();
            Assert.Equal("Global", outra.LojaGlobal?.Nome);
        }

        public void Dispose()
        {
            System.IO.File.Delete(InfoProduto.AreaSalvacaoDadosComum() + "\\LOJAS.LST");
            InformacoesMIT.LojaLogadaConnectionString = null;
            bancos.Dispose();
        }
    }
}
