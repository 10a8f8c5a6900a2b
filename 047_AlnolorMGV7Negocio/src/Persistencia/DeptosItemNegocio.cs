using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class DeptosItemNegocio : AbstractNegocio, IDeptosItemNegocio
    {
        public DeptosItemTO FDeptosItemTO { get; set; }

        private void ConstroiClasse()
        {
            FDeptosItemTO = new DeptosItemTO();
            SQLObj = new tbDeptosItem();
            Tabela = SQLObj.Nome;
            // Key column used by MontaTO and AtualizaDados to read the record's Codigo.
            Chave = "DPI_CODIGO";
        }

        public DeptosItemNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public DeptosItemNegocio()
        {
            ConstroiClasse();
        }

        private DeptosItemTO MontaTO(DataRow drAtual)
        {
            DeptosItemTO lDeptosItemTO = new DeptosItemTO();
            // The key is read as text; item and department codes must convert to int or Convert
            // throws.
            lDeptosItemTO.Codigo = drAtual[Chave].ToString();
            lDeptosItemTO.CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            lDeptosItemTO.CodigoDepto = Convert.ToInt32(drAtual["DPT_CODIGO"]);

            return lDeptosItemTO;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return
               new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("DPI_CODIGO"), FDeptosItemTO.Codigo),
                new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), FDeptosItemTO.CodigoItem),
                new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), FDeptosItemTO.CodigoDepto)
            };
        }


        #region Interface Cadastro
        /// <summary>
        /// Atualiza as propriedades com base nos dados passados por parametro
        /// </summary>
        /// <param name="dados">Dados para preencher as propriedades</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is loaded; extra rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FDeptosItemTO = MontaTO(drAtual);
                // Codigo is kept in step with the loaded key so the base class knows which record
                // is current.
                this.Codigo = drAtual[Chave].ToString();
            }
            else
            {
                // No rows clears the record instead of keeping the previous one.
                this.LimpaCampos();
            }

            // Raised on both paths, after the empty event from LimpaCampos when nothing was found.
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza as propriedades com os valores padrões para inclusão de registro
        /// </summary>
        public DeptosItemTO ValorPadrao()
        {
            // Resets the current object in place, so any caller holding the same instance sees the
            // cleared values.
            FDeptosItemTO.Codigo = string.Empty;
            FDeptosItemTO.CodigoItem = 0;
            FDeptosItemTO.CodigoDepto = 0;

            return FDeptosItemTO;
        }
        #endregion

        /// <summary>
        /// Limpa os campos do componente
        /// </summary>
        public override void LimpaCampos()
        {
            this.ValorPadrao();
            this.Codigo = string.Empty;
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Faz o apagamento de todos os departamentos associados a um item antes de fazer a inserção dos dados novos
        /// </summary>
        /// <param name="codigoItem">Código do Item</param>
        public void ApagaTodosDeptosItem(int codigoItem)
        {
            string lSQL = "delete tbDeptosItem where itn_codigo = {0}";
            // The code is an int, so the formatted text can only be a number; for 42 the statement
            // becomes "delete tbDeptosItem where itn_codigo = 42".
            lSQL = string.Format(lSQL, codigoItem);
            this.Executa(lSQL);
        }

        /// <summary>
        /// Salva os departamentos associados a determinado Item.
        /// </summary>
        /// <param name="lista">Lista contendo o codigo dos departamentos a serem gravados</param>
        /// <param name="codigoItem">Codigo do Item</param>
        public void SalvaListaDeptosItem(List<DeptosItemTO> lista, int codigoItem)
        {
            // Old links are removed first, so after this call the item has exactly the departments
            // in the list; an empty list leaves it with none. An insert that fails throws, so the
            // caller's transaction also undoes the delete.
            ApagaTodosDeptosItem(codigoItem);

            foreach (DeptosItemTO itemDepto in lista)
            {
                // Each list entry becomes the current record in turn, and its CodigoItem is
                // overwritten, so the caller's objects end up carrying codigoItem. After the loop
                // FDeptosItemTO is the last entry, or unchanged if the list is empty.
                FDeptosItemTO = itemDepto;
                FDeptosItemTO.CodigoItem = codigoItem;
                // Marked as new so Salva inserts rather than updates, since the old rows for this
                // item were just deleted.
                NovoRegistro = true;
                if (!this.Salva())
                    throw new Exception(MensagemErroCadastro);
            }
        }

        /// <summary>
        /// Retorna todos os departamentos associados a um Item.
        /// </summary>
        /// <param name="codigoItem">código do item que deve ser pesquisado</param>
        /// <returns>Lista de departamentos associados com o item informado</returns>
        public List<DeptosItemTO> SelecionaPorItem(int codigoItem)
        {
            string sqlQuery = "select * from tbDeptosItem where itn_codigo = @Itn_codigo";
            SqlParameter[] lParametros = new SqlParameter[1];
            lParametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem);

            // A missing table and a table with no rows both return an empty list, never null.
            using (DataSet drAtual = this.Seleciona(sqlQuery, lParametros))
            {
                if (drAtual.Tables.Count > 0 && drAtual.Tables[0].Rows.Count > 0)
                {
                    List<DeptosItemTO> lLista = new List<DeptosItemTO>();
                    foreach (DataRow row in drAtual.Tables[0].Rows)
                        lLista.Add(MontaTO(row));

                    return lLista;
                }
                else
                    return new List<DeptosItemTO>();
            }
        }

        /// <summary>
        /// Verifica se um determinado item está relacionado com um departamento informado
        /// </summary>
        /// <param name="codigoDepto">Código do Departamento</param>
        /// <param name="codigoItem">Código do item</param>
        /// <returns>True/False</returns>
        public bool VerificaSeDeptoEstaAssociado(int codigoDepto, int codigoItem)
        {
            string sqlQuery = "select * from tbDeptosItem where itn_codigo = @Itn_codigo and dpt_codigo = @dpt_codigo";
            SqlParameter[] lParametros = new SqlParameter[2];
            lParametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem);
            lParametros[1] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codigoDepto);

            DataSet dsResultQuery = this.Seleciona(sqlQuery, lParametros);
            // Any matching row counts; duplicate links for the same pair still return true.
            if (dsResultQuery.Tables.Count > 0 && dsResultQuery.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;

        }
    }
}
