/*
 * Stores and removes rows of tbBalItemDesativado, each pairing an item code (ITN_CODIGO) with a
 * balança code (BAL_CODIGO) under the key BID_CODIGO. Public methods either delete rows directly
 * with SQL or load a record into FBalancaItemDesativadoTO, set NovoRegistro and call the inherited
 * Salva. ObtemParametros builds its parameters from that same field, so the field must hold the
 * intended record before each save. Reads go through AtualizaDados for a single record or
 * SelecionaPorItem for all rows of one item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class BalancaItemDesativadoNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current record. AtualizaDados, DesativaItem and SalvaListaDeItensDesativados replace it,
        /// while ValorPadrao resets it in place.
        /// </summary>
        public BalancaItemDesativadoTO FBalancaItemDesativadoTO;

        /// <summary>
        /// Shared by both constructors. It sets the table object, table name and key column that
        /// MontaTO and AtualizaDados read.
        /// </summary>
        private void ConstroiClasse()
        {
            FBalancaItemDesativadoTO = new BalancaItemDesativadoTO();
            SQLObj = new tbBalItemDesativado();
            Tabela = SQLObj.Nome;
            Chave = "BID_CODIGO";
        }

        #region Construtores

        public BalancaItemDesativadoNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public BalancaItemDesativadoNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        /// <summary>
        /// Convert.ToInt32 throws on DBNull, so ITN_CODIGO and BAL_CODIGO must be filled in every
        /// row that is mapped.
        /// </summary>
        private BalancaItemDesativadoTO MontaTO(DataRow drAtual)
        {
            BalancaItemDesativadoTO balancaItemDesativadoTO = new BalancaItemDesativadoTO();
            //métodos que populariza os dados do TO dos campos do DataRow passado como parametro
            balancaItemDesativadoTO.Codigo = drAtual[Chave].ToString();

            balancaItemDesativadoTO.CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            balancaItemDesativadoTO.CodigoDaBalanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);

            return balancaItemDesativadoTO;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] spParms =
                {
                    new SqlParameter(TabelaBase.GetParametro("BID_CODIGO"), FBalancaItemDesativadoTO.Codigo),
                    new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), FBalancaItemDesativadoTO.CodigoItem),
                    new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), FBalancaItemDesativadoTO.CodigoDaBalanca)
                };
            return spParms;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used. An empty table clears the fields, and the update event
            // is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FBalancaItemDesativadoTO = MontaTO(drAtual);
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the existing object rather than creating a new one, so any holder of the same
        /// reference also sees the cleared values.
        /// </summary>
        public BalancaItemDesativadoTO ValorPadrao()
        {
            FBalancaItemDesativadoTO.Codigo = string.Empty;
            FBalancaItemDesativadoTO.CodigoItem = 0;
            FBalancaItemDesativadoTO.CodigoDaBalanca = 0;
            return FBalancaItemDesativadoTO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Removes every row for the item, whatever its balança.
        /// </summary>
        public void ApagaTodasBalancasDesativadasDoItem(int codigoItem)
        {
            string str = "delete tbBalItemDesativado where itn_codigo = {0}";
            str = string.Format(str, codigoItem);
            Executa(str);
        }

        /// <summary>
        /// Despite the plural name, this removes only the row that matches both the item and the
        /// balança.
        /// </summary>
        public void ApagaTodasBalancasDesativadasDoItem(int itemId, int balancaId)
        {
            string str = "delete tbBalItemDesativado where itn_codigo = {0} and bal_codigo = {1}";
            str = string.Format(str, itemId, balancaId);
            Executa(str);
        }

        /// <summary>
        /// Replace semantics: all of the item's rows are deleted first, so a null or empty list
        /// leaves the item with none. The caller's TO objects get their CodigoItem overwritten, and
        /// afterwards the field points to the last element.
        /// </summary>
        public void SalvaListaDeItensDesativados(List<BalancaItemDesativadoTO> lista, int codigoItem)
        {
            ApagaTodasBalancasDesativadasDoItem(codigoItem);
            if (lista != null && lista.Any())
            {
                foreach (BalancaItemDesativadoTO balancaItemDesativadoTo in lista)
                {
                    FBalancaItemDesativadoTO = balancaItemDesativadoTo;
                    FBalancaItemDesativadoTO.CodigoItem = codigoItem;
                    NovoRegistro = true;
                    Salva();
                }
            }
        }

        /// <summary>
        /// Does nothing when no items are given or balancaId is zero or negative. Each item gets a
        /// fresh TO, and a duplicated item code produces one save per occurrence.
        /// </summary>
        public void DesativaItem(int balancaId, params int[] listItem)
        {
            if (listItem != null && listItem.Length != 0 && balancaId > 0)
            {
                foreach (int item in listItem)
                {
                    FBalancaItemDesativadoTO = new BalancaItemDesativadoTO();
                    FBalancaItemDesativadoTO.CodigoDaBalanca = balancaId;
                    FBalancaItemDesativadoTO.CodigoItem = item;
                    NovoRegistro = true;
                    Salva();
                }
            }
        }

        /// <summary>
        /// Activation is the deletion of the pair's row.
        /// </summary>
        public void AtivaItem(int balancaId, int itemId)
        {
            ApagaTodasBalancasDesativadasDoItem(itemId, balancaId);
        }

        /// <summary>
        /// Returns an empty list, never null, when the item has no rows.
        /// </summary>
        public List<BalancaItemDesativadoTO> SelecionaPorItem(int codigoItem)
        {
            List<BalancaItemDesativadoTO> lista = new List<BalancaItemDesativadoTO>();
            string sql = "select * from tbBalItemDesativado where itn_codigo = @Itn_codigo";
            SqlParameter[] spParms = new SqlParameter[]
                {
                    new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem)
                };
            using (DataSet dados = Seleciona(sql, spParms))
            {
                if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dados.Tables[0].Rows)
                        lista.Add(MontaTO(row));
                }
            }
            return lista;
        }
    }
}
