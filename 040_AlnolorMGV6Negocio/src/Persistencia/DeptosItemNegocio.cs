/*
 * Keeps the departamentos linked to each item in tbDeptosItem, following the same pattern as the
 * balança version. MontaTO builds DeptosItemTO objects from rows, and the public FDeptosItemTO is
 * the record that gets saved. A list save first deletes all of an item's rows, then inserts each
 * entry as a new row. Queries either return an item's links or test whether one departamento is
 * linked to one item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class DeptosItemNegocio : AbstractNegocio
    {
        public DeptosItemTO FDeptosItemTO;

        private void ConstroiClasse()
        {
            FDeptosItemTO = new DeptosItemTO();
            SQLObj = new tbDeptosItem();
            Tabela = SQLObj.Nome;          
            // Key column name that MontaTO and AtualizaDados read through Chave.
            Chave = "DPI_CODIGO";
                
        }

        #region construtores e destrutores

        public DeptosItemNegocio(int numeroUnidade): base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public DeptosItemNegocio()
        {
            ConstroiClasse();
        }

        #endregion
                        
        /// <summary>
        /// The key is kept as text. Convert.ToInt32 throws on a DBNull in ITN_CODIGO or DPT_CODIGO.
        /// </summary>
        private DeptosItemTO MontaTO(DataRow drAtual)
        {
            var to = new DeptosItemTO
                         {
                             Codigo = drAtual[Chave].ToString(),
                             CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]),
                             CodigoDepto = Convert.ToInt32(drAtual["DPT_CODIGO"])
                         };
            return to;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new[]
                                 {
                                     
                                     new SqlParameter(TabelaBase.GetParametro("DPI_CODIGO"), FDeptosItemTO.Codigo),
                                     new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), FDeptosItemTO.CodigoItem),
                                     new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), FDeptosItemTO.CodigoDepto),
                                 };
            return parametros;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Loads only the first row. With no rows, the record is cleared and the empty-record
            // event fires, and the data-updated event follows in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FDeptosItemTO = MontaTO(drAtual);
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the held record in place and returns the same instance.
        /// </summary>
        public DeptosItemTO ValorPadrao()
        {
            FDeptosItemTO.Codigo = string.Empty;
            FDeptosItemTO.CodigoItem = 0;
            FDeptosItemTO.CodigoDepto = 0;
            
            return FDeptosItemTO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        public void ApagaTodosDeptosItem(int codigoItem)
        {
            // The item code is formatted into the statement, which removes all of that item's
            // departamento links.
            const string sql = "delete tbDeptosItem where itn_codigo = {0}";
            
            string parm = string.Format(sql, codigoItem);
            Executa(parm);
            
        }

        /// <summary>
        /// Delete-then-insert: an empty list removes all of the item's departamentos. Each entry is
        /// saved as a new row with CodigoItem set to codigoItem.
        /// </summary>
        public void SalvaListaDeptosItem(List<DeptosItemTO> lista, int codigoItem)
        {
            ApagaTodosDeptosItem(codigoItem);
            
            foreach (DeptosItemTO deptosItemTO in lista)
            {
                FDeptosItemTO = deptosItemTO;
                FDeptosItemTO.CodigoItem = codigoItem;
                NovoRegistro = true;
            	Salva();
            }
        }
        
        public List<DeptosItemTO> SelecionaPorItem(int codigoItem)
        {
            string select = "select * from tbDeptosItem where itn_codigo = @Itn_codigo";
            var parametros = new [] 
            {
                new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem)
            };

            // The DataSet is disposed when the block ends, after the list has been built from its
            // rows, and an empty list is returned when there are no rows.
            using(var ds = Seleciona(select, parametros))
            {
                //Caso tenha algum dado retorna a lista com os dados
                if( ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 )
                {
                    var lista = new List <DeptosItemTO>();                    
                    foreach (DataRow drAtual in ds.Tables[0].Rows)
                    {
                        lista.Add(MontaTO(drAtual));
                    }
                    return lista;
                }
                return new List<DeptosItemTO>();
            }
        }

		
		
		/// <summary>
		/// Returns true when at least one row links the pair. The contents of the rows are not
		/// read.
		/// </summary>
		public bool VerificaSeDeptoEstaAssociado(int codigoDepto, int codigoItem)
        {
            string select = "select * from tbDeptosItem where itn_codigo = @Itn_codigo and dpt_codigo = @dpt_codigo";

            var parametros = new[] 
            {
                new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem),
                new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codigoDepto)
            };

            DataSet ds = Seleciona(select, parametros);
            if( ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 )
            {
                return true;
            }
            return false;
            
        }
		
    }
}
