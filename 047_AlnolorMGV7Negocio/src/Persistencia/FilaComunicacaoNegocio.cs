/*
 * Maps records of the tbFilaComunicacao table, keyed by FLC_CODIGO, to this business object's
 * properties and to FilaComunicacaoTO transfer objects, using the query and execute helpers
 * inherited from AbstractNegocio. A single record is loaded through AtualizaDados. It copies the
 * first row into the properties, or calls LimpaCampos when there is no row, and then raises the
 * data-updated event. ObtemParametros turns the same properties back into SQL parameters named
 * after the columns. The list methods run a named or text-built query and pass each row of the
 * first result table through MontaTo. Both constructors must call ConstroiClasse so the base knows
 * the table and key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using static Alnolor.MGV7.Comuns.BD_SQL;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class FilaComunicacaoNegocio : AbstractNegocio, IFilaComunicacaoNegocio
    {
        #region Propriedades
        /// <summary>
        /// Starts at 0, the same value LimpaCampos restores.
        /// </summary>
        private int FCodigoConfComunicacao;
        public int CodigoConfComunicacao
        {
            get { return FCodigoConfComunicacao; }
            set { FCodigoConfComunicacao = value; }
        }

        /// <summary>
        /// Defaults to pending, matching the reset in LimpaCampos, so new and cleared objects start
        /// in the same state.
        /// </summary>
        private EstadoComunicacaoEnum FEstadoComunicacao = EstadoComunicacaoEnum.emPendencia;
        public EstadoComunicacaoEnum EstadoComunicacao
        {
            get { return FEstadoComunicacao; }
            set { FEstadoComunicacao = value; }
        }

        /// <summary>
        /// Captured when the object is constructed; LimpaCampos takes a fresh current time instead
        /// of reusing this one.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Null means the queue entry has no schedule. ObtemParametros sends it as a database null.
        /// </summary>
        private int? FCodigoAgendamento;
        public int? CodigoAgendamento
        {
            get { return FCodigoAgendamento; }
            set { FCodigoAgendamento = value; }
        }


        #endregion

        /// <summary>
        /// Sets the table name and key column that the inherited query helpers work with.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbFilaComunicacao";
            Chave = "FLC_CODIGO";
        }




        #region Herdados e Sobrescritos
        public FilaComunicacaoNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public FilaComunicacaoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read, and any further rows are ignored. An
        /// empty table clears the fields, which raises the empty-record event. The data-updated
        /// event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr;
                dr = dados.Tables[0].Rows[0];
                this.Codigo = dr["FLC_CODIGO"].ToString();
                this.CodigoConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
                // ECO_CODIGO is read as a number and cast to the enum, so the stored codes must
                // match the enum's numeric values.
                this.EstadoComunicacao = (EstadoComunicacaoEnum)Convert.ToInt32(dr["ECO_CODIGO"]);
                this.Data = Convert.ToDateTime(dr["FLC_DATA"]);
                // The DBNull check must come first, because casting DBNull to Int32? throws.
                if (dr["AGN_CODIGO"] is DBNull)
                {
                    CodigoAgendamento = null;
                }
                else
                {
                    this.CodigoAgendamento = (Int32?)dr["AGN_CODIGO"];
                }
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Restores the same defaults the field initializers give, then raises the empty-record
        /// event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            CodigoConfComunicacao = 0;
            EstadoComunicacao = EstadoComunicacaoEnum.emPendencia;
            Data = DateTime.Now;
            CodigoAgendamento = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Each parameter name is the column name prefixed with @. A null schedule becomes
        /// DBNull.Value so the column receives a database null.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] Parametros = { 
                                            new SqlParameter("@FLC_CODIGO", Codigo),
                                            new SqlParameter("@CCO_CODIGO", CodigoConfComunicacao),
                                            new SqlParameter("@ECO_CODIGO", EstadoComunicacao),
                                            new SqlParameter("@FLC_DATA", Data),
                                            new SqlParameter("@AGN_CODIGO", CodigoAgendamento ?? (object)DBNull.Value)
                                        };
            return Parametros;
        }
        #endregion

        /// <summary>
        /// Runs the named query selecionarTodos. An empty result gives an empty list, never null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet dsTraduzido = Seleciona("selecionarTodos");
            List<AbstractTO> retorno = new List<AbstractTO>();

            if (dsTraduzido.Tables.Count > 0 && dsTraduzido.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTraduzido.Tables[0].Rows)
                {
                    retorno.Add(MontaTo(dr));
                }
            }

            return retorno;
        }
        /// <summary>
        /// The query text is read by name for this type, and qtde is formatted into its {0}
        /// placeholder. For example, qtde 50 puts the text 50 where {0} stood.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorQtde(int qtde)
        {
            string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodosPorQtde", GetType());
            query = string.Format(query, qtde);
            DataSet dsTraduzido = Seleciona(query, null, true, false);
            List<AbstractTO> retorno = new List<AbstractTO>();

            if (dsTraduzido.Tables.Count > 0 && dsTraduzido.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTraduzido.Tables[0].Rows)
                {
                    retorno.Add(MontaTo(dr));
                }
            }

            return retorno;
        }

        /// <summary>
        /// A null scale code is handed to the query as a database null.
        /// </summary>
        public List<AbstractTO> SelecionaPorBalanca(int? codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codBalanca ?? (object)DBNull.Value);
            DataSet dsTraduzido = Seleciona("selecionaPorBalanca", parametros);
            List<AbstractTO> retorno = new List<AbstractTO>();

            if (dsTraduzido.Tables.Count > 0 && dsTraduzido.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTraduzido.Tables[0].Rows)
                {
                    retorno.Add(MontaTo(dr));
                }
            }

            return retorno;
        }

        public List<AbstractTO> SelecionaPorStatus(string listaStatus, int qtdeMaxReg)
        {
            string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionaPorStatus", GetType());
            int statusNumerico;
            // statusNumerico only receives the TryParse output and is not used afterward.
            string statusValidos = string.Join(",", (listaStatus ?? string.Empty).Split(',')
                .Select(s => s.Trim().Trim('\''))
                .Where(s => int.TryParse(s, out statusNumerico)));
            query = query.Replace("@listaStatus", statusValidos);
            query = query.Replace("@top", qtdeMaxReg.ToString());
            DataSet dsTraduzido = SelecionaPorQueryEstatica(query, false);
            List<AbstractTO> retorno = new List<AbstractTO>();

            if (dsTraduzido.Tables.Count > 0 && dsTraduzido.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTraduzido.Tables[0].Rows)
                {
                    retorno.Add(MontaTo(dr));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Reads the same columns as AtualizaDados but fills a new transfer object. The object's
        /// own properties are left untouched.
        /// </summary>
        private FilaComunicacaoTO MontaTo(DataRow dr)
        {
            FilaComunicacaoTO to = new FilaComunicacaoTO();
            to.Codigo = dr["FLC_CODIGO"].ToString();
            to.CodigoConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
            to.EstadoComunicacao = (EstadoComunicacaoEnum)Convert.ToInt32(dr["ECO_CODIGO"]);
            to.Data = Convert.ToDateTime(dr["FLC_DATA"]);
            if (dr["AGN_CODIGO"] is DBNull)
            {
                to.CodigoAgendamento = null;
            }
            else
            {
                to.CodigoAgendamento = (Int32?)dr["AGN_CODIGO"];
            }
            return to;
        }

        /// <summary>
        /// Returns null when codigoComunicacao has no value or the query returns no table or no
        /// row. Otherwise it returns a transfer object for the first row.
        /// </summary>
        public FilaComunicacaoTO SelecionaPorCodigoComunicacao(int? codigoComunicacao)
        {
            FilaComunicacaoTO retorno = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", codigoComunicacao);
            DataSet dsTraduzido;
            DataRow dr = null;
            // With a null code no query runs, the object's state is left as it was, and the result
            // stays null.
            if (codigoComunicacao.HasValue && codigoComunicacao.ToString().Length > 0)
            {
                dsTraduzido = Seleciona("selecionarPorCodigoComunicacao", parametros);
                if (dsTraduzido.Tables.Count > 0)
                {
                    ObtemParametros();
                    // Also loads the first row into this object's own properties, raising its
                    // events, even when the table is empty and the fields are cleared.
                    AtualizaDados(dsTraduzido);
                    if (dsTraduzido.Tables[0].Rows.Count > 0)
                    {
                        dr = dsTraduzido.Tables[0].Rows[0];
                        retorno = MontaTo(dr);
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Lists entries in the pending state. The filter is built as text from the enum's numeric
        /// value, for example ECO_CODIGO=0 if emPendencia is 0.
        /// </summary>
        public List<AbstractTO> SelecionaPendencias()
        {
            var filtro = $"ECO_CODIGO={(int)EstadoComunicacaoEnum.emPendencia}";
            // Ordem stays set to FLC_DATA on this instance after the call.
            this.Ordem = "FLC_DATA";

            DataSet dsTraduzido = base.ListaRegistros(global::Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbFilaComunicacao.Nome, filtro, false);
            List<AbstractTO> retorno = new List<AbstractTO>();

            if (dsTraduzido.Tables.Count > 0 && dsTraduzido.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTraduzido.Tables[0].Rows)
                {
                    retorno.Add(MontaTo(dr));
                }
            }
            return retorno;
        }

        public void ExcluiPorAgendamento(int codAgendamento)
        {
            var parametro = new SqlParameter();
            parametro.ParameterName = "@AGN_CODIGO";
            parametro.Value = codAgendamento;
            base.Executa("excluirPorAgendamento", new[] { parametro }, false);
        }

        public void LimpaFalhasComunicacao(DateTime dataPedidoAtual)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@DATA", dataPedidoAtual);
            base.Executa("limparFilaEmExecucao", parametros, false);
        }

    }
}
