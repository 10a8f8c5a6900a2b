/*
 * Keeps the list of departamentos linked to each balança in tbDeptosBalanca. Reads turn rows into
 * DeptosBalancaTO through MontaTO. Saving a list first deletes all rows of that balança, then
 * inserts each entry as a new row through the held FDeptosBalancaTO. Bulk loads come either from a
 * DataTable, which replaces the whole table, or from a text stream passed to ImportacaoDeptoBal
 * over one connection that this class keeps open for the whole import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class DeptosBalancaNegocio : AbstractNegocio
    {
        /// <summary>
        /// The record that ObtemParametros turns into parameters. The list and import methods
        /// overwrite it for each row before saving.
        /// </summary>
        public DeptosBalancaTO FDeptosBalancaTO;

        private void ConstroiClasse()
        {
            FDeptosBalancaTO = new DeptosBalancaTO();
            SQLObj = new tbDeptosBalanca();
            Tabela = SQLObj.Nome;          
            // MontaTO and AtualizaDados read the key through Chave, so both depend on this name
            // being set first.
            Chave = "DPB_CODIGO";
                
        }

        #region construtores e destrutores

        public DeptosBalancaNegocio(int numeroUnidade): base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public DeptosBalancaNegocio()
        {
            ConstroiClasse();
        }

        #endregion
                        
        private DeptosBalancaTO MontaTO(DataRow drAtual)
        {
            var to = new DeptosBalancaTO
                         {
                             Codigo = drAtual[Chave].ToString(),
                             CodigoBalanca = Convert.ToInt32(drAtual["BAL_CODIGO"]),
                             CodigoDepto = Convert.ToInt32(drAtual["DPT_CODIGO"])
                         };
            return to;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new[]
                                 {
                                     
                                     new SqlParameter(TabelaBase.GetParametro("DPB_CODIGO"), FDeptosBalancaTO.Codigo),
                                     new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), FDeptosBalancaTO.CodigoBalanca),
                                     new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), FDeptosBalancaTO.CodigoDepto),
                                 };
            return parametros;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is loaded. With no rows, the record is cleared and the
            // empty-record event fires, and the data-updated event follows in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FDeptosBalancaTO = MontaTO(drAtual);
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the held record in place and returns that same instance, not a copy.
        /// </summary>
        public DeptosBalancaTO ValorPadrao()
        {
            FDeptosBalancaTO.Codigo = string.Empty;
            FDeptosBalancaTO.CodigoBalanca = 0;
            FDeptosBalancaTO.CodigoDepto = 0;
            
            return FDeptosBalancaTO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        public void ApagaTodosDeptosBalanca(int codigoBalanca)
        {
            // The balança code is formatted into the statement text, so only that balança's rows
            // are removed.
            const string sql = "delete tbDeptosBalanca where bal_codigo = {0}";
            
            string parm = string.Format(sql, codigoBalanca);
            Executa(parm);
            
        }

        /// <summary>
        /// Works as a replace: after the delete, each entry is saved as a new row with its
        /// CodigoBalanca forced to codigoBalanca. An empty list leaves the balança with no
        /// departamentos.
        /// </summary>
        public void SalvaListaDeptosBalanca(List<DeptosBalancaTO> lista, int codigoBalanca)
        {
            ApagaTodosDeptosBalanca(codigoBalanca);
            
            foreach (DeptosBalancaTO deptosBalancaTO in lista)
            {
                FDeptosBalancaTO = deptosBalancaTO;
                FDeptosBalancaTO.CodigoBalanca = codigoBalanca;
                NovoRegistro = true;
            	Salva();
            }
        }

        /// <summary>
        /// A caller can pass a table already read for several balanças, and only its rows for
        /// codigoBalanca are kept. For example, rows for balanças 1 and 2 with codigoBalanca 2 give
        /// just the balança 2 rows. Without that table, the rows are read from the database. When
        /// nothing matches, the result is an empty list, never null.
        /// </summary>
        public List<DeptosBalancaTO> SelecionaPorBalanca(int codigoBalanca, DataTable dtDeptosAssociados = null)
        {
            if (dtDeptosAssociados == null)
            {
                const string select = @"select * from tbDeptosBalanca where bal_codigo = @bal_codigo";

                var parametros = new[]
                                     {
                                         new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca)
                                     };
                var ds = Seleciona(select, parametros);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    dtDeptosAssociados = ds.Tables[0];
            }

            if ((dtDeptosAssociados != null) && (dtDeptosAssociados.Rows.Count > 0))
            {
                
				var lista = new List<DeptosBalancaTO>();
				
                foreach (DataRow dataRow in dtDeptosAssociados.Select("BAL_CODIGO = " + codigoBalanca))
                    lista.Add(MontaTO(dataRow));
                
                return lista;
            }
            return new List<DeptosBalancaTO>();
        }

        /// <summary>
        /// Clears all of tbDeptosBalanca, not just one balança, and then saves each row. The source
        /// table needs DPB_CODIGO, BAL_CODIGO and DPT_CODIGO columns for MontaTO.
        /// </summary>
        public void ImportaDataTable(DataTable tabela)
        {
           
            Executa("delete tbDeptosBalanca", null, true);

            foreach (DataRow dataRow in tabela.Rows)
            {
                DeptosBalancaTO to = MontaTO(dataRow);
                FDeptosBalancaTO = to;
                Codigo = to.Codigo;
                Salva();
            }
        }

        /// <summary>
        /// The connection is opened and disconnected mode switched off before the importer receives
        /// Conexao, so all of its work runs on that one connection. The finally block restores
        /// disconnected mode and closes the connection even when the import throws.
        /// </summary>
        public void Importa(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;
                var importador = new ImportacaoDeptoBal(new LayoutArquivoDeptoBal(), NumeroUnidadeNegocio);
                importador.EstadoImportNegocio = estadoImportacaoNegocio;
                importador.ConexaoBD = Conexao;
                importador.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }
    }
}
