using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using cloud.zalvivik.MGV.Shared.Attributes;
using cloud.zalvivik.MGV.Shared.Enum;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Diagnostic requests of the central diagnostic screen (tbPedidoDiagnostico, central database): each request holds one
    /// test (tbTesteDiagnostico) per test of the chosen categories and per chosen store, a global test once.
    /// </summary>
    public class PedidoDiagnosticoNegocio : AbstractNegocio
    {
        public PedidoDiagnosticoTO PedidoDiagnosticoTO;

        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = true;
            Tabela = "tbPedidoDiagnostico";
            Chave = "PDG_CODIGO";
            PedidoDiagnosticoTO = new PedidoDiagnosticoTO();
        }

        public PedidoDiagnosticoNegocio()
        {
            ConstroiClasse();
        }

        public PedidoDiagnosticoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        private static PedidoDiagnosticoTO MontaTO(DataRow linha)
        {
            return new PedidoDiagnosticoTO
            {
                Codigo = linha["PDG_CODIGO"].ToString(),
                Versao = linha["PDG_VERSAO"] as string,
                Data = Convert.ToDateTime(linha["PDG_DATA"]),
                DataTermino = linha["PDG_DATA_TERMINO"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(linha["PDG_DATA_TERMINO"]),
                Status = (EnumStatusDiagnostico)Convert.ToInt32(linha["PDG_STATUS"])
            };
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet ds = Seleciona("SELECT PDG_CODIGO, PDG_VERSAO, PDG_DATA, PDG_DATA_TERMINO, PDG_STATUS FROM tbPedidoDiagnostico", null, true);
            return ds.Tables[0].Rows.Cast<DataRow>().Select(l => (AbstractTO)MontaTO(l)).ToList();
        }

        public PedidoDiagnosticoTO RecuperaPedidoPorCodigo(int codigo)
        {
            DataSet ds = Seleciona("SELECT PDG_CODIGO, PDG_VERSAO, PDG_DATA, PDG_DATA_TERMINO, PDG_STATUS FROM tbPedidoDiagnostico WHERE PDG_CODIGO = @PDG_CODIGO",
                new[] { new SqlParameter("@PDG_CODIGO", codigo) }, true);
            return ds.Tables[0].Rows.Cast<DataRow>().Select(MontaTO).FirstOrDefault();
        }

        /// <summary>
        /// Writes the request, pending, with its pending tests in one batch; false when no test results from the choice.
        /// </summary>
        public bool InserePedidoDiagnosticoETestes(List<EnumCategoriaDiagnostico> categoriasSelecionadas, List<LojaTO> lojasSelecionadas)
        {
            List<EnumTesteDiagnostico> todos = Enum.GetValues(typeof(EnumTesteDiagnostico)).Cast<EnumTesteDiagnostico>().ToList();
            var testes = new List<TesteDiagnosticoTO>();
            foreach (EnumCategoriaDiagnostico categoria in categoriasSelecionadas)
            {
                foreach (EnumTesteDiagnostico tipo in CategoriaDiagnosticoAttribute.FiltraListaPorCategoria(categoria, todos))
                {
                    if (TesteGlobalAttribute.RecuperaAtributo(tipo))
                        testes.Add(new TesteDiagnosticoTO { TipoTeste = tipo, CodigoLoja = InformacoesMGV.CodigoLojaOuMatriz(), Status = EnumStatusDiagnostico.Pendente });
                    else
                        testes.AddRange(lojasSelecionadas.Select(l => new TesteDiagnosticoTO { TipoTeste = tipo, CodigoLoja = l.CodigoInt, Status = EnumStatusDiagnostico.Pendente }));
                }
            }
            if (testes.Count == 0)
                return false;

            var sql = new StringBuilder("INSERT INTO tbPedidoDiagnostico (PDG_VERSAO, PDG_DATA, PDG_STATUS) VALUES (@PDG_VERSAO, @PDG_DATA, @PDG_STATUS); DECLARE @PDG_CODIGO INT; SET @PDG_CODIGO = SCOPE_IDENTITY();");
            var parametros = new List<SqlParameter>
            {
                new SqlParameter("@PDG_VERSAO", InformacoesMGV.VERSAO_MGV),
                new SqlParameter("@PDG_DATA", DateTime.Now),
                new SqlParameter("@PDG_STATUS", (object)(int)EnumStatusDiagnostico.Pendente)
            };
            for (int i = 0; i < testes.Count; i++)
            {
                sql.AppendFormat(" INSERT INTO tbTesteDiagnostico (PDG_CODIGO, TDG_TIPO, LOJ_CODIGO, TDG_STATUS) VALUES (@PDG_CODIGO, @TDG_TIPO{0}, @LOJ_CODIGO{0}, @TDG_STATUS{0});", i);
                parametros.Add(new SqlParameter("@TDG_TIPO" + i, (int)testes[i].TipoTeste));
                parametros.Add(new SqlParameter("@LOJ_CODIGO" + i, testes[i].CodigoLoja));
                parametros.Add(new SqlParameter("@TDG_STATUS" + i, (int)testes[i].Status));
            }
            Executa(sql.ToString(), parametros.ToArray(), true);
            return true;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new[]
            {
                new SqlParameter("@PDG_CODIGO", (object)PedidoDiagnosticoTO.Codigo ?? DBNull.Value),
                new SqlParameter("@PDG_VERSAO", (object)PedidoDiagnosticoTO.Versao ?? DBNull.Value),
                new SqlParameter("@PDG_DATA", PedidoDiagnosticoTO.Data),
                new SqlParameter("@PDG_DATA_TERMINO", (object)PedidoDiagnosticoTO.DataTermino ?? DBNull.Value),
                new SqlParameter("@PDG_STATUS", (int)PedidoDiagnosticoTO.Status)
            };
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                PedidoDiagnosticoTO = MontaTO(dados.Tables[0].Rows[0]);
                Codigo = PedidoDiagnosticoTO.Codigo;
            }
            else
            {
                LimpaCampos();
            }
        }

        public override void LimpaCampos()
        {
            PedidoDiagnosticoTO = new PedidoDiagnosticoTO();
            Codigo = string.Empty;
        }
    }
}
