using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Xunit;
using DepartamentoNegocioMGV6 = Alnolor.MGV6.Negocio.Persistencia.DepartamentoNegocio;
using DepartamentoNegocioMGV7 = Alnolor.MGV7.Negocio.Persistencia.DepartamentoNegocio;

namespace Tests
{
    /// <summary>
    /// The department step of the MGV6 to MGV7 migration (046 Migracao.SincronizaDadosDepartamentos):
    /// the MGV6 class reads the origin store's departments through its connection string and the
    /// MGV7 class writes each row into the destination store. Both stores are made on the SQL Server
    /// stand-in by the store script the tree holds (047 Scripts/MGV7.SQL); the tree has no separate
    /// MGV6 store schema.
    /// </summary>
    [Collection("047")]
    public class MigracaoDepartamentosMGV6Tests : IClassFixture<SchemaTests.Bancos>
    {
        private const int LojaDestino = 46;
        private readonly SchemaTests.Bancos bancos;
        private readonly string destino;

        public MigracaoDepartamentosMGV6Tests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            SchemaTests.CriaPeloScript(bancos.Servidor.StringConexao("master"), "MGV7.SQL", "MGV7_0046");
            destino = bancos.Servidor.StringConexao("MGV7_0046");
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(LojaDestino, destino);
        }

        private static DataTable Consulta(string conexao, string sql)
        {
            using (var adaptador = new SqlDataAdapter(sql, conexao))
            {
                var tabela = new DataTable();
                adaptador.Fill(tabela);
                return tabela;
            }
        }

        [Fact]
        public void DepartamentosDaLojaMGV6SaoLidosEGravadosNaLojaMGV7()
        {
            Consulta(bancos.Loja, "DELETE FROM tbDepartamento WHERE DPT_CODIGO IN (81, 82); " +
                "INSERT INTO tbDepartamento (DPT_CODIGO, DPT_NOME) VALUES (81, 'Padaria'); " +
                "INSERT INTO tbDepartamento (DPT_CODIGO, DPT_NOME) VALUES (82, 'Frios')");

            List<DataRow> lidos;
            using (var mgv6 = new DepartamentoNegocioMGV6())
            {
                mgv6.StringConexao = bancos.Loja;
                lidos = mgv6.ListaRegistros().Tables[0].Rows.Cast<DataRow>()
                    .Where(r => new[] { "81", "82" }.Contains(r["DPT_CODIGO"].ToString())).ToList();
            }
            Assert.Equal(2, lidos.Count);

            using (var mgv7 = new DepartamentoNegocioMGV7(LojaDestino))
                foreach (DataRow linha in lidos)
                    mgv7.ImportaDataRow(linha);

            DataTable gravados = Consulta(destino, "SELECT DPT_CODIGO, DPT_NOME FROM tbDepartamento WHERE DPT_CODIGO IN (81, 82) ORDER BY DPT_CODIGO");
            Assert.Equal(new[] { "81:Padaria", "82:Frios" },
                gravados.Rows.Cast<DataRow>().Select(r => r["DPT_CODIGO"] + ":" + r["DPT_NOME"]).ToArray());
        }
    }
}
