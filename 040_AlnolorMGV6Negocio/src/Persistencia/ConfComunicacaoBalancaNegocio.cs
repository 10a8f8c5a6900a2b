/*
 * Maps tbCfgComunicacaoBal rows, one per scale within a communication configuration, to and from
 * this business object and several transfer objects. Reads use the base class's Seleciona with
 * named queries, or direct ADO.NET on the inherited Conexao for the state procedure and the
 * transmission list. The Executa calls get the seven parameters built by ObtemParametros.
 * AtualizaDados and LimpaCampos change the instance's own fields and raise base events, while the
 * query methods build new objects. ExportaCfgAgendamento adds a table named after Tabela to a
 * DataSet, and ConsultaCodBalancasConfComunicacaoBalanca can later read scale codes from that same
 * table instead of querying.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;

#endregion

namespace Alnolor.MGV6.Negocio.Persistencia
{
    using Alnolor.MGV6.Comuns.Exceptions;

    /// <summary>
    /// Both constructors call ConstroiClasse, so every instance, including those built by
    /// montaNegocio, carries the table name and key column the base class works with.
    /// </summary>
    public class ConfComunicacaoBalancaNegocio : AbstractNegocio
    {
        private int FCodConfComunicacao = 0;
        private int FCodigoBalanca = 0;
        /// <summary>
        /// Zero is the only integer literal C# converts to an enum without a cast. LimpaCampos
        /// resets the field to this same value.
        /// </summary>
        private EstadoComunicacaoBalancaEnum FCodigoEstadoBalanca = 0;
        private int FNumeroTentativas = 0;
        private int FPercentualProgresso = 0;
        /// <summary>
        /// Starts as an empty array rather than null, matching LimpaCampos, so a fresh or cleared
        /// instance exposes a zero-length timestamp.
        /// </summary>
        private byte[] FUltimaAtualizacao = new byte[0];

        public ConfComunicacaoBalancaNegocio()
        {
            ConstroiClasse();
        }

        public ConfComunicacaoBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public int CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        public int CodigoBalanca
        {
            get { return FCodigoBalanca; }
            set { FCodigoBalanca = value; }
        }

        public EstadoComunicacaoBalancaEnum CodigoEstadoBalanca
        {
            get { return FCodigoEstadoBalanca; }
            set { FCodigoEstadoBalanca = value; }
        }

        /// <summary>
        /// Número de tentativas de conexão com a balança
        /// </summary>
        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }

        /// <summary>
        /// Percentual de progresso atual da comunicação com a balança
        /// </summary>
        public int PercentualProgresso
        {
            get { return FPercentualProgresso; }
            set { FPercentualProgresso = value; }
        }

        /// <summary>
        /// TimeStamp da comunicação atual
        /// </summary>
        public byte[] UltimaAtualizacao
        {
            get { return FUltimaAtualizacao; }
            set { FUltimaAtualizacao = value; }
        }

        /// <summary>
        /// número sequencial da carga da balança dentro da configuração desta comunicação
        /// </summary>
        public int NumeroCargaBalanca { get; set; }

        private void ConstroiClasse()
        {
            Tabela = "tbCfgComunicacaoBal";
            this.Chave = "CCB_CODIGO";
        }

        /// <summary>
        /// Loads only the first row of the first table, so extra rows are ignored and a DataSet
        /// with no tables throws. With no rows, LimpaCampos raises the empty-record event first,
        /// and the data-updated event at the end still fires, so listeners get both, in that order.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["CCB_CODIGO"].ToString();
                CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
                CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                // The code is cast to the enum without a range check, so an unknown ECB_CODIGO
                // becomes an enum value with no named member.
                CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                // This is a direct cast, so the column must hold a byte array, and a DBNull value
                // throws InvalidCastException.
                UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                // Unlike the other columns, the load number is read through DBNullAsInt, with 0
                // passed as its argument.
                this.NumeroCargaBalanca = dr["CCB_NUMERO_CARGA_BAL"].DBNullAsInt(0);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// CodigoEstadoBalanca is reset here too, so after clearing it holds no previous state.
        /// </summary>
        public override void LimpaCampos()
        {
            // Codigo becomes an empty string, not null.
            Codigo = String.Empty;
            CodConfComunicacao = 0;
            CodigoBalanca = 0;
            CodigoEstadoBalanca = 0;
            NumeroTentativas = 0;
            PercentualProgresso = 0;
            UltimaAtualizacao = new byte[0];
            this.NumeroCargaBalanca = 0;

            // This event also fires when AtualizaDados finds no row, just before that method's own
            // data-updated event.
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] ret;
            ret = new SqlParameter[7];
            ret[0] = new SqlParameter("@CCB_CODIGO", Codigo);
            ret[1] = new SqlParameter("@CCO_CODIGO", CodConfComunicacao);
            ret[2] = new SqlParameter("@BAL_CODIGO", CodigoBalanca);
            // The enum is passed as an object, and SqlParameter infers the SQL type from the
            // enum's underlying integer type.
            ret[3] = new SqlParameter("@ECB_CODIGO", CodigoEstadoBalanca);
            ret[4] = new SqlParameter("@CCB_TENTATIVA", NumeroTentativas);
            ret[5] = new SqlParameter("@CCB_PERC_PROGRESSO", PercentualProgresso);
            ret[6] = new SqlParameter("@CCB_NUMERO_CARGA_BAL", this.NumeroCargaBalanca);
            return ret;
        }

        /// <summary>
        /// Returns the scale codes for one configuration. When dsDadosCfg is null it queries the
        /// database; otherwise it reads the table named after Tabela, as added by
        /// ExportaCfgAgendamento.
        /// </summary>
        public List<int> ConsultaCodBalancasConfComunicacaoBalanca(int codigoConfComunicacao, DataSet dsDadosCfg = null)
        {
            DataSet dsBalancas = null;
            List<int> retorno;

            if (dsDadosCfg == null)
            {
                var parms = new[] { new SqlParameter("@CCO_CODIGO", codigoConfComunicacao) };
                dsBalancas = Seleciona("consultaCodBalancasConfComunicacaoBalanca", parms);
            }
            else
            {
                // If the supplied DataSet lacks that table, dsBalancas stays null and the method
                // returns an empty list, with no fallback to the database.
                if (dsDadosCfg.Tables.Contains(this.Tabela))
                {
                    dsBalancas = new DataSet();
                    // Merging into a fresh DataSet puts the rows at Tables[0] in both branches, so
                    // the loop below handles either source the same way.
                    dsBalancas.Merge(dsDadosCfg.Tables[this.Tabela]);
                }
            }

            retorno = new List<int>();

            if (dsBalancas != null && dsBalancas.Tables.Count > 0 && dsBalancas.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsBalancas.Tables[0].Rows)
                {
                    bool confereConf = true;
                    // The filter applies only when the rows carry CCO_CODIGO, and without that
                    // column every row counts. Example: rows (CCO 5, BAL 10) and (CCO 6, BAL 11)
                    // with codigoConfComunicacao 5 give [10].
                    if (dr.Table.Columns.Contains("CCO_CODIGO"))
                        confereConf = (Convert.ToInt32(dr["CCO_CODIGO"]) == codigoConfComunicacao);

                    // Codes are not deduplicated, so two rows for the same scale add its code
                    // twice.
                    if (confereConf)
                        retorno.Add(Convert.ToInt32(dr["BAL_CODIGO"]));

                }
            }
            return retorno;
        }

        /// <summary>
        /// Builds one new business object per returned row through montaNegocio, and an empty
        /// result gives an empty list rather than null. configuracao is dereferenced, so it must
        /// not be null.
        /// </summary>
        public List<ConfComunicacaoBalancaNegocio> ConsultaConfComunicacaoBalanca(ConfiguracaoComunicacaoTO configuracao)
        {
            SqlParameter[] parms;

            parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@CCO_CODIGO", configuracao.Codigo);

            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parms);

            List<ConfComunicacaoBalancaNegocio> lstConf = new List<ConfComunicacaoBalancaNegocio>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstConf.Add(montaNegocio(dr));
                }
            }

            return lstConf;
        }

        /// <summary>
        /// Copies the same columns AtualizaDados reads into a new instance that shares this
        /// instance's business unit, and raises no events on either object.
        /// </summary>
        private ConfComunicacaoBalancaNegocio montaNegocio(DataRow dr)
        {
            var tmp = new ConfComunicacaoBalancaNegocio(this.NumeroUnidadeNegocio);

            tmp.Codigo = dr["CCB_CODIGO"].ToString();
            tmp.CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
            tmp.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            tmp.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
            tmp.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
            tmp.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
            tmp.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
            tmp.NumeroCargaBalanca = dr["CCB_NUMERO_CARGA_BAL"].DBNullAsInt(0);
            return tmp;
        }

        /// <summary>
        /// Runs the same query as ConsultaConfComunicacaoBalanca, but returns DTOs keyed by scale
        /// code as a string, each with the state text from ECB_DESCRICAO.
        /// </summary>
        public IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao)
        {
            SqlParameter[] parms;

            parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@CCO_CODIGO", codConfiguracaoComunicacao);

            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parms);

            IDictionary<string, ConfComBalancaTO> lstConf = new Dictionary<string, ConfComBalancaTO>();

            ConfComBalancaTO confComBalancaTo = null;

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    confComBalancaTo = new ConfComBalancaTO();
                    confComBalancaTo.Codigo = dr["BAL_CODIGO"].ToString();
                    confComBalancaTo.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                    confComBalancaTo.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                    confComBalancaTo.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                    confComBalancaTo.DescricaoEstadoBalanca = dr["ECB_DESCRICAO"].ToString();

                    // Dictionary.Add throws ArgumentException when two rows share a BAL_CODIGO, so
                    // the query must return at most one row per scale.
                    lstConf.Add(confComBalancaTo.Codigo, confComBalancaTo);
                }
            }

            return lstConf;
        }

        internal List<ConfComunicacaoBalancaTO> selecionaConfComunicacaoBalPorCodigoComunicacao(int codigoConfiguracaoComunicacao)
        {
            ConfComunicacaoBalancaTO confComBalancaTo;
            SqlParameter[] parms;
            parms = ObtemParametros();

            List<ConfComunicacaoBalancaTO> lstConf = new List<ConfComunicacaoBalancaTO>();

            // Replacing the whole element at index 1, which ObtemParametros fills with
            // @CCO_CODIGO, leaves the other six parameters as built.
            parms[1] = new SqlParameter("@CCO_CODIGO", codigoConfiguracaoComunicacao);

            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parms);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    confComBalancaTo = new ConfComunicacaoBalancaTO();

                    confComBalancaTo.Codigo = dr["CCB_CODIGO"].ToString();
                    confComBalancaTo.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                    confComBalancaTo.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                    confComBalancaTo.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                    confComBalancaTo.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                    confComBalancaTo.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);

                    lstConf.Add(confComBalancaTo);
                }
            }

            return lstConf;
        }

        /// <summary>
        /// Overwrites this instance's CodConfComunicacao before deleting, and the new value stays
        /// on the object after the call. The other six parameters carry whatever the fields hold at
        /// that moment.
        /// </summary>
        public void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            // Convert.ToInt32 throws if the TO's Codigo cannot be converted to an integer.
            CodConfComunicacao = Convert.ToInt32(configuracaoComunicacaoTO.Codigo);
            Executa("excluirPorCodigoConfComunicacao", ObtemParametros(), false);
        }

        /// <summary>
        /// Maps only the first row for the scale and returns null when there is none. Unlike the
        /// other readers, it also fills the state description and the processing date from
        /// FLC_DATA.
        /// </summary>
        public ConfComunicacaoBalancaTO selecionaConfComunicacaoBalPorCodigoBalanca(int codigoBalanca)
        {
            ConfComunicacaoBalancaTO confComBalancaTo = null;
            SqlParameter[] parms;

            parms = null;

            parms = new SqlParameter[1];

            parms[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoBalanca", parms);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                confComBalancaTo = new ConfComunicacaoBalancaTO();
                DataRow dr = ds.Tables[0].Rows[0];

                confComBalancaTo.Codigo = dr["CCB_CODIGO"].ToString();
                confComBalancaTo.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                confComBalancaTo.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                confComBalancaTo.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                confComBalancaTo.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                confComBalancaTo.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                confComBalancaTo.DescricaoEstadoBalanca = (dr["ECB_DESCRICAO"]).ToString();
                confComBalancaTo.DataProcessamento = Convert.ToDateTime(dr["FLC_DATA"]);
            }

            return confComBalancaTo;
        }

        /// <summary>
        /// Runs the parameterless stored procedure spEstadoComunicacao directly on the inherited
        /// connection. SqlDataAdapter.Fill opens a closed connection itself and closes it again
        /// afterwards. Only the first row is mapped, and an empty result returns null.
        /// </summary>
        public SPEstadoComunicacaoTO selecionaEstadoComunicacao()
        {
            SPEstadoComunicacaoTO spEstadoComunicacaoTO = null;

            SqlCommand cmd = new SqlCommand("spEstadoComunicacao", Conexao);

            cmd.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);

            DataSet ds = new DataSet();
            dataAdapter.Fill(ds);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                spEstadoComunicacaoTO = new SPEstadoComunicacaoTO();

                DataRow dr = ds.Tables[0].Rows[0];

                spEstadoComunicacaoTO.Balanca = dr["Balanca"].ToString();
                spEstadoComunicacaoTO.PercentualProgresso = Convert.ToInt32(dr["Percentual"]);
                spEstadoComunicacaoTO.CodigoEstado = Convert.ToInt32(dr["Estado"]);
                spEstadoComunicacaoTO.DescricaoEstado = dr["Descricao"].ToString();
                spEstadoComunicacaoTO.DataProcessamento = Convert.ToDateTime(dr["Data"]);
            }

            return spEstadoComunicacaoTO;
        }

        /// <summary>
        /// Turns each row of ListaTransmissoes into an EDetalheComunicacao, reading numbers through
        /// DBNullAsInt and the address through NullAsString. A null or empty table gives an empty
        /// list.
        /// </summary>
        public IEnumerable<EDetalheComunicacao> ObtemDetalheDaComunicacao(int codigoDaComunicacao)
        {
            var retorno = new List<EDetalheComunicacao>();

            DataTable tabelaComDetalhe = this.ListaTransmissoes(codigoDaComunicacao);

            if (tabelaComDetalhe != null && tabelaComDetalhe.Rows.Count > 0)
            {
                foreach (DataRow dr in tabelaComDetalhe.Rows)
                {
                    EDetalheComunicacao det = new EDetalheComunicacao();

                    // The union's columns take their lower-case names from its first select.
                    // DataRow lookup by name falls back to a case-insensitive match, so BAL_CODIGO
                    // finds bal_codigo. For the row from the second select, this reads 0.
                    det.CodioBalanca = dr["BAL_CODIGO"].DBNullAsInt();
                    det.Tentativa = dr["CCB_TENTATIVA"].DBNullAsInt();
                    det.PercentualConcluido = dr["CCB_PERC_PROGRESSO"].DBNullAsInt();
                    det.EstadoComunicacao = dr["ECB_CODIGO"].DBNullAsInt();
                    det.EnderecoIp = dr["BAL_ENDERECO_IP"].NullAsString();

                    retorno.Add(det);
                }
            }

            return retorno;
        }

        /// <summary>
        /// For one configuration, returns the row with the highest ccb_codigo for each scale, plus
        /// at most one row, the one with the highest cb3_codigo, from tbCfgComunicacaoBalMGV3.
        /// </summary>
        public DataTable ListaTransmissoes(int codigoDaSolicitacao)
        {
            try
            {
                // The connection is opened here, and the finally block calls FinalizaConexao even
                // when the query throws.
                AbreConexao();

                // The second select puts 0 in the scale-code and port columns and puts @redeMgv3
                // in the IP column. That text comes from tbTextoIdioma for the language flagged as
                // default. Its values appear under the first select's names, for example
                // cb3_tentativa as ccb_tentativa. TOP 1 applies only to that select, and ORDER BY
                // 2 sorts the whole union by scale code. The int argument fills both {0} slots.
                string SQL =
                    String.Format(
                        @"declare @redeMgv3 varchar(50);
                        set @redeMgv3 = (select tid_Texto from tbTextoIdioma where tid_num = 116701 and idm_codigo = 
                                         (select top 1 idm_codigo from tbidioma where idm_default = 1));

                        select  ccb_codigo, 
                                tbcfgComunicacaoBal.bal_codigo, 
                                ccb_tentativa, 
                                ccb_perc_progresso, 
                                bal_endereco_Ip,
                                bal_porta_comunicacao,
                                ecb_descricao,
                                tbcfgComunicacaoBal.ecb_codigo
                        from tbcfgComunicacaoBal WITH (NOLOCK) 
                                inner join tbbalanca WITH (NOLOCK) 
                                    on tbBalanca.bal_codigo = tbcfgComunicacaoBal.bal_codigo
                                inner join tbEstadoComunicacaoBal WITH (NOLOCK) 
                                    on tbEstadoComunicacaoBal.ecb_codigo = tbcfgComunicacaoBal.ecb_codigo
                        where tbcfgComunicacaoBal.ccb_codigo = (select  max(ccb_codigo) from tbcfgComunicacaoBal tb 
				                        where tb.bal_codigo = tbcfgComunicacaoBal.bal_codigo and 
                                              tb.cco_codigo = tbcfgComunicacaoBal.cco_codigo) 
                                      and CCO_CODIGO = {0}
                        
                        UNION ALL
                        
                        select top 1 cb3_codigo, 
                                    0, 
                                    cb3_tentativa,
                                    cb3_perc_progresso, 
                                    @redeMgv3 ,
                                    0,
                                    ecb_descricao,
                                    tbEstadoComunicacaoBal.ecb_codigo
                        from  tbCfgComunicacaoBalMGV3 WITH (NOLOCK) 
                            inner join tbEstadoComunicacaoBal WITH (NOLOCK) 
                                    on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBalMGV3.ecb_codigo 
                        where tbCfgComunicacaoBalMGV3.cb3_codigo = (select  max(cb3_codigo) from tbCfgComunicacaoBalMGV3 tb where tb.cco_codigo = tbCfgComunicacaoBalMGV3.cco_codigo) 
                                                            and   CCO_CODIGO = {0}
                        order by 2 "
                        ,
                        codigoDaSolicitacao);


                // The adapter sends the whole text as one batch, so the variable declared at the
                // top is still in scope when the union runs.
                SqlDataAdapter comando = new SqlDataAdapter(SQL, Conexao);
                DataTable ret = new DataTable();
                comando.Fill(ret);

                return ret;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Adiciona as tabelas de configuração de agendamento para exportarmos todas de uma vez só
        /// </summary>
        /// <param name="ds"></param>
        public void ExportaCfgAgendamento(DataSet ds)
        {
            // Runs the named query with no parameters, passing null typed as SqlParameter[].
            var ret = this.Seleciona("consultaDadosParaExportarNoWizard", (SqlParameter[])null);
            // Tables.Add creates an empty table named after Tabela, and throws
            // DuplicateNameException if the DataSet already has one with that name. Merge then
            // copies the schema and rows of the query's first table into it.
            // ConsultaCodBalancasConfComunicacaoBalanca reads this same table back.
            ds.Tables.Add(this.Tabela).Merge(ret.Tables[0]);
        }
    }
}
