/*
 * Handles create, read, update and delete for one nutrition-information record through the table
 * object built in ConstroiClasse. Rows are mapped to InformacaoNutricional_333_2011TO by MontaTO,
 * and ObtemParametros maps them back to SQL parameters. Exclui removes the record's scale links
 * and detaches the items that use it before the base delete, all in one transaction. Atualiza
 * saves through the base class and then marks the record's scale state as ready. The two counting
 * and listing queries take SQL text from the caller and bind @BAL_CODIGO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using META=Alnolor.Componentes.Metodos;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class InformacaoNutricional_333_2011Negocio : AbstractNegocio
    {
        #region Propriedades

        public InformacaoNutricional_333_2011TO Entidade { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Both constructors share this setup; table name and key column come from the SQL object,
        /// so they stay consistent with it.
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new InformacaoNutricional_333_2011TO();
            SQLObj = new tbInfoNutri_333_2011();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public InformacaoNutricional_333_2011Negocio()
        {
            ConstroiClasse();
        }

        public InformacaoNutricional_333_2011Negocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Abstratos

        /// <summary>
        /// Only the first row is read. An empty result clears the fields, which raises the
        /// empty-record event, and the data-updated event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["IN_CODIGO"].ToString();

                Entidade = MontaTO(linha);
            }
            else LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Entidade = new InformacaoNutricional_333_2011TO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Carries every column of Entidade; ExcluiRelacionamentoBalanca reuses the full set
            // although its query reads only IN_CODIGO.
            SqlParameter[] parametros = new SqlParameter[] 
            {
                new SqlParameter("IN_CODIGO", Entidade.Codigo),
                new SqlParameter("IN_OBSERVACAO", Entidade.Observacao),
                new SqlParameter("IN_PORCION", Entidade.Porcion),
                new SqlParameter("IN_CONTIENE", Entidade.Contiene),
                new SqlParameter("IN_CALORIAS", Entidade.Calorias),
                new SqlParameter("IN_CAL_GRASA", Entidade.CalGrasa),
                new SqlParameter("IN_GRASA", Entidade.Grasa),
                new SqlParameter("IN_GRASA_VD", Entidade.GrasaVD),
                new SqlParameter("IN_GRASA_SAT", Entidade.GrasaSat),
                new SqlParameter("IN_GRASA_SAT_VD", Entidade.GrasaSatVD),
                new SqlParameter("IN_TRANS", Entidade.Trans),
                new SqlParameter("IN_SODIO", Entidade.Sodio),
                new SqlParameter("IN_SODIO_VD", Entidade.SodioVD),
                new SqlParameter("IN_CARB_TOTAL", Entidade.CarbTotal),
                new SqlParameter("IN_CARB_VD", Entidade.CarbTotalVD),
                new SqlParameter("IN_FIBRA", Entidade.Fibra),
                new SqlParameter("IN_FIBRA_VD", Entidade.FibraVD),
                new SqlParameter("IN_AZUCARES", Entidade.Azucares),
                new SqlParameter("IN_PROTEINA", Entidade.Proteina),
                new SqlParameter("IN_PROTEINA_VD", Entidade.ProteinasVD),
                new SqlParameter("IN_COLEST", Entidade.Colest),
                new SqlParameter("IN_COLEST_VD", Entidade.ColestVD),
                new SqlParameter("IN_VIT_A", Entidade.VitA),
                new SqlParameter("IN_VIT_C", Entidade.VitC),
                new SqlParameter("IN_CALCIO", Entidade.Calcio),
                new SqlParameter("IN_HIERRO", Entidade.Hierro),
                new SqlParameter("IN_DATA", Entidade.Data),
            };
            return parametros;
        }

        /// <summary>
        /// Null numeric columns become 0 and null text becomes empty, so a blank row gives a zeroed
        /// object; a null IN_DATA becomes the current time.
        /// </summary>
        private InformacaoNutricional_333_2011TO MontaTO(DataRow dr)
        {
            InformacaoNutricional_333_2011TO to = new InformacaoNutricional_333_2011TO();

				 to.Codigo = dr["IN_CODIGO"].ToString();
				 to.Observacao = META.DBNullAsString(dr["IN_OBSERVACAO"]);
				 to.Porcion = META.DBNullAsString(dr["IN_PORCION"]);
				 to.Contiene = META.DBNullAsString(dr["IN_CONTIENE"]);
				 to.Calorias = META.DBNullAsInt(dr["IN_CALORIAS"], 0);
				 to.CalGrasa = META.DBNullAsInt(dr["IN_CAL_GRASA"], 0);
				 to.Grasa = META.DBNullAsDouble(dr["IN_GRASA"], 0);
				 to.GrasaVD = META.DBNullAsInt(dr["IN_GRASA_VD"], 0);
				 to.GrasaSat = META.DBNullAsDouble(dr["IN_GRASA_SAT"], 0);
				 to.GrasaSatVD = META.DBNullAsInt(dr["IN_GRASA_SAT_VD"], 0);
				 to.Trans = META.DBNullAsDouble(dr["IN_TRANS"], 0);
				 to.Sodio = META.DBNullAsInt(dr["IN_SODIO"], 0);
				 to.SodioVD = META.DBNullAsInt(dr["IN_SODIO_VD"], 0);
				 to.CarbTotal = META.DBNullAsDouble(dr["IN_CARB_TOTAL"], 0);
				 to.CarbTotalVD = META.DBNullAsInt(dr["IN_CARB_VD"], 0);
				 to.Fibra = META.DBNullAsDouble(dr["IN_FIBRA"], 0);
				 to.FibraVD = META.DBNullAsInt(dr["IN_FIBRA_VD"], 0);
				 to.Azucares = META.DBNullAsDouble(dr["IN_AZUCARES"], 0);
				 to.Proteina = META.DBNullAsDouble(dr["IN_PROTEINA"], 0);
				 to.ProteinasVD = META.DBNullAsInt(dr["IN_PROTEINA_VD"], 0);
				 to.Colest = META.DBNullAsInt(dr["IN_COLEST"], 0);
				 to.ColestVD = META.DBNullAsInt(dr["IN_COLEST_VD"], 0);
				 to.VitA = META.DBNullAsInt(dr["IN_VIT_A"], 0);
				 to.VitC = META.DBNullAsInt(dr["IN_VIT_C"], 0);
				 to.Calcio = META.DBNullAsInt(dr["IN_CALCIO"], 0);
				 to.Hierro = META.DBNullAsInt(dr["IN_HIERRO"], 0);
				 to.Data = dr["IN_DATA"].DBNullAsDateTime(DateTime.Now);
				return to;
        }

        /// <summary>
        /// Returns an empty list, not null, when the query yields no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> to = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    to.Add(MontaTO(dr));
            }
            return to;
        }

        /// <summary>
        /// Deletes the rows in tbBalIN that refer to this record's code.
        /// </summary>
        private void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            string strQuery = "DELETE FROM tbBalIN WHERE IN_CODIGO = @IN_CODIGO ";
            Executa(strQuery, parametros, false);
        }

        /// <summary>
        /// Order matters: the connection is opened and the transaction begun first. Then the scale
        /// links are removed and the linked items detached, and only after that is the record
        /// itself deleted. Any failure or false result rolls everything back, and the finally block
        /// closes the connection on every path, early returns included.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade transFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                using (ItemNegocio itemNegocio = transFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio))
                {

                    //Associa item a informação nutricional como nulo                   
                    AbreConexao();
                    transFacade.BeginTransaction();

                    this.ExcluiRelacionamentoBalanca();

                    // A Codigo that is empty or not numeric makes Convert.ToInt32 throw; the
                    // general catch logs the error, rolls back and returns false.
                    itemNegocio.CodInfoNutricional = Convert.ToInt32(this.Codigo);
                    List<AbstractTO> itens = itemNegocio.SelecionaTOsPorInformacaoNutricional();
                    itemNegocio.DesassociaInformacaoNutricional(itens, this.Codigo);

                    if (!base.Exclui())
                    {
                        transFacade.RollBackTransaction();
                        return false;
                    }

                    transFacade.CommitTransaction();
                }
            }
            catch (SqlException sqlExc)
            {
                transFacade.RollBackTransaction();
                TrataErro(sqlExc);
                return false;
            }
            catch (Exception ex)
            {
                transFacade.RollBackTransaction();
                // Non-SQL errors are logged and also stored in MensagemErroCadastro, and the error
                // event is raised for listeners.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        public void AtualizaValoresDiarios(ref List<AbstractTO> listaINs)
        {
        }

        /// <summary>
        /// The base update runs first, and then the scale state for this code is set to Pronta; a
        /// non-numeric Entidade.Codigo throws at Convert.ToInt32.
        /// </summary>
        internal override void Atualiza()
        {
            TransactionFacade transFacade = TransactionFacade.ObtemInstancia(this);
            using (BalancaInformacaoNutricionalNegocio balInfoNegocio = transFacade.Fabrica<BalancaInformacaoNutricionalNegocio>(NumeroUnidadeNegocio))
            {
                base.Atualiza();
                balInfoNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Entidade.Codigo), EstadoBalancaEnum.Pronta);
            }
        }

        public List<AbstractTO> ConsultaInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> to = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet ds = Seleciona(query, parametros);
            if (ds.Tables.Count > 0)
                to = new List<AbstractTO>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                InformacaoNutricional_333_2011TO itemTO = MontaTO(dr);
                to.Add(itemTO);

            }
            return to;
        }

        /// <summary>
        /// TrabalharDesconectado is false only while the scalar runs and is restored in finally.
        /// The query must return an int, or the cast throws.
        /// </summary>
        public int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            int retorno = 0;
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

                retorno = (int)ExecutaEscalar(query, parametros, false, false);
            }
            finally { TrabalharDesconectado = true; FinalizaConexao(); }

            return retorno;
        }

        #endregion

    }
}
