using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs that read their SQL from the 047 query files by alias, on a store database made by the creation script:
    /// the managerial sales screen, the items a scale lacks, and the registers the wizard turns on for imports.
    /// </summary>
    [Collection("047")]
    public class ConsultasDoArquivoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ConsultasDoArquivoTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            Alnolor.Componentes.Logger.Logger.StringConexao = bancos.Loja;
            this.bancos = bancos;
        }

        private void Executa(string sql)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand(sql, conexao).ExecuteNonQuery();
            }
        }

        private void Venda(int balanca, int item, double total)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            using (var comando = new SqlCommand("spAdicionaTransacao", conexao) { CommandType = CommandType.StoredProcedure })
            {
                foreach (var p in new Dictionary<string, object> {
                    { "@OPERADOR", "OP1" }, { "@BALANCA", balanca }, { "@CODIGO_ITEM", item }, { "@DESCRICAO_ITEM", "" }, { "@DATA", new DateTime(2024, 5, 2, 10, 0, 0) },
                    { "@PESO", 0.5 }, { "@QUANTIDADE", 1.0 }, { "@PRECO", 20m }, { "@PRECO_TOTAL", total }, { "@DATA_VALIDADE", DBNull.Value }, { "@SEQUENCIA_BALANCA", 1 },
                    { "@LOTE", "" }, { "@TARA", 0.0 }, { "@CKOUT_EXPERT", false }, { "@ITN_TIPO", 0 }, { "@MODO_QUEBRA", false }, { "@SITUACAO", 1 }, { "@GERA_ACUMULADOS", true } })
                    comando.Parameters.AddWithValue(p.Key, p.Value);
                conexao.Open();
                comando.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Vendas_ConsultaPorBalancaEPorGrupo2090_EExcluiSoOQueAConsultaMostra()
        {
            Executa("INSERT INTO tbDepartamento (DPT_CODIGO, DPT_NOME) VALUES (5, 'Frios');" +
                    "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO, DPT_CODIGO) VALUES (501, 'Queijo', 5);" +
                    "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO, DPT_CODIGO) VALUES (502, 'Pao', 5);" +
                    "INSERT INTO tbBalanca (BAL_CODIGO, TPB_CODIGO, DPT_CODIGO, BAL_ATIVA) VALUES (61, 1, 5, 1);" +
                    "INSERT INTO tbBalanca (BAL_CODIGO, TPB_CODIGO, DPT_CODIGO, BAL_ATIVA) VALUES (62, 12, 5, 1)");
            Venda(61, 501, 10.0);
            Venda(62, 502, 4.0);
            var acumulados = new AcumuladosNegocio(1);

            DataTable todas = acumulados.RealizaConsulta(new FiltroRelatorioTO { TodasBalancas = true, TodosItens = true, TodosDias = true });
            Assert.Equal(2, todas.Rows.Count);
            DataRow queijo = todas.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["CodItem"]) == 501);
            Assert.Equal("Queijo", queijo["DescItem"]);
            Assert.Equal("Frios", queijo["DescDepBalanca"]);
            Assert.Equal(61, Convert.ToInt32(queijo["CodBalanca"]));
            Assert.Equal(10m, Convert.ToDecimal(queijo["Preco"]));
            Assert.Equal(1, Convert.ToInt32(queijo["Transacoes"]));

            DataTable grupo = acumulados.RealizaConsulta(new FiltroRelatorioTO { CodBalanca = -2, TodosItens = true, TodosDias = true });
            Assert.Equal(62, Convert.ToInt32(Assert.Single(grupo.Rows.Cast<DataRow>())["CodBalanca"]));
            Assert.Empty(acumulados.RealizaConsulta(new FiltroRelatorioTO { TodasBalancas = true, TodosItens = true, DataInicio = new DateTime(2024, 6, 1), DataFim = new DateTime(2024, 6, 30) }).Rows);

            acumulados.ExcluiDadosDaConsulta(new FiltroRelatorioTO { CodBalanca = 61, TodosItens = true, TodosDias = true });
            DataTable resto = acumulados.RealizaConsulta(new FiltroRelatorioTO { TodasBalancas = true, TodosItens = true, TodosDias = true });
            Assert.Equal(502, Convert.ToInt32(Assert.Single(resto.Rows.Cast<DataRow>())["CodItem"]));
        }

        [Fact]
        public void ItensNaoAssociados_DeixamDeForaOsDaBalanca_ETodosFiltramPorDepartamento()
        {
            Executa("INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO, DPT_CODIGO, ITN_ATIVO) VALUES (701, 'Presunto', 7, 1);" +
                    "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO, DPT_CODIGO, ITN_ATIVO) VALUES (702, 'Mortadela', 7, 1);" +
                    "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO, DPT_CODIGO, ITN_ATIVO) VALUES (703, 'Bolo', 8, 1);" +
                    "INSERT INTO tbItemBalanca (BAL_CODIGO, ITN_CODIGO) VALUES (71, 701)");
            var itens = new ItemNegocio(1);

            var naoAssociados = itens.ConsultaItensNaoAssociadosBalanca(7, "", true, "71").Select(i => i.Codigo).ToList();
            Assert.Equal(new[] { "702" }, naoAssociados);
            var doDepartamento = itens.ConsultaItensNaoAssociadosBalanca(7, "", false, "71").Select(i => i.Codigo).OrderBy(c => c).ToList();
            Assert.Equal(new[] { "701", "702" }, doDepartamento);
        }

        [Fact]
        public void CargaDaBalanca_SeparaOsFornecedoresJaEnviadosDosAlteradosEDosExcluidos()
        {
            Executa("INSERT INTO tbFornecedor (FRN_CODIGO, FRN_DADOS) VALUES (1, 'Granja A');" +
                    "INSERT INTO tbFornecedor (FRN_CODIGO, FRN_DADOS) VALUES (2, 'Granja B');" +
                    "INSERT INTO tbBalFornecedor (BAL_CODIGO, FRN_CODIGO, BFN_DATA) VALUES (81, 1, '2024-05-01')");
            var fornecedores = new FornecedorNegocio(1);
            fornecedores.MarcaFornsParaAtualizados(81, new DateTime(2024, 5, 2));
            // after the load was prepared: supplier 2 joins the scale, and the scale still holds supplier 3, now deleted
            Executa("INSERT INTO tbBalFornecedor (BAL_CODIGO, FRN_CODIGO, BFN_DATA) VALUES (81, 2, '2024-05-03');" +
                    "INSERT INTO tbBalFornecedor (BAL_CODIGO, FRN_CODIGO, BFN_DATA) VALUES (81, 3, '2024-05-03')");

            Assert.Equal(2, fornecedores.ConsultaQtdInformacoesAssociadasBalanca(81, "selecionarQtdFornecedoresAssociadosTX"));
            Assert.Equal(1, fornecedores.ConsultaQtdInformacoesAssociadasBalanca(81, "selecionarQtdFornecedoresAlteradosAssociadosTX"));
            Assert.Equal(1, fornecedores.ConsultaQtdInformacoesAssociadasBalanca(81, "selecionarQtdFornecedoresExcluidosTX"));
            Assert.Equal("2", Assert.Single(fornecedores.ConsultaFornecedoresAssociadosBalanca(81, "selecionarFornecedoresAlteradosAssociadosTX")).Codigo);
            Assert.Equal("3", Assert.Single(fornecedores.ConsultaInformacaoAExcluir(81, "selecionarFornecedoresExcluidosTX")).Codigo);
        }

        // The hourly view by day keeps one row a date, also for dates of different months with the same day.
        [Fact]
        public void TransacoesPorHoraDiaria_DaUmaLinhaPorData()
        {
            Executa("INSERT INTO tbTransacoes (BAL_CODIGO, TRN_TRANSACOES, TRN_DATA, TRN_HORA) VALUES (91, 3, '2024-01-05', 10);" +
                    "INSERT INTO tbTransacoes (BAL_CODIGO, TRN_TRANSACOES, TRN_DATA, TRN_HORA) VALUES (91, 4, '2024-02-05', 10)");

            DataTable porHora = new TransacoesNegocio(1).RealizaConsulta(new FiltroRelatorioTO { TodasBalancas = true, TodosItens = true,
                DataInicio = new DateTime(2024, 1, 1), DataFim = new DateTime(2024, 2, 29), Visualizacao = VisualizacaoEnum.DiarioHora });

            Assert.Equal(new[] { 3, 4 }, porHora.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Hora_10_11"])).ToArray());
        }

        [Fact]
        public void CadastroOpcional_SoEntraNaImportacaoDepoisQueOAssistenteOAtiva()
        {
            var funcionalidades = new FuncionalidadesSistemaNegocio(1);
            Assert.False(funcionalidades.DicionarioDeCadastrosDoSistema()[CadastrosSistemaEnum.Fornecedor]);
            Assert.Contains(funcionalidades.ListaTraduzida(TipoFuncionalidadeEnum.Cadastro), f => f.Codigo == "13");

            Assert.True(funcionalidades.AtualizaListaFuncionalidades(new List<FuncionalidadesMGVTO> { new FuncionalidadesMGVTO { Codigo = "13", Ativa = true } }));

            var cadastros = funcionalidades.DicionarioDeCadastrosDoSistema();
            Assert.True(cadastros[CadastrosSistemaEnum.Fornecedor]);
            Assert.False(cadastros[CadastrosSistemaEnum.Tara]);
        }
    }
}
