using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MGV7.Comuns.TOs;
using cloud.zalvivik.MGV.Shared.Enum;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// The tests of the diagnostic requests (tbTesteDiagnostico, central database); the result stays serialized, the
    /// details screen reads it.
    /// </summary>
    public class TesteDiagnosticoNegocio : AbstractNegocio
    {
        public TesteDiagnosticoTO TesteDiagnosticoTO;

        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = true;
            Tabela = "tbTesteDiagnostico";
            Chave = "TDG_CODIGO";
            TesteDiagnosticoTO = new TesteDiagnosticoTO();
        }

        public TesteDiagnosticoNegocio()
        {
            ConstroiClasse();
        }

        public TesteDiagnosticoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        private static TesteDiagnosticoTO MontaTO(DataRow linha)
        {
            return new TesteDiagnosticoTO
            {
                Codigo = linha["TDG_CODIGO"].ToString(),
                CodigoPedidoDiagnostico = Convert.ToInt32(linha["PDG_CODIGO"]),
                TipoTeste = (EnumTesteDiagnostico)Convert.ToInt32(linha["TDG_TIPO"]),
                CodigoLoja = Convert.ToInt32(linha["LOJ_CODIGO"]),
                Status = (EnumStatusDiagnostico)Convert.ToInt32(linha["TDG_STATUS"]),
                ResultadoSerializado = linha["TDG_RESULTADO"] as string
            };
        }

        public List<TesteDiagnosticoTO> RecuperaTestesPorPedido(int codigoPedido)
        {
            DataSet ds = Seleciona("SELECT TDG_CODIGO, PDG_CODIGO, TDG_TIPO, LOJ_CODIGO, TDG_STATUS, TDG_RESULTADO FROM tbTesteDiagnostico WHERE PDG_CODIGO = @PDG_CODIGO",
                new[] { new SqlParameter("@PDG_CODIGO", codigoPedido) }, true);
            return ds.Tables[0].Rows.Cast<DataRow>().Select(MontaTO).ToList();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new[]
            {
                new SqlParameter("@TDG_CODIGO", (object)TesteDiagnosticoTO.Codigo ?? DBNull.Value),
                new SqlParameter("@PDG_CODIGO", TesteDiagnosticoTO.CodigoPedidoDiagnostico),
                new SqlParameter("@TDG_TIPO", (int)TesteDiagnosticoTO.TipoTeste),
                new SqlParameter("@LOJ_CODIGO", TesteDiagnosticoTO.CodigoLoja),
                new SqlParameter("@TDG_STATUS", (int)TesteDiagnosticoTO.Status),
                new SqlParameter("@TDG_RESULTADO", (object)TesteDiagnosticoTO.ResultadoSerializado ?? DBNull.Value)
            };
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                TesteDiagnosticoTO = MontaTO(dados.Tables[0].Rows[0]);
                Codigo = TesteDiagnosticoTO.Codigo;
            }
            else
            {
                LimpaCampos();
            }
        }

        public override void LimpaCampos()
        {
            TesteDiagnosticoTO = new TesteDiagnosticoTO();
            Codigo = string.Empty;
        }
    }
}
