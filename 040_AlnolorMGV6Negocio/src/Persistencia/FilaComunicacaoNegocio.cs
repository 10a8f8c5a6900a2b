/*
 * Reads and writes rows of the tbFilaComunicacao table. Each row holds a communication
 * configuration code, a state, a timestamp and an optional schedule code. The instance properties
 * hold the current record: AtualizaDados loads them from the first row of a result set or clears
 * them through LimpaCampos, and ObtemParametros turns them back into the five SQL parameters the
 * base class uses. Each Seleciona* method runs a named or loaded query and maps rows to
 * FilaComunicacaoTO through MontaTo. The list variants return an empty list when the result has no
 * table or no rows. ExcluiPorAgendamento and LimpaFalhasComunicacao run named commands through
 * Executa.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using static Alnolor.MGV6.Comuns.BD_SQL;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class FilaComunicacaoNegocio : AbstractNegocio
    {
        #region Campos

        /// <summary>
        /// Starts at 0, the same value LimpaCampos writes back.
        /// </summary>
        private int FCodigoConfComunicacao = 0;
        public int CodigoConfComunicacao
        {
            get { return FCodigoConfComunicacao; }
            set { FCodigoConfComunicacao = value; }
        }

        /// <summary>
        /// Starts at NaoExecutado, the state SelecionaPendencias filters on.
        /// </summary>
        private EstadoComunicacaoEnum FEstadoComunicacao = EstadoComunicacaoEnum.NaoExecutado;
        public EstadoComunicacaoEnum EstadoComunicacao
        {
            get { return FEstadoComunicacao; }
            set { FEstadoComunicacao = value; }
        }

        /// <summary>
        /// Takes the clock time when the object is built, not when it is saved.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Null means the row has no schedule and is sent to SQL as DBNull in ObtemParametros.
        /// </summary>
        private int? FCodigoAgendamento;
        public int? CodigoAgendamento
        {
            get { return FCodigoAgendamento; }
            set { FCodigoAgendamento = value; }
        }

        #endregion

        #region Construtores

        public FilaComunicacaoNegocio(int numeroUnidade) :
            base(numeroUnidade)
        {
            // Both constructors go through ConstroiClasse so the base class always has the table
            // name and key column before any query runs.
            ConstroiClasse();
        }

        public FilaComunicacaoNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region Metodos

        private void ConstroiClasse()
        {
            Tabela = "tbFilaComunicacao";
            Chave = "FLC_CODIGO";
        }

        /// <summary>
        /// Only the first row is read and any further rows are ignored; dados must contain at least
        /// one table, because Tables[0] is read without a check.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["FLC_CODIGO"].ToString();
                CodigoConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
                // The cast does no range check, so an ECO_CODIGO with no matching member gives an
                // undefined enum value instead of an error.
                EstadoComunicacao = (EstadoComunicacaoEnum)Convert.ToInt32(dr["ECO_CODIGO"]);
                Data = Convert.ToDateTime(dr["FLC_DATA"]);
                // The (int?) unboxing only works when the column holds an int; any other numeric
                // type throws InvalidCastException.
                if (!(dr["AGN_CODIGO"] is DBNull))
                    CodigoAgendamento = (int?)dr["AGN_CODIGO"];
                else
                    this.CodigoAgendamento = null;
            }
            else
            {
                LimpaCampos();
            }
            // Raised in both branches, so an empty read fires the empty-record event from
            // LimpaCampos and then this one.
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            // CodigoAgendamento is reset here too, so an empty read leaves no value from the
            // previous record.
            this.Codigo = string.Empty;
            this.CodigoConfComunicacao = 0;
            this.EstadoComunicacao = EstadoComunicacaoEnum.NaoExecutado;
            // Reset to the current time rather than DateTime.MinValue, matching the field's
            // initial value.
            this.Data = DateTime.Now;
            this.CodigoAgendamento = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameter names and order must match the named commands the base class runs for this
        /// table.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] arParms = new SqlParameter[5];
            arParms[0] = new SqlParameter("@FLC_CODIGO", Codigo);
            arParms[1] = new SqlParameter("@CCO_CODIGO", CodigoConfComunicacao);
            arParms[2] = new SqlParameter("@ECO_CODIGO", EstadoComunicacao);
            arParms[3] = new SqlParameter("@FLC_DATA", Data);
            // A null Value would leave the parameter unsent, so a missing schedule is passed as
            // DBNull.Value.
            arParms[4] = new SqlParameter("@AGN_CODIGO", this.CodigoAgendamento == null ? (object)DBNull.Value : this.CodigoAgendamento);
            return arParms;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet ds = Seleciona("selecionarTodos");
            List<AbstractTO> lstRetorno = new List<AbstractTO>();
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(MontaTo(dr));
                }
            }
            return lstRetorno;
        }

        public List<AbstractTO> SelecionaTOsPorQtde(int qtde)
        {
            // The query text is loaded by name for this type and qtde is placed into its {0} slot;
            // for example, qtde 50 puts "50" there.
            string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodosPorQtde",GetType());
            query = string.Format(query,qtde);
            DataSet ds = Seleciona(query, null, true, false);
            List<AbstractTO> lstRetorno = new List<AbstractTO>();
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(MontaTo(dr));
                }
            }
            return lstRetorno;
        }


        public List<AbstractTO> SelecionaPorBalanca(int? codBalanca)
        {
            SqlParameter[] arParms = new SqlParameter[1];
            // A null scale code is sent as DBNull.Value so the named query still gets the
            // parameter.
            arParms[0] = new SqlParameter("@BAL_CODIGO", codBalanca ?? (object)DBNull.Value);
            DataSet ds = Seleciona("selecionaPorBalanca", arParms);
            List<AbstractTO> lstRetorno = new List<AbstractTO>();
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(MontaTo(dr));
                }
            }
            return lstRetorno;
        }
        public List<AbstractTO> SelecionaPorStatus(string listaStatus, int qtdeMaxReg)
        {
            string commandStr = LeitorQuery.ObtemInstancia().ObtemQuery("selecionaPorStatus", GetType());
            // The status list is inserted as text, so everything except digits, commas and spaces
            // is dropped; for example, "1, 2;x" becomes "1, 2". A null list stays null, and
            // string.Replace with null removes the placeholder.
            string statusSeguro = listaStatus == null ? null :
                new string(listaStatus.Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
            commandStr = commandStr.Replace("@listaStatus", statusSeguro);
            commandStr = commandStr.Replace("@top", qtdeMaxReg.ToString());

            DataSet ds = SelecionaPorQueryEstatica(commandStr, false);
            List<AbstractTO> lstRetorno = new List<AbstractTO>();
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(MontaTo(dr));
                }
            }
            return lstRetorno;
        }

        /// <summary>
        /// Reads the same columns as AtualizaDados, but fills a new TO instead of this instance, so
        /// it leaves the current record alone.
        /// </summary>
        private FilaComunicacaoTO MontaTo(DataRow dr)
        {
            FilaComunicacaoTO toRetorno = new FilaComunicacaoTO();
            toRetorno.Codigo = dr["FLC_CODIGO"].ToString();
            toRetorno.CodigoConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
            toRetorno.EstadoComunicacao = (EstadoComunicacaoEnum) Convert.ToInt32(dr["ECO_CODIGO"]);
            toRetorno.Data = Convert.ToDateTime(dr["FLC_DATA"]);
            if (!(dr["AGN_CODIGO"] is DBNull))
                toRetorno.CodigoAgendamento = (int?)dr["AGN_CODIGO"];
            else
                toRetorno.CodigoAgendamento = null;
            return toRetorno;
        }

        /// <summary>
        /// Returns null when the code is null or no row matches; the query runs only for a non-null
        /// code.
        /// </summary>
        public FilaComunicacaoTO SelecionaPorCodigoComunicacao(int? codigoComunicacao)
        {
            FilaComunicacaoTO toRetorno = null;
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@CCO_CODIGO", codigoComunicacao);
            DataRow drAtual = null;
            if ((codigoComunicacao != null) &&
                (codigoComunicacao.ToString().Length > 0))
            {
                DataSet ds = Seleciona("selecionarPorCodigoComunicacao", arParms);
                if (ds.Tables.Count > 0)
                {
                    ObtemParametros();
                    // Besides building the returned TO, this loads the first row into this
                    // instance's properties and raises the update events.
                    AtualizaDados(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        drAtual = ds.Tables[0].Rows[0];
                        toRetorno = MontaTo(drAtual);
                    }
                }
            }
            return toRetorno;
        }

        public List<AbstractTO> SelecionaPendencias()
        {
            // Builds a filter such as "ECO_CODIGO=<number of NaoExecutado>" from the enum's
            // integer value.
            string strWhere = String.Format("{0}={1}",
                                           "ECO_CODIGO",
                                           (Int32) EstadoComunicacaoEnum.NaoExecutado);
            // Ordem is set on this instance before listing, so pending rows come back ordered by
            // FLC_DATA.
            Ordem = "FLC_DATA";
            DataSet dsDados = ListaRegistros(Comuns.BD_SQL.Tabela.tbFilaComunicacao.Nome, strWhere, false);
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            if ((dsDados.Tables.Count > 0) && (dsDados.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in dsDados.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTo(dr));
                }
            }
            return listaRetorno;
        }

        public void ExcluiPorAgendamento(int codAgendamento)
        {
            SqlParameter p = new SqlParameter();
            p.ParameterName = "@AGN_CODIGO";
            p.Value = codAgendamento;

            // Passes the schedule code as the only parameter of the named command
            // excluirPorAgendamento.
            Executa("excluirPorAgendamento", new SqlParameter[]{p}, false);
        }

        public void LimpaFalhasComunicacao(DateTime dataPedidoAtual)
        {
            SqlParameter[] arParms = new SqlParameter[1];
            // The date goes in as @DATA, the only parameter of the named command
            // limparFilaEmExecucao.
            arParms[0] = new SqlParameter("@DATA", dataPedidoAtual);
            Executa("limparFilaEmExecucao", arParms, false);
        }



        #endregion
    }
}
