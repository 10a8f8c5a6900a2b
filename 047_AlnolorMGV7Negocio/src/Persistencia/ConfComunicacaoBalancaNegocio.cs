/*
 * Maps rows of the tbCfgComunicacaoBal table, keyed by CCB_CODIGO, to and from a per-scale
 * communication record, and answers the read queries built on that table. The instance holds one
 * current record in its fields. AtualizaDados fills those fields from the first row of a DataSet,
 * or clears them through LimpaCampos when there is no row. ObtemParametros turns the fields back
 * into eleven SQL parameters. Most query methods run a named selection through Seleciona and copy
 * each row into a new object (a ConfComunicacaoBalancaNegocio, ConfComunicacaoBalancaTO,
 * ConfComBalancaTO or EDetalheComunicacao) without changing the current record.
 * ExcluirPorCodigoConfComunicacao is the exception: it writes CodConfComunicacao before executing.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.Componentes;


namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class ConfComunicacaoBalancaNegocio : AbstractNegocio, IConfComunicacaoBalancaNegocio
    {
        #region Campos
        private int FCodConfComunicacao;
        private int FCodigoBalanca;
        /// <summary>
        /// Starts as an empty array rather than null, so UltimaAtualizacao can be read before any
        /// load; LimpaCampos resets it the same way.
        /// </summary>
        private byte[] FUltimaAtualizacao = new byte[0];
        private int FTempoTransmissao;
        /// <summary>
        /// Filled by casting the integer ECB_CODIGO to the enum; LimpaCampos sets it to 0.
        /// </summary>
        private EstadoComunicacaoBalancaEnum FCodigoEstadoBalanca;
        private int FNumeroTentativas;
        private int FPercentualProgresso;
        /// <summary>
        /// Nullable, and ObtemParametros sends a null here as DBNull; LimpaCampos sets the current
        /// time instead of null.
        /// </summary>
        private DateTime? FDataInicial;
        /// <summary>
        /// Null after LimpaCampos, so a cleared record is saved with no final date.
        /// </summary>
        private DateTime? FDataFinal;

        #endregion

        #region Propriedades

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

        public int TempoTransmissao
        {
            get { return FTempoTransmissao; }
            set { FTempoTransmissao = value; }
        }

        public EstadoComunicacaoBalancaEnum CodigoEstadoBalanca
        {
            get { return FCodigoEstadoBalanca; }
            set { FCodigoEstadoBalanca = value; }
        }

        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }

        public int PercentualProgresso
        {
            get { return FPercentualProgresso; }
            set { FPercentualProgresso = value; }
        }

        public byte[] UltimaAtualizacao
        {
            get { return FUltimaAtualizacao; }
            set { FUltimaAtualizacao = value; }
        }

        public System.Nullable<DateTime> DataInicial
        {
            get { return this.FDataInicial; }
            set { this.FDataInicial = value; }
        }

        public System.Nullable<DateTime> DataFinal
        {
            get { return this.FDataFinal; }
            set { this.FDataFinal = value; }
        }

        /// <summary>
        /// Read through DBNullAsInt, unlike most integer columns, which go through Convert.ToInt32.
        /// </summary>
        public int NumeroCargaBalanca
        {
            get;
            set;
        }

        // Para consulta do DMP
        public string DadosDMP { get; set; }

        #endregion //Propriedades

        #region Metodos

        /// <summary>
        /// Both constructors call this so that Tabela and Chave are set before any base-class work.
        /// ConsultaCodBalancasConfComunicacaoBalanca and ExportaCfgAgendamento also use Tabela as
        /// the name of the DataTable they look up or create.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbCfgComunicacaoBal";
            Chave = "CCB_CODIGO";
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public ConfComunicacaoBalancaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Passes the business unit to the base class. MontaNegocio uses this constructor, so
        /// objects built from query rows share this instance's NumeroUnidadeNegocio.
        /// </summary>
        public ConfComunicacaoBalancaNegocio(int unidadeNegocio):base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Role to set class fields inside a dataset.
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Indexing Tables[0] needs the DataSet to hold at least one table. Only the first row
            // is read and any further rows are ignored; an empty table clears the fields instead.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];

                // The key is kept as a string, and LimpaCampos resets it to string.Empty.
                Codigo = linha["CCB_CODIGO"].ToString();
                CodConfComunicacao = Convert.ToInt32(linha["CCO_CODIGO"]);
                CodigoBalanca = Convert.ToInt32(linha["BAL_CODIGO"]);
                // The integer is cast to the enum without checking that the value is a defined
                // member.
                CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum) Convert.ToInt32(linha["ECB_CODIGO"]);
                // Convert.ToInt32 throws on DBNull, so CCB_TENTATIVA, CCB_PERC_PROGRESSO and the
                // other columns read this way must be filled in the source row.
                NumeroTentativas = Convert.ToInt32(linha["CCB_TENTATIVA"]);
                PercentualProgresso = Convert.ToInt32(linha["CCB_PERC_PROGRESSO"]);
                // A direct cast, so the column must hold a byte array; a DBNull here raises
                // InvalidCastException.
                UltimaAtualizacao = (byte[])linha["CCB_ULTIMA_ATUALIZACAO"];
                NumeroCargaBalanca = linha["CCB_NUMERO_CARGA_BAL"].DBNullAsInt();
                TempoTransmissao = Convert.ToInt32(linha["CCB_TEMPOTRANSMISSAO"]);
                // The two date columns go through the nullable helper, so a database null becomes
                // a null DateTime? rather than an exception.
                DataInicial = linha["CCB_DATA_INICIAL"].DBNullAsDateTimeNullable();
                DataFinal = linha["CCB_DATA_FINAL"].DBNullAsDateTimeNullable();

                // Para consulta do DMP
                if (linha.Table.Columns.Contains("CCB_DADOS_DMP"))
                {
                    // Set only when the result set has a CCB_DADOS_DMP column. If the column is
                    // missing, DadosDMP keeps whatever value it had before this call, because
                    // nothing in this branch clears it.
                    DadosDMP = linha["CCB_DADOS_DMP"].DBNullAsString();
                }
            }
            else
            {
                LimpaCampos();
            }

            // Raised in both branches. On an empty table LimpaCampos has already raised
            // ChamaEventoCadastroVazio, so listeners get that event first and then this one.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Clears the class fields.
        /// </summary>
        public override void LimpaCampos()
        {
            // Returns every field to its empty state. The next ObtemParametros call then sends
            // these values, including the current time as the initial date.
            Codigo = string.Empty;
            CodConfComunicacao = 0;
            CodigoBalanca = 0;
            // The literal 0 converts implicitly to the enum, whether or not 0 names a defined
            // state.
            CodigoEstadoBalanca = 0;
            NumeroTentativas = 0;
            PercentualProgresso = 0;
            this.UltimaAtualizacao = new byte[0];
            this.TempoTransmissao = 0;
            this.NumeroCargaBalanca = 0;

            // Para consulta do DMP
            this.DadosDMP = null;

            // Sets the current local time, not null. A record saved right after clearing therefore
            // sends this moment as @CCB_DATA_INICIAL and DBNull as @CCB_DATA_FINAL.
            this.DataInicial = DateTime.Now;
            this.DataFinal = null;
            // Raised from inside LimpaCampos, so callers that clear directly also notify
            // listeners.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Returns an array of SqlParameter based on SQL statement.
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array size must equal the number of assignments below, which is eleven. Adding a
            // parameter without raising the size throws IndexOutOfRangeException. The position of
            // each entry also matters: selecionaConfComunicacaoBalPorCodigoComunicacao overwrites
            // slot 1, which must stay @CCO_CODIGO.
            SqlParameter[] parametros = new SqlParameter[11];
            int i = 0;
            // Each i++ stores into the current slot and then advances. Here Codigo goes to slot 0
            // and CodConfComunicacao to slot 1.
            parametros[i++] = new SqlParameter("@CCB_CODIGO", Codigo);
            parametros[i++] = new SqlParameter("@CCO_CODIGO", CodConfComunicacao);
            parametros[i++] = new SqlParameter("@BAL_CODIGO", CodigoBalanca);
            parametros[i++] = new SqlParameter("@ECB_CODIGO", CodigoEstadoBalanca);
            parametros[i++] = new SqlParameter("@CCB_TENTATIVA", NumeroTentativas);
            parametros[i++] = new SqlParameter("@CCB_PERC_PROGRESSO", PercentualProgresso);
            // UltimaAtualizacao has no parameter in this list, so nothing here writes it.
            parametros[i++] = new SqlParameter("@CCB_NUMERO_CARGA_BAL", this.NumeroCargaBalanca);
            //dados DMP
            parametros[i++] = new SqlParameter("@CCB_DADOS_DMP", this.DadosDMP.NullAsDBNull());

            // Tempo de transmissão
            parametros[i++] = new SqlParameter("@CCB_TEMPOTRANSMISSAO", this.TempoTransmissao);

            // A SqlParameter whose Value is null is not sent as SQL NULL, so DBNull.Value is the
            // default. It is replaced only when the nullable date has a value.
            object dataInicial = System.DBNull.Value;
            if (this.DataInicial.HasValue)
                dataInicial = this.DataInicial;

            // Same rule for the final date. After LimpaCampos this stays DBNull, while the initial
            // date carries DateTime.Now.
            object dataFinal = System.DBNull.Value;
            if (this.DataFinal.HasValue)
                dataFinal = this.DataFinal;

            // The two dates take slots 9 and 10, after the transmission time in slot 8.
            parametros[i++] = new SqlParameter("@CCB_DATA_INICIAL", dataInicial);
            parametros[i++] = new SqlParameter("@CCB_DATA_FINAL", dataFinal);
            
            // All eleven slots are filled at this point, in the order the callers that index the
            // array expect.
            return parametros;
        }

        /// <summary>
        /// Consulta Codigos de balancas por codigo comunicacao sem filtro de versao <= que palmtop
        /// </summary>
        /// <param name="codigoConfComunicacao"></param>
        /// <returns></returns>
        public List<int> ConsultaCodBalancasConfComunicacaoBalanca(int codigoConfComunicacao, DataSet dsDadosCfg = null)
        {
            // Stays null when a DataSet was passed without a table named Tabela. In that case the
            // method returns an empty list.
            DataSet dsListaRegistros = null;
            // With no DataSet given, the scale codes come from the database for this
            // configuration. Otherwise they come from the caller's copy of the tbCfgComunicacaoBal
            // table.
            if (dsDadosCfg == null)
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@CCO_CODIGO", codigoConfComunicacao);

                // Only @CCO_CODIGO is sent, so the named selection filters by configuration on the
                // server.
                dsListaRegistros = Seleciona("consultaCodBalancasConfComunicacaoBalanca", parametros);
            }
            else
            {
                // Nao esvazia a tabela recebida por parametro, caso contrario ela seria alterada no programa
                if (dsDadosCfg.Tables.Contains(Tabela))
                {
                    // Merge copies the caller's table into a new DataSet, so reading it here never
                    // changes the DataSet the caller still holds.
                    dsListaRegistros = new DataSet();
                    // After the merge, the copied table is Tables[0] of the new DataSet, which the
                    // loop below reads.
                    dsListaRegistros.Merge(dsDadosCfg.Tables[Tabela]);
                }
            }
                        
            // Returned empty rather than null when there are no rows.
            List<int> listaCodigoBalanca = new List<int>();

            // Checks for null, a missing table and an empty table in one step, since either source
            // can yield any of these.
            if (dsListaRegistros != null && dsListaRegistros.Tables.Count > 0 && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsListaRegistros.Tables[0].Rows)
                {
                    // não desejamos este código pois foi eliminado em uma mesma configuração
                    bool registroValido = true;

                    // SÓ CARGA INCREMENTAL
                    if (dr.Table.Columns.Contains("CCO_CODIGO"))
                    {
                        // Applies only when the rows carry CCO_CODIGO. For example, with
                        // codigoConfComunicacao 5 and rows (CCO 5, BAL 10) and (CCO 7, BAL 11),
                        // only 10 is kept. Without the column, every row is accepted.
                        registroValido = Convert.ToInt32(dr["CCO_CODIGO"]) == codigoConfComunicacao;
                    }

                    if (registroValido)
                    {
                        // Duplicates are not removed: two valid rows for the same scale add its
                        // code twice.
                        listaCodigoBalanca.Add(Convert.ToInt32(dr["BAL_CODIGO"]));
                    }
                }
            }
            // Order follows the row order of the source table.
            return listaCodigoBalanca;
        }

        /// <summary>
        /// Consulta ConfComunicacaoBalanca dado um objeto configuração de comunicação
        /// </summary>
        /// <param name="configuracao"></param>
        /// <returns></returns>
        public List<ConfComunicacaoBalancaNegocio> ConsultaConfComunicacaoBalanca(ConfiguracaoComunicacaoTO configuracao)
        {
            // Reading configuracao.Codigo throws if configuracao is null.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", configuracao.Codigo);

            // Uses the same named selection as ConsultaStatusBalancas and
            // selecionaConfComunicacaoBalPorCodigoComunicacao, which map its rows differently.
            DataSet dsListaRegistros = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            List<ConfComunicacaoBalancaNegocio> listaConfComBal = new List<ConfComunicacaoBalancaNegocio>();

            if (dsListaRegistros.Tables.Count > 0 && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsListaRegistros.Tables[0].Rows)
                {
                    // Each row becomes a separate business object, so the current record of this
                    // instance is left unchanged.
                    listaConfComBal.Add(MontaNegocio(dr));
                }
            }

            // Empty when the selection returns no table or no rows.
            return listaConfComBal;
        }

        /// <summary>
        /// Obtém um DataRow válido e monta um objeto Negócio
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private ConfComunicacaoBalancaNegocio MontaNegocio(DataRow dr)
        {
            // The new object runs ConstroiClasse through its constructor and inherits this
            // instance's business unit.
            ConfComunicacaoBalancaNegocio confCom = new ConfComunicacaoBalancaNegocio(this.NumeroUnidadeNegocio);
            confCom.Codigo = dr["CCB_CODIGO"].ToString();
            confCom.CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
            confCom.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            confCom.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
            confCom.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
            confCom.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
            // As in AtualizaDados, the column must hold a byte array, because a DBNull fails the
            // cast.
            confCom.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
            confCom.NumeroCargaBalanca = dr["CCB_NUMERO_CARGA_BAL"].DBNullAsInt();
            
            // Para consulta do DMP
            if (dr.Table.Columns.Contains("CCB_DADOS_DMP"))
            {
                // Set only if the result set carries the column; otherwise the new object keeps
                // DadosDMP as null.
                confCom.DadosDMP = dr["CCB_DADOS_DMP"].DBNullAsString();
            }
            
            confCom.TempoTransmissao = Convert.ToInt32(dr["CCB_TEMPOTRANSMISSAO"]);
            confCom.DataInicial = dr["CCB_DATA_INICIAL"].DBNullAsDateTimeNullable();
            // Mirrors AtualizaDados column by column, so a column added there usually needs the
            // same line here.
            confCom.DataFinal = dr["CCB_DATA_FINAL"].DBNullAsDateTimeNullable();


            return confCom;
        }

        /// <summary>
        /// Realize the operation of save.
        /// </summary>
        /// <returns>bool</returns>
        public override bool Salva()
        {
            // Adds nothing to the base save; it only re-exposes it.
            return base.Salva();
        }
        
        /// <summary>
        /// Método que realiza uma consulta na tabela tbCfgComunicacaoBal 
        /// para trazer todas as balanças com o estado NOT NULL
        /// </summary>
        /// <returns>Lista de todos.</returns>       
        public List<ConfComunicacaoBalancaTO> SelecionaConfComunicacaoBalancaTO()
        {
            // Takes no parameters, so whatever filtering there is lives in the named
            // selecionarTodos selection.
            DataSet dsListaRegistros = Seleciona("selecionarTodos");

            List<ConfComunicacaoBalancaTO> lista = new List<ConfComunicacaoBalancaTO>();

            if (dsListaRegistros.Tables.Count > 0 && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsListaRegistros.Tables[0].Rows)
                {
                    ConfComunicacaoBalancaTO confComTO = new ConfComunicacaoBalancaTO();
                    confComTO.Codigo = dr["CCB_CODIGO"].ToString();
                    confComTO.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                    confComTO.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                    // Every row must carry a non-null byte array in CCB_ULTIMA_ATUALIZACAO.
                    confComTO.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                    confComTO.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                    confComTO.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                    // Converts to Int32 first and then widens to long, so values outside the Int32
                    // range throw even though the TO field is a long.
                    confComTO.TempoTransmissao = (long) Convert.ToInt32(dr["CCB_TEMPOTRANSMISSAO"]);
                    confComTO.DataInicial = dr["CCB_DATA_INICIAL"].DBNullAsDateTimeNullable();
                    confComTO.DataFinal = dr["CCB_DATA_FINAL"].DBNullAsDateTimeNullable();

                    lista.Add(confComTO);
                }
            }

            return lista;
        }

        /// <summary>
        /// Runs the same selecionarTodos selection and fills each TO exactly as
        /// SelecionaConfComunicacaoBalancaTO does. Nothing in this method filters or sorts by date,
        /// so any ordering comes from the selection itself.
        /// </summary>
        public List<ConfComunicacaoBalancaTO> SelecionaConfigPorData()
        {
            DataSet dsListaRegistros = Seleciona("selecionarTodos");

            List<ConfComunicacaoBalancaTO> lista = new List<ConfComunicacaoBalancaTO>();

            if (dsListaRegistros.Tables.Count > 0 && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsListaRegistros.Tables[0].Rows)
                {
                    ConfComunicacaoBalancaTO confComTO = new ConfComunicacaoBalancaTO();
                    confComTO.Codigo = dr["CCB_CODIGO"].ToString();
                    confComTO.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                    confComTO.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                    confComTO.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                    confComTO.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                    confComTO.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                    // Same Int32-then-long conversion as in SelecionaConfComunicacaoBalancaTO.
                    confComTO.TempoTransmissao = (long) Convert.ToInt32(dr["CCB_TEMPOTRANSMISSAO"]);
                    confComTO.DataInicial = dr["CCB_DATA_INICIAL"].DBNullAsDateTimeNullable();
                    confComTO.DataFinal = dr["CCB_DATA_FINAL"].DBNullAsDateTimeNullable();

                    lista.Add(confComTO);
                }
            }

            return lista;
        }

        /// <summary>
        /// Seleciona os status das balancas dada um codigo de configuração comunicacao.
        /// </summary>
        /// <param name="codConfiguracaoComunicacao">Codigo da configuracao de comunicacao</param>
        /// <returns>Status das Balancas. Chave = Codigo Balanca, Valor ConfComBalanca</returns>
        public IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao)
        {
            // The result is keyed by scale code, not by CCB_CODIGO.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", codConfiguracaoComunicacao);


            // The selection must return ECB_DESCRICAO for the mapping below to work.
            DataSet dsListaRegistros = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            IDictionary<string, ConfComBalancaTO> dictionaryStatus = new Dictionary<string, ConfComBalancaTO>();

            if (dsListaRegistros.Tables.Count > 0 && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                ConfComBalancaTO confComTO = null;
                foreach (DataRow dr in dsListaRegistros.Tables[0].Rows)
                {
                    confComTO = new ConfComBalancaTO();
                    // The TO's Codigo receives BAL_CODIGO, so here it holds the scale code rather
                    // than the record key.
                    confComTO.Codigo = dr["BAL_CODIGO"].ToString();
                    confComTO.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                    confComTO.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                    confComTO.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];
                    // Only the state description is copied; the state code itself is not.
                    confComTO.DescricaoEstadoBalanca = dr["ECB_DESCRICAO"].ToString();
                    // Dictionary.Add throws ArgumentException on a repeated key, so this relies on
                    // the selection returning at most one row per scale.
                    dictionaryStatus.Add(confComTO.Codigo, confComTO);
                }
            }
            // Returned empty rather than null when nothing is found.
            return dictionaryStatus;
        }

        /// <summary>
        /// Seleciona cfgsBalancas por codigoConfigComunicacao
        /// </summary>
        /// <param name="codigoConfiguracaoComunicacao">Codigo da confifuração comunicacao</param>
        /// <returns>Uma lista de cfg Balança</returns>
        internal List<ConfComunicacaoBalancaTO> selecionaConfComunicacaoBalPorCodigoComunicacao(int codigoConfiguracaoComunicacao)
        {
            // Starts from all eleven parameters of the current record, so the other ten carry
            // whatever values this instance's fields hold right now.
            SqlParameter[] parametros = this.ObtemParametros();

            List<ConfComunicacaoBalancaTO> listaConfCom = new List<ConfComunicacaoBalancaTO>();
            // Replaces slot 1, the @CCO_CODIGO built from CodConfComunicacao, with the argument.
            // This depends on the slot order in ObtemParametros.
            parametros[1] = new SqlParameter("@CCO_CODIGO", codigoConfiguracaoComunicacao);
            DataSet dsListaRegistros = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            if (dsListaRegistros.Tables.Count > 0 && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                ConfComunicacaoBalancaTO confComTO = null;
                foreach (DataRow dr in dsListaRegistros.Tables[0].Rows)
                {
                    confComTO = new ConfComunicacaoBalancaTO();
                    confComTO.Codigo = dr["CCB_CODIGO"].ToString();
                    confComTO.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                    confComTO.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                    confComTO.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];

                    confComTO.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                    confComTO.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                    // The transmission time is converted to Int32 and then widened to long, as in
                    // the other TO builders.
                    confComTO.TempoTransmissao = (long)Convert.ToInt32(dr["CCB_TEMPOTRANSMISSAO"]);
                    confComTO.DataInicial = dr["CCB_DATA_INICIAL"].DBNullAsDateTimeNullable();
                    confComTO.DataFinal = dr["CCB_DATA_FINAL"].DBNullAsDateTimeNullable();
                    listaConfCom.Add(confComTO);
                }
            }

            // Each row becomes a new TO, and the list is empty when there are no rows.
            return listaConfCom;

        }

        public void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            // Overwrites this instance's CodConfComunicacao. The value stays there after the call,
            // and Convert.ToInt32 throws if Codigo cannot be read as an integer.
            this.CodConfComunicacao = Convert.ToInt32(configuracaoComunicacaoTO.Codigo);
            // Sends the full eleven-parameter set built from the current fields, with the
            // configuration code just written into slot 1.
            this.Executa("excluirPorCodigoConfComunicacao", this.ObtemParametros(), false);
        }

        public ConfComunicacaoBalancaTO selecionaConfComunicacaoBalPorCodigoBalanca(int codigoBalanca)
        {
            // Stays null when the scale has no row, so callers must check for null.
            ConfComunicacaoBalancaTO confComTO = null;
            SqlParameter[] parametros = null;
            parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            DataSet dsRetorno = Seleciona("consultaConfComunicacaoBalancaPorCodigoBalanca", parametros);
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                confComTO = new ConfComunicacaoBalancaTO();
                // Only the first row is used if the selection returns several.
                DataRow dr = dsRetorno.Tables[0].Rows[0];

                confComTO.Codigo = dr["CCB_CODIGO"].ToString();
                confComTO.NumeroTentativas = Convert.ToInt32(dr["CCB_TENTATIVA"]);
                confComTO.PercentualProgresso = Convert.ToInt32(dr["CCB_PERC_PROGRESSO"]);
                confComTO.UltimaAtualizacao = (byte[])dr["CCB_ULTIMA_ATUALIZACAO"];

                confComTO.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                confComTO.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                // This query also returns ECB_DESCRICAO and FLC_DATA, which the other TO builders
                // do not read.
                confComTO.DescricaoEstadoBalanca = dr["ECB_DESCRICAO"].ToString();
                // Convert.ToDateTime throws on DBNull, so FLC_DATA must be filled for the returned
                // row.
                confComTO.DataProcessamento = Convert.ToDateTime(dr["FLC_DATA"]);
                confComTO.TempoTransmissao = (long)Convert.ToInt32(dr["CCB_TEMPOTRANSMISSAO"]);
                confComTO.DataInicial = dr["CCB_DATA_INICIAL"].DBNullAsDateTimeNullable();
                confComTO.DataFinal = dr["CCB_DATA_FINAL"].DBNullAsDateTimeNullable();
            }
            return confComTO;

        }

        public SPEstadoComunicacaoTO selecionaEstadoComunicacao()
        {

            // Returned as null when the procedure yields no row.
            SPEstadoComunicacaoTO estComunicacaoTO = null;

            // Builds the command on this.Conexao directly instead of going through Seleciona.
            // SqlDataAdapter.Fill opens a closed connection and closes it again afterwards.
            SqlCommand cmd = new SqlCommand("spEstadoComunicacao", this.Conexao);
            cmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter dt = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            dt.Fill(ds);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                estComunicacaoTO = new SPEstadoComunicacaoTO();
                // Only the first row of the first result set is mapped.
                DataRow dr = ds.Tables[0].Rows[0];

                estComunicacaoTO.Balanca = dr["Balanca"].ToString();
                estComunicacaoTO.PercentualProgresso = Convert.ToInt32(dr["Percentual"]);
                estComunicacaoTO.CodigoEstado = Convert.ToInt32(dr["Estado"]);
                estComunicacaoTO.DescricaoEstado = dr["Descricao"].ToString();
                estComunicacaoTO.DataProcessamento = Convert.ToDateTime(dr["Data"]);
            }
            return estComunicacaoTO;

        }        
        
        public IEnumerable<EDetalheComunicacao> ObtemDetalheDaComunicacao(int codigoDaComunicacao)
        {
            // Never null; the list is empty when ListaTransmissoes returns no rows.
            List<EDetalheComunicacao> lista = new List<EDetalheComunicacao>();

            DataTable detalhes = this.ListaTransmissoes(codigoDaComunicacao);
            if (detalhes != null && detalhes.Rows.Count > 0)
            {
                foreach (DataRow row in detalhes.Rows)
                {
                    EDetalheComunicacao item = new EDetalheComunicacao();

                    // Reads upper-case names from a query that selects lower-case columns.
                    // DataTable column lookup ignores case when no two columns differ only by
                    // case, so the names still match.
                    item.CodigoBalanca = Metodos.DBNullAsInt(row["BAL_CODIGO"]);
                    item.Tentativa = Metodos.DBNullAsInt(row["CCB_TENTATIVA"]);
                    item.PercentualConcluido = Metodos.DBNullAsInt(row["CCB_PERC_PROGRESSO"]);
                    item.EstadoComunicacao = Metodos.DBNullAsInt(row["ECB_CODIGO"]);
                    // For the extra row taken from tbCfgComunicacaoBalMGV3, this column holds the
                    // text read into @redeMgv3 rather than an address.
                    item.EnderecoIp = Metodos.NullAsString(row["BAL_ENDERECO_IP"]);

                    // This row's transmission time is 0, because the query supplies the literal 0
                    // for it.
                    item.TempoTransmissao = Metodos.DBNullAsInt(row["CCB_TEMPOTRANSMISSAO"]);

                    lista.Add(item);
                }

            }

            return lista;
        }
        
        /// <summary>
        /// Returns, for one configuration code, the latest record of each scale, plus at most one
        /// row from tbCfgComunicacaoBalMGV3.
        /// </summary>
        public DataTable ListaTransmissoes(int codigoDaSolicitacao)
        {
            try
            {
                // Opened here and released in the finally block, so the connection is closed again
                // even when the query or Fill throws.
                this.AbreConexao();
                // The first SELECT keeps, for each scale and configuration, the row with the
                // highest ccb_codigo. The second adds a single row with bal_codigo 0 and zeros for
                // port and time. "order by 2" sorts by bal_codigo, so that row comes before any
                // positive scale codes. The integer argument is formatted straight into the SQL
                // text as {0}. The result's column names come from the first SELECT.
                SqlDataAdapter myAdapter = new SqlDataAdapter(string.Format(@"declare @redeMgv3 varchar(50);
  set @redeMgv3 = (select tid_Texto from tbTextoIdioma where tid_num = 116701 and idm_codigo =
                  (select top 1 idm_codigo from tbidioma where idm_default = 1));
  select  ccb_codigo,
         tbcfgComunicacaoBal.bal_codigo,
         ccb_tentativa,
         ccb_perc_progresso,
         bal_endereco_Ip,
         bal_porta_comunicacao,
         ecb_descricao,
         tbcfgComunicacaoBal.ecb_codigo,
         ccb_tempotransmissao
from tbcfgComunicacaoBal WITH (NOLOCK)
inner join tbbalanca WITH (NOLOCK) on tbBalanca.bal_codigo = tbcfgComunicacaoBal.bal_codigo
inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbcfgComunicacaoBal.ecb_codigo
where tbcfgComunicacaoBal.ccb_codigo = (select  max(ccb_codigo)
from tbcfgComunicacaoBal tb 
								where tb.bal_codigo = tbcfgComunicacaoBal.bal_codigo and 
                                      tb.cco_codigo = tbcfgComunicacaoBal.cco_codigo) 
      and   CCO_CODIGO = {0}

  UNION ALL

  select top 1 cb3_codigo,
        0, 
        cb3_tentativa, cb3_perc_progresso, 
        @redeMgv3 ,0, ecb_descricao, tbEstadoComunicacaoBal.ecb_codigo, 0
from  tbCfgComunicacaoBalMGV3 WITH (NOLOCK)
inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBalMGV3.ecb_codigo
where tbCfgComunicacaoBalMGV3.cb3_codigo = (select  max(cb3_codigo)
from tbCfgComunicacaoBalMGV3 tb
            where tb.cco_codigo = tbCfgComunicacaoBalMGV3.cco_codigo) 
      and   CCO_CODIGO = {0}

order by 2 ", codigoDaSolicitacao), this.Conexao);
                DataTable cdsProdutosSel = new DataTable();
                // Fill opens nothing here, because AbreConexao has already opened the connection.
                myAdapter.Fill(cdsProdutosSel);
                return cdsProdutosSel;
            }
            finally
            {
                this.FinalizaConexao();
            }
        }
        
        public void ExportaCfgAgendamento(DataSet ds)
        {
            // Passes no parameters. Tables[0] of the result must exist, or the merge below throws.
            DataSet ds2 = this.Seleciona("consultaDadosParaExportarNoWizard", null);
            // não pode inserir a segunda coluna em um DataTable que já existe e vincula tabela em dataset
            ds.Tables.Add(this.Tabela).Merge(ds2.Tables[0]);
        }

        #endregion //Metodos

        #region IConfComunicacaoNegocio
        /// <summary>
        /// Each ICadastro member forwards to the base member of the same name. As explicit
        /// implementations, these members are reachable only through an ICadastro-typed reference.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        System.Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }
        /// <summary>
        /// The navigation and listing methods add no logic; every call passes its arguments
        /// straight to the base class.
        /// </summary>
        void ICadastro.Anterior(System.Data.SqlClient.SqlTransaction transacao) => base.Anterior(transacao);
        System.Data.DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) => base.ListaRegistros(baixarNivelIsolamento);
        System.Data.DataSet ICadastro.ListaRegistros(System.Data.SqlClient.SqlTransaction transacao, bool baixarNivelIsolamento) => base.ListaRegistros(transacao, baixarNivelIsolamento);
        System.Data.DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        void ICadastro.Primeiro(System.Data.SqlClient.SqlTransaction transacao) => base.Primeiro(transacao);
        void ICadastro.Proximo(System.Data.SqlClient.SqlTransaction transacao) => base.Proximo(transacao);
        string ICadastro.ProximoCodigoParaCadastro(System.Data.SqlClient.SqlTransaction transaction, bool campoInteiro) => base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        int ICadastro.QuantidadeRegistros(System.Data.SqlClient.SqlTransaction transacao) => base.QuantidadeRegistros(transacao);
        int ICadastro.RetornaChecksumTabela(System.Data.SqlClient.SqlTransaction transacao) => base.RetornaChecksumTabela(transacao);
        void ICadastro.Ultimo(System.Data.SqlClient.SqlTransaction transacao) => base.Ultimo(transacao);
        bool ICadastro.ValidaChave(int Codigo) => base.ValidaChave(Codigo);
        #endregion
        #region IAcessoBanco
        /// <summary>
        /// The IAcessoBanco members follow the same pattern: explicit implementations that only
        /// forward to the base class properties and methods of the same name.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado{ get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao{ get => base.StringConexao; set => base.StringConexao = value; }
        System.Data.SqlClient.SqlConnection IAcessoBanco.Conexao{ get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro{ get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction{ get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz{ get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio{ get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }
        /// <summary>
        /// The forwarded AbreConexao is the same base method that ListaTransmissoes calls directly.
        /// </summary>
        void IAcessoBanco.AbreConexao() => base.AbreConexao();
        void IAcessoBanco.CarregaCamposListaRegistro(System.Data.DataSet dsTraduzido) => base.CarregaCamposListaRegistro(dsTraduzido);
        System.DateTime IAcessoBanco.DataEHoraServidor() => base.DataEHoraServidor();
        int IAcessoBanco.ExecutaComando(string comandoSQL, System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> parametros) => base.ExecutaComando(comandoSQL, parametros);
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) => base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, System.Data.SqlClient.SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) => base.ListaRegistros(Query, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, System.Data.SqlClient.SqlTransaction Transacao, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        System.Data.DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) => base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        string IAcessoBanco.RetornaStringConexaoAtual() => base.RetornaStringConexaoAtual();
        #endregion
    }
}
