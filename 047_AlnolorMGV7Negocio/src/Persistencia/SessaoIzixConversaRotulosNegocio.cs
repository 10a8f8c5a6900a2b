/*
 * Reads, deletes and lists rows of the session conversation label table for the shared
 * AbstractNegocio base, mapping each DataRow to a SessaoIzixConversaRotulosTO. The constructor
 * must run ConstroiClasse first, because the queries depend on the table name, key and SQL object
 * it sets. AtualizaDados and LimpaCampos set the current TO and Codigo, ObtemParametros reads them
 * back as SQL parameters, and Exclui runs the base delete inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class SessaoIzixConversaRotulosNegocio : AbstractNegocio, ISessaoIzixConversaRotulosNegocio
    {
        public SessaoIzixConversaRotulosTO FSessaoIzixConversaRotulosTO { get; set; }

        #region Construtor

        private void ConstroiClasse()
        {
            // Uses the matrix connection when either central mode flag is set.
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
            FSessaoIzixConversaRotulosTO = new SessaoIzixConversaRotulosTO();
            SQLObj = new tbSessaoIzixConversaRotulos();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public SessaoIzixConversaRotulosNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region Membros da AbstractNegocio

        /// <summary>
        /// Only the first row is loaded and any further rows are ignored. An empty first table
        /// clears the fields, which raises the empty-record event, and the data-updated event is
        /// still raised after it.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["SIR_CODIGO"].ToString();
                FSessaoIzixConversaRotulosTO = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Retorna SessaoIzixConversaRotulos filtrando por GuidConversa
        /// </summary>
        public List<SessaoIzixConversaRotulosTO> SelecionaPorGuidConversa(string guidConversa)
        {
            List<SessaoIzixConversaRotulosTO> listaSessaoIzixConversaRotulos = new List<SessaoIzixConversaRotulosTO>();

            SqlParameter[] par = new SqlParameter[1];
            par[0] = new SqlParameter("SIC_GUID_CONVERSA", guidConversa);
            // The GUID is passed as a parameter rather than concatenated into the SQL text.
            DataSet ds = Seleciona($@"Select * from {this.Tabela} where SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA", par, true, false);
            // When there are no tables or no rows, an empty list is returned instead of null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    listaSessaoIzixConversaRotulos.Add(MontaTO(drAtual));
                }
            }

            return listaSessaoIzixConversaRotulos;
        }

        public override void LimpaCampos()
        {
            FSessaoIzixConversaRotulosTO = new SessaoIzixConversaRotulosTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// SIC_GUID_CONVERSA is filled from GuidSessao, the same pairing that MontaTO reads back,
        /// so these parameters round-trip a TO that MontaTO built.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("SIR_CODIGO")	, FSessaoIzixConversaRotulosTO.Codigo),
                new SqlParameter(TabelaBase.GetParametro("SIC_GUID_CONVERSA")	, FSessaoIzixConversaRotulosTO.GuidSessao),
                new SqlParameter(TabelaBase.GetParametro("SIR_COD_ROTULO")	, FSessaoIzixConversaRotulosTO.CodRotulo),
            };
        }

        public override void ValidaSalvar()
        {

        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> ListaTO = new List<AbstractTO>();
            // Every row of the first table is mapped, and a result with no tables gives an empty
            // list.
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    ListaTO.Add(MontaTO(drAtual));
                }
            }

            return ListaTO;
        }

        #endregion

        /// <summary>
        /// Codigo and the GUID are copied as strings, while the label code is turned into an int
        /// through Metodos.DBNullAsInt.
        /// </summary>
        internal SessaoIzixConversaRotulosTO MontaTO(DataRow drAtual)
        {
            SessaoIzixConversaRotulosTO SessaoIzixConversaRotulosTO = new SessaoIzixConversaRotulosTO();
            SessaoIzixConversaRotulosTO.Codigo = drAtual["SIR_CODIGO"].ToString();
            SessaoIzixConversaRotulosTO.GuidSessao = drAtual["SIC_GUID_CONVERSA"].ToString();
            SessaoIzixConversaRotulosTO.CodRotulo = Metodos.DBNullAsInt(drAtual["SIR_COD_ROTULO"]);

            return SessaoIzixConversaRotulosTO;
        }

        #region [CONTROLE TRANSACIONAL]

        public override bool Exclui()
        {
            TransactionFacade trans = Comuns.Utils.TransactionFacade.ObtemInstancia(this);

            trans.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();

                // A false result from the base delete rolls back and returns false without going
                // through TrataErro.
                if (!base.Exclui())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                // Commits only after the connection has opened and the delete ran without error.
                trans.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any exception, including one from opening the connection, is rolled back and
                // passed to TrataErro, and the method then returns false.
                trans.RollBackTransaction();
                TrataErro(ex);
                return false;
            }
            finally
            {
                // Runs on success, on a false result and on an exception, so the connection is
                // finalized in every case.
                FinalizaConexao();
            }

            return true;
        }

        #endregion
    }
}
