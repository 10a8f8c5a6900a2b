/*
 * Reads and writes the history table tbHistoricoSenhaAtendimento of the logged-in store database
 * and turns its rows into value objects for single-record lookups, management grids, summary
 * counts and day-based reports. Writes go through SalvaSenha, IncrementaRepeticao, LimparSenhas
 * and ZeraSenhas. Reads use the inherited helpers ListaRegistros, Seleciona and ExecutaEscalar, or
 * open their own SqlConnection on InformacoesMIT.LojaLogadaConnectionString, or go through
 * FuncoesBanco.ExecutaComando. Each query names its output columns with aliases that a private
 * ...ByDataRow mapper reads back by name, so a query and its mapper must change together. Wait
 * times are graded against LimiteSenhaAbaixo and LimiteSenhaAcima of ConfiguracaoVO, and
 * abandonment is counted against AbandonoRepeticoes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns
{
    public class HistoricoSenhaAtendimento : CadastroBaseMIT
    {
        #region Propriedades

        /// <summary>
        /// Holds the record whose fields ObtemParametros turns into SQL parameters. The public
        /// ListaHistorico(string) overload therefore binds its query to whatever this object holds
        /// at call time.
        /// </summary>
        public HistoricoSenhaAtendimentoVO Entidade { get; set; }

        #endregion

        #region Eventos

        /// <summary>
        /// These three overrides only declare the base class events. Nothing in this file raises
        /// them directly; errors here are reported through MensagemErroCadastro and
        /// InvocaErroCadastro instead.
        /// </summary>
        public override event EventHandler OnCadastroVazio;

        public override event EventHandler OnDadoAtualizado;

        public override event EventHandler OnErroCadastro;

        #endregion

        #region Construtor

        public HistoricoSenhaAtendimento()
        {
            // Starts with an empty record so that ObtemParametros can read its fields before any
            // caller has filled it.
            Entidade = new HistoricoSenhaAtendimentoVO();
            // Tabela takes the name from the tbHistoricoSenhaAtendimento descriptor. The
            // ListaRegistros calls below pass it as the source table.
            Tabela = new tbHistoricoSenhaAtendimento().Nome;
            // Chave names the column HSA_SEQUENCIAL. Several queries in this file also order by or
            // select on that column to find the newest rows.
            Chave = "HSA_SEQUENCIAL";
        }

        #endregion

        #region Métodos

        #region Consulta

        /// <summary>
        /// Returns the service types of the newest rows for one department or player, taking at
        /// most quantidade rows in descending HSA_SEQUENCIAL order. For example, with quantidade 3
        /// and matching rows 7, 8 and 9, it returns the types of 9, 8 and 7 in that order. When
        /// nothing matches it returns null rather than an empty list, so callers must test for
        /// null.
        /// </summary>
        public List<EnumTipoAtendimento> GetUltimosTiposPorQuantidade(int quantidade, int idDispositivo, TipoEnvioSenhaEnum tipoEnvioSenha)
        {
            // The filter stays empty when tipoEnvioSenha is neither PorDepto nor PorMitPlayer, and
            // idDispositivo is then not used at all.
            string filtro = string.Empty;

            // For department sending, idDispositivo is matched against DPT_SEQUENCIAL; for player
            // sending, it is matched against MPL_SEQUENCIAL. The value is written into the filter
            // text as an integer, for example DPT_SEQUENCIAL = 4.
            if (tipoEnvioSenha == TipoEnvioSenhaEnum.PorDepto)
                filtro = string.Format("{0} = {1}", "DPT_SEQUENCIAL", idDispositivo);
            else if (tipoEnvioSenha == TipoEnvioSenhaEnum.PorMitPlayer)
                filtro = string.Format("{0} = {1}", "MPL_SEQUENCIAL", idDispositivo);

            // Only HSA_TIPO is selected, limited by TOP. For example, quantidade 5 gives the
            // select list TOP(5) HSA_TIPO, ordered by HSA_SEQUENCIAL DESC.
            DataSet ds = ListaRegistros(string.Format("TOP({0}) {1}", quantidade, "HSA_TIPO"), Tabela, filtro, "HSA_SEQUENCIAL DESC", false);

            List<EnumTipoAtendimento> tipos = new List<EnumTipoAtendimento>();

            // Both checks are needed. A DataSet with no table, or a table with no rows, falls
            // through to the null result below.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // GetTipoAtendimentoByDataRow reads only HSA_TIPO, which is the single column
                    // this query returns. The full GetHistoricoByDataRow mapper would throw on the
                    // columns that are absent here.
                    tipos.Add(GetTipoAtendimentoByDataRow(row).TipoAtendimento);
                }

                return tipos;
            }

            return null;
        }

        /// <summary>
        /// Returns the newest row not flagged HSA_DESISTIR for the given player or department. For
        /// any other tipoEnvio it searches the whole table, and numeroAssociado (default 0) is then
        /// ignored. Returns null when no row qualifies.
        /// </summary>
        public HistoricoSenhaAtendimentoVO GetUltimoPorTipoEnvio(TipoEnvioSenhaEnum tipoEnvio, int numeroAssociado = 0)
        {
            DataSet ds;
            // The three branches build the same TOP 1 * request. They differ only in the device
            // column added to the filter.
            switch (tipoEnvio)
            {
                case TipoEnvioSenhaEnum.PorMitPlayer:
                    // HSA_DESISTIR <> 1 skips rows marked as given up. The ordering text '1 DESC'
                    // is an ordinal: SQL Server reads ORDER BY 1 as the first column of the select
                    // list, which here is the first column of the table.
                    ds = ListaRegistros("TOP 1 *", Tabela, "MPL_SEQUENCIAL = " + numeroAssociado + " AND HSA_DESISTIR <> 1", "1 DESC");
                    break;
                case TipoEnvioSenhaEnum.PorDepto:
                    ds = ListaRegistros("TOP 1 *", Tabela, "DPT_SEQUENCIAL = " + numeroAssociado + " AND HSA_DESISTIR <> 1", "1 DESC");
                    break;
                default:
                    ds = ListaRegistros("TOP 1 *", Tabela, "HSA_DESISTIR <> 1", "1 DESC");
                    break;
            }

            // Only the first returned row is mapped. The full mapper fits here because TOP 1 *
            // returns every stored column it reads.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow linha = ds.Tables[0].Rows[0];
                return GetHistoricoByDataRow(linha);
            }

            return null;
        }

        /// <summary>
        /// Looks up history by its HSA_HASH text. It returns the first matching row, or null when
        /// none exists.
        /// </summary>
        public HistoricoSenhaAtendimentoVO GetHistoricoPorHash(string hash)
        {
            // A null hash becomes an empty string, and each apostrophe is doubled before the value
            // is wrapped in quotes. For example, ab'c becomes HSA_HASH = 'ab''c'.
            DataSet ds = ListaRegistros("*", Tabela, string.Format("HSA_HASH = '{0}'", (hash ?? string.Empty).Replace("'", "''")));

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow linha = ds.Tables[0].Rows[0];
                // Any further rows with the same hash are ignored; only the first row of the
                // result is mapped.
                return GetHistoricoByDataRow(linha);
            }

            return null;
        }

        /// <summary>
        /// Maps every stored column of a full row. Convert.ToInt32 and Convert.ToBoolean throw on
        /// DBNull, so each of these columns must hold a value in the rows passed here. HSA_TIPO is
        /// cast to EnumTipoAtendimento without a range check, so an undefined number passes through
        /// as is.
        /// </summary>
        private HistoricoSenhaAtendimentoVO GetHistoricoByDataRow(DataRow linha)
        {
            HistoricoSenhaAtendimentoVO historico = new HistoricoSenhaAtendimentoVO()
            {
                Sequencial = Convert.ToInt32(linha["HSA_SEQUENCIAL"]),
                CodigoDepartamento = Convert.ToInt32(linha["DPT_SEQUENCIAL"]),
                CodigoLoja = Convert.ToInt32(linha["LOJA_COD"]),
                CodigoMitPlayerLight = Convert.ToInt32(linha["MPL_SEQUENCIAL"]),
                Data = Convert.ToDateTime(linha["HSA_DATA"]),
                Hash = linha["HSA_HASH"].ToString(),
                Senha = linha["HSA_SENHA"].ToString(),
                Atrasar = Convert.ToBoolean(linha["HSA_ATRASAR"]),
                Desistir = Convert.ToBoolean(linha["HSA_DESISTIR"]),
                TipoAtendimento = (EnumTipoAtendimento)Convert.ToInt32(linha["HSA_TIPO"])
            };

            return historico;
        }

        /// <summary>
        /// Lightweight mapper that fills only TipoAtendimento, for queries that select nothing but
        /// HSA_TIPO. Every other field keeps the default of a new HistoricoSenhaAtendimentoVO.
        /// </summary>
        private HistoricoSenhaAtendimentoVO GetTipoAtendimentoByDataRow(DataRow linha)
        {
            HistoricoSenhaAtendimentoVO historico = new HistoricoSenhaAtendimentoVO()
            {
                TipoAtendimento = (EnumTipoAtendimento)Convert.ToInt32(linha["HSA_TIPO"])
            };

            return historico;
        }

        /// <summary>
        /// Builds one management-grid entry from the rows of any ConsultaGestao... query. The
        /// department fields go through the DBNull-aware readers because the non-department queries
        /// use LEFT JOINs and can leave them empty.
        /// </summary>
        private GestaoSenhaAtendimentoVO GetDadosGestaoAtendimentoByDataRow(DataRow linha)
        {
            // GetValueOrDefault turns a missing department code into 0. For example, a row with no
            // joined department yields CodigoDepartamento 0.
            var codigoDepartamento = linha["DPT_CODIGO"].DBNullAsIntNullable().GetValueOrDefault();
            var nomeDepartamento = linha["DPT_NOME"].DBNullAsString();

            int codigoMit;
            // The player code depends on which columns the calling query returned; the priority
            // rules are in ObtemCodigoMITDadosGestaoAtendimento.
            ObtemCodigoMITDadosGestaoAtendimento(linha, out codigoMit);

            // HSA_DATA, HSA_SENHA and HSA_TIPO are read with the strict converters. Every caller's
            // SELECT includes them, so removing one from a query breaks this mapper.
            GestaoSenhaAtendimentoVO historico = new GestaoSenhaAtendimentoVO()
            {
                CodigoDepartamento = codigoDepartamento,
                NomeDepartamento = nomeDepartamento,
                CodigoMitPlayer = codigoMit,
                Data = Convert.ToDateTime(linha["HSA_DATA"]),
                Senha = linha["HSA_SENHA"].ToString(),
                TipoAtendimento = (EnumTipoAtendimento)Convert.ToInt32(linha["HSA_TIPO"])
            };

            return historico;
        }

        /// <summary>
        /// Builds a row for the waiting-time grid. HSA_DATA_ATENDIMENTO is not a stored column: the
        /// calling queries compute it with DATEADD as HSA_DATA plus HSA_TEMPO_ESPERA minutes.
        /// </summary>
        private GestaoAtendimentoVO GetDadosGestaoByDataRow(DataRow linha, ConfiguracaoVO configuracao)
        {
            // The wait is read once and used both as TempoEspera and as the input to the status
            // grading. That way the displayed minutes and the status always come from the same
            // value.
            int tempoEspera = Convert.ToInt32(linha["HSA_TEMPO_ESPERA"]);

            GestaoAtendimentoVO historico = new GestaoAtendimentoVO()
            {
                Senha = linha["HSA_SENHA"].ToString(),
                TipoAtendimento = (EnumTipoAtendimento)Convert.ToInt32(linha["HSA_TIPO"]),
                Data = Convert.ToDateTime(linha["HSA_DATA"]),
                DataAtendimento = Convert.ToDateTime(linha["HSA_DATA_ATENDIMENTO"]),
                TempoEspera = tempoEspera,
                StatusGestaoSenha = ObtemStatusGestaoSenha(tempoEspera, configuracao)
            };

            return historico;
        }

        /// <summary>
        /// Reads the single aggregate row produced by ConsultaQuantidadeResumo. Each column name
        /// here must equal an alias in that SQL, or the indexer throws.
        /// </summary>
        private GestaoSenhaContagemVO GetDadosContagemByDataRow(DataRow linha)
        {
            GestaoSenhaContagemVO contagem = new GestaoSenhaContagemVO()
            {
                Normal = Convert.ToInt32(linha["HSA_COUNT_NORMAL"]),
                Preferencial = Convert.ToInt32(linha["HSA_COUNT_PREF"]),
                PreferencialMais = Convert.ToInt32(linha["HSA_COUNT_PREFM"]),
                Atrasar = Convert.ToInt32(linha["HSA_COUNT_ATRASO"]),
                Desistir = Convert.ToInt32(linha["HSA_COUNT_DESIS"]),
                Abandonos = Convert.ToInt32(linha["HSA_COUNT_ABANDONO"]),
                TotalRegistros = Convert.ToInt32(linha["HSA_COUNT_TOTAL"])
            };

            return contagem;
        }

        /// <summary>
        /// Accepts any subset of the report columns. Each report query returns HSA_DATA plus one
        /// metric column, so the other metrics stay 0. For example, a TempoEspera report row
        /// carries HSA_DATA and HSA_COUNT_TEMPO, which fill only Data and TempoEspera.
        /// </summary>
        private GestaoSenhaRelatorioVO GetDadosRelatorioByDataRow(DataRow linha)
        {
            DateTime? data = null;
            int atendimentos = 0;
            int media = 0;
            int atrasos = 0;
            int desistentes = 0;
            int abandonos = 0;

            // Data stays null when the column is absent. In the single-day query this column is
            // the echoed @HSA_DATA parameter rather than a stored value.
            if (linha.Table.Columns.Contains("HSA_DATA"))
                data = linha["HSA_DATA"].DBNullAsDateTimeNullable();

            // HSA_QTD_ATENDIMENTO is the COUNT alias used by the QtdAtendimentos queries.
            if (linha.Table.Columns.Contains("HSA_QTD_ATENDIMENTO"))
                atendimentos = linha["HSA_QTD_ATENDIMENTO"].DBNullAsInt();

            // HSA_COUNT_TEMPO holds the AVG of HSA_TEMPO_ESPERA in the TempoEspera queries, and it
            // is stored in TempoEspera below.
            if (linha.Table.Columns.Contains("HSA_COUNT_TEMPO"))
                media = linha["HSA_COUNT_TEMPO"].DBNullAsInt();

            if (linha.Table.Columns.Contains("HSA_COUNT_ATRASO"))
                atrasos = linha["HSA_COUNT_ATRASO"].DBNullAsInt();

            if (linha.Table.Columns.Contains("HSA_COUNT_DESIS"))
                desistentes = linha["HSA_COUNT_DESIS"].DBNullAsInt();

            // HSA_COUNT_ABANDONO comes from the queries that compare HSA_REPETICOES with
            // @CFG_SENHA_ABANDONO.
            if (linha.Table.Columns.Contains("HSA_COUNT_ABANDONO"))
                abandonos = linha["HSA_COUNT_ABANDONO"].DBNullAsInt();

            GestaoSenhaRelatorioVO historico = new GestaoSenhaRelatorioVO()
            {
                Data = data,
                Atendimentos = atendimentos,
                TempoEspera = media,
                Atrasos = atrasos,
                Desistencias = desistentes,
                Abandonos = abandonos
            };

            return historico;
        }

        /// <summary>
        /// Derives the above-limit count instead of querying it: ContagemAcima is every row that is
        /// neither at or under the lower limit nor inside the acceptable band. For example, total
        /// 20, abaixo 12 and aceitavel 5 give ContagemAcima 3. Rows with a null HSA_TEMPO_ESPERA
        /// match neither CASE in the SQL, so they also land in ContagemAcima.
        /// </summary>
        private GestaoSenhaStatusVO GetDadosStatusByDataRow(DataRow linha)
        {
            int total = Convert.ToInt32(linha["HSA_COUNT_TOTAL"]);
            int abaixo = Convert.ToInt32(linha["HSA_COUNT_ABAIXO"]);
            int aceitavel = Convert.ToInt32(linha["HSA_COUNT_ACEITAVEL"]);

            GestaoSenhaStatusVO contagem = new GestaoSenhaStatusVO()
            {
                TotalRegistros = total,
                ContagemAbaixo = abaixo,
                ContagemAceitavel = aceitavel,
                ContagemAcima = (total - abaixo - aceitavel)
            };

            return contagem;
        }
        #endregion


        #region Gravação

        /// <summary>
        /// Salva as senhas no banco de dados do MIT.
        /// </summary>
        public void SalvaSenha(ListaSenhaVO senhaVO)
        {
            // Errors are not thrown to the caller. The message is stored in MensagemErroCadastro
            // and InvocaErroCadastro is called, and the connection is closed in finally on both
            // paths.
            try
            {
                // Opening happens inside try, so a failure to open is also reported through the
                // error path rather than thrown.
                AbreConexao();

                // There is one parameter per inserted column, ten in all. HSA_SEQUENCIAL is not
                // supplied and HSA_REPETICOES is not set, so both come from the table itself.
                // IncrementaRepeticao later raises the repetition count.
                SqlParameter[] parametros = {
                    new SqlParameter("HSA_TIPO", senhaVO.TipoAtendimento),
                    new SqlParameter("HSA_SENHA", senhaVO.Senha),
                    new SqlParameter("HSA_DATA", senhaVO.Data),
                    new SqlParameter("HSA_HASH",senhaVO.Hash),
                    new SqlParameter("DPT_SEQUENCIAL", senhaVO.CodigoDepartamento),
                    new SqlParameter("MPL_SEQUENCIAL", senhaVO.CodigoMitPlayerLight),
                    new SqlParameter("LOJA_COD", senhaVO.CodigoLoja),
                    new SqlParameter("HSA_ATRASAR", senhaVO.Atrasar),
                    new SqlParameter("HSA_DESISTIR", senhaVO.Desistir),
                    new SqlParameter("HSA_TEMPO_ESPERA", senhaVO.TempoEspera)
                };
                // Each @name in VALUES needs a parameter of the same name in parametros. Adding a
                // column means adding it to the column list, the VALUES list and the array above.
                Executa(@"INSERT INTO tbHistoricoSenhaAtendimento 
                    (HSA_TIPO, 
                    HSA_SENHA, 
                    HSA_DATA, 
                    HSA_HASH, 
                    DPT_SEQUENCIAL, 
                    MPL_SEQUENCIAL, 
                    LOJA_COD, 
                    HSA_ATRASAR,
                    HSA_DESISTIR,
                    HSA_TEMPO_ESPERA) VALUES (@HSA_TIPO, 
                                              @HSA_SENHA, 
                                              @HSA_DATA, 
                                              @HSA_HASH, 
                                              @DPT_SEQUENCIAL, 
                                              @MPL_SEQUENCIAL, 
                                              @LOJA_COD,
                                              @HSA_ATRASAR,
                                              @HSA_DESISTIR,
                                              @HSA_TEMPO_ESPERA)", parametros
                );
            }
            catch (Exception ex)
            {
                // Only the message text is kept; the exception object itself is not passed on.
                MensagemErroCadastro = ex.Message;
                InvocaErroCadastro();
            }

            finally 
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Builds eight parameters from Entidade, with names produced by TabelaBase.GetParametro
        /// for each column. The public ListaHistorico overload passes this array to the caller's
        /// SQL, so any placeholder that SQL uses must be among these eight.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] SqlParametro = new SqlParameter[8];
            SqlParametro[0] = new SqlParameter(TabelaBase.GetParametro("DPT_SEQUENCIAL"), Entidade.CodigoDepartamento);
            SqlParametro[1] = new SqlParameter(TabelaBase.GetParametro("HSA_DATA"), Entidade.Data);
            SqlParametro[2] = new SqlParameter(TabelaBase.GetParametro("HSA_HASH"), Entidade.Hash);
            SqlParametro[3] = new SqlParameter(TabelaBase.GetParametro("HSA_SENHA"), Entidade.Senha);
            SqlParametro[4] = new SqlParameter(TabelaBase.GetParametro("HSA_SEQUENCIAL"), Entidade.Sequencial);
            SqlParametro[5] = new SqlParameter(TabelaBase.GetParametro("HSA_TIPO"), Entidade.TipoAtendimento);
            SqlParametro[6] = new SqlParameter(TabelaBase.GetParametro("LOJA_COD"), Entidade.CodigoLoja);
            SqlParametro[7] = new SqlParameter(TabelaBase.GetParametro("MPL_SEQUENCIAL"), Entidade.CodigoMitPlayerLight);
            return SqlParametro;
        }

        /// <summary>
        /// Removes history older than three months before the current local time. For example, run
        /// at a moment T, it deletes every row with HSA_DATA earlier than T minus three months.
        /// Rows inside that window are kept.
        /// </summary>
        public void LimparSenhas()
        {
            var parametros = new SqlParameter[] 
                {
                    new SqlParameter("@HSA_DATA", SqlDbType.DateTime) {  Value = DateTime.Now.AddMonths(-3) }
                };

            // ExecutaEscalar runs the DELETE; no value is read back from it.
            ExecutaEscalar("delete from tbHistoricoSenhaAtendimento WHERE HSA_DATA < @HSA_DATA", parametros);
        }

        /// <summary>
        /// Deletes every row of the table with no filter. Unlike SalvaSenha, exceptions are not
        /// caught here; they reach the caller after the connection is closed.
        /// </summary>
        public void ZeraSenhas()
        {
            AbreConexao();
            try
            {
                string cmdString = "delete from tbHistoricoSenhaAtendimento";
                // The command runs on the inherited Conexao, so it depends on the AbreConexao call
                // above having run first.
                SqlCommand executaSql = new SqlCommand(cmdString, Conexao);
                executaSql.ExecuteNonQuery();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Picks the player code of a grid row by priority: MPL_CODIGO first, then MCP_CODIGO, then
        /// MPL_SEQUENCIAL, then 0. Department queries return only MPL_SEQUENCIAL, so their rows
        /// carry the sequence number; the other queries return the two code columns instead. For
        /// example, MPL_CODIGO null with MCP_CODIGO 12 gives 12.
        /// </summary>
        private void ObtemCodigoMITDadosGestaoAtendimento(DataRow linha, out int codigoMit)
        {
            // Both start as null. When the query lacks a column, the MPL_SEQUENCIAL value is kept.
            int? codigoMitPlayerLight = null;
            int? codigoMitCastPro = null;
            // 0 stays the result only when none of the columns present yields a value.
            codigoMit = 0;

            if (linha.Table.Columns.Contains("MPL_SEQUENCIAL"))
                codigoMit = Convert.ToInt32(linha["MPL_SEQUENCIAL"]); 

            if (linha.Table.Columns.Contains("MPL_CODIGO"))
                codigoMitPlayerLight = linha["MPL_CODIGO"].DBNullAsIntNullable();

            if (linha.Table.Columns.Contains("MCP_CODIGO"))
                codigoMitCastPro = linha["MCP_CODIGO"].DBNullAsIntNullable();

            // A non-null MPL_CODIGO wins over MCP_CODIGO. When both are null, the value set from
            // MPL_SEQUENCIAL above, or 0, remains.
            if (codigoMitPlayerLight.HasValue)
                codigoMit = codigoMitPlayerLight.Value;
            else if (codigoMitCastPro.HasValue)
                codigoMit = codigoMitCastPro.Value;
        }

        #endregion

        #region Gestão de Senha

        #region Consulta relatórios
        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestao(ConfiguracaoVO configuracao)
        {
            // Returns every history row for the grid, newest HSA_DATA first. In department mode
            // tbDepartamento is inner-joined, so rows without a matching department are left out.
            // The other modes left-join the player, cast and department tables so that every
            // history row appears.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();
            DataSet ds;

            if (configuracao.TipoEnvioSenha == TipoEnvioSenhaEnum.PorDepto)
                ds = Seleciona("SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME" +
                                " FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d" +
                                " ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL" +
                                " ORDER BY HSA_DATA DESC");
            else
                ds = Seleciona("SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, d.DPT_CODIGO, d.DPT_NOME, MCP.MCP_CODIGO"
                              + " FROM dbo.tbHistoricoSenhaAtendimento hsa"
                              + " LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL"
                              + " LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL"
                              + " LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL"
                              + " ORDER BY HSA_DATA DESC");

            // When there are no rows, the empty list created above is returned. This method never
            // returns null.
            if (ds.Tables.Count > 0)
            {
                var numRegistros = ds.Tables[0].Rows.Count;
                if (numRegistros <= 0) return listaGestaoVO;

                // Rows are mapped in the order SQL returned them, which keeps the descending date
                // order.
                for (int linha = 0; linha < numRegistros; linha++)
                {
                    DataRow dr = ds.Tables[0].Rows[linha];
                    listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                }
            }

            return listaGestaoVO;
        }


        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorAtendimentoEDatas(DateTime dataInicial, DateTime dataFinal, ConfiguracaoVO configuracao)
        {
            // Same grid as ConsultaGestao, limited to HSA_DATA between dataInicial and dataFinal.
            // Both bounds are inclusive and compared with the full time of day. For example, a
            // dataFinal at midnight excludes rows from later that same day.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
            };

            // Opens its own connection to the logged-in store database instead of the inherited
            // one. The using blocks dispose connection, command and adapter on every exit,
            // including the early return.
            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                string sql;
                if (configuracao.TipoEnvioSenha == TipoEnvioSenhaEnum.PorDepto)
                    sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME" +
                          " FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d" +
                          " ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL" +
                          " WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL" +
                          " ORDER BY HSA_DATA DESC";
                else
                    sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, d.DPT_CODIGO AS DPT_CODIGO, '' AS DPT_NOME, MCP.MCP_CODIGO"
                          + " FROM tbHistoricoSenhaAtendimento HSA"
                          + " LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL"
                          + " LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL"
                          + " LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = HSA.DPT_SEQUENCIAL"
                          + " WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL"
                          + " ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    // The two date values bind by name to @HSA_DATA_INICIAL and @HSA_DATA_FINAL in
                    // whichever SQL text was chosen.
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        // The connection is already open, and Fill leaves an open connection open,
                        // so it is closed only by the enclosing using.
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        // An empty table returns the empty list, not null.
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorAtendimento(EnumTipoAtendimento tipoAtendimento, ConfiguracaoVO configuracao)
        {
            // Grid rows for a single service type, newest first, with no date limit. The layout of
            // the result follows the TipoEnvioSenha switch used by ConsultaGestao.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            // The enum value is sent as the HSA_TIPO parameter and compared with the stored
            // HSA_TIPO column.
            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("HSA_TIPO", tipoAtendimento)
            };

            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                string sql;
                if (configuracao.TipoEnvioSenha == TipoEnvioSenhaEnum.PorDepto)
                    sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME" +
                          " FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d" +
                          " ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL" +
                          " WHERE HSA_TIPO = @HSA_TIPO" +
                          " ORDER BY HSA_DATA DESC";
                else
                    sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, MCP.MCP_CODIGO, d.DPT_SEQUENCIAL AS DPT_CODIGO, '' AS DPT_NOME"
                          + " FROM tbHistoricoSenhaAtendimento HSA"
                          + " LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL"
                          + " LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL"
                          + " LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = HSA.DPT_SEQUENCIAL"
                          + " WHERE @HSA_TIPO = HSA_TIPO"
                          + " ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorAtendimentoEDatas(EnumTipoAtendimento tipoAtendimento, DateTime dataInicial, DateTime dataFinal, ConfiguracaoVO configuracao)
        {
            // Combines the service-type filter with the inclusive date range. Otherwise it follows
            // the other ConsultaGestaoPorAtendimentoEDatas overload, including the
            // department-versus-player switch.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("HSA_TIPO", tipoAtendimento),
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
            };

            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                string sql;
                // Department mode keeps the inner join, so rows without a department are dropped
                // even when their type and dates match.
                if (configuracao.TipoEnvioSenha == TipoEnvioSenhaEnum.PorDepto)
                    sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME" +
                          " FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d" +
                          " ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL" +
                          " WHERE HSA_TIPO = @HSA_TIPO AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL" +
                          " ORDER BY HSA_DATA DESC";
                else
                    sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, d.DPT_CODIGO AS DPT_CODIGO, '' AS DPT_NOME, MCP.MCP_CODIGO"
                          + " FROM tbHistoricoSenhaAtendimento HSA"
                          + " LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL"
                          + " LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL"
                          + " LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = HSA.DPT_SEQUENCIAL"
                          + " WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL AND (@HSA_TIPO = HSA_TIPO)"
                          + " ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorNomeDepartamento(string nomeDepartamento)
        {
            // Always uses the department join, whatever the configuration. Only rows whose
            // DPT_NOME equals the given name exactly are returned, newest first.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter("DPT_NOME", nomeDepartamento)
            };
            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                // The inner join means history without a matching tbDepartamento row can never be
                // found by name.
                string sql =   "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME"
                              + " FROM dbo.tbHistoricoSenhaAtendimento hsa"
                              + " INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL"
                              + " WHERE DPT_NOME = @DPT_NOME"
                              + " ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorNomeDepartamentoEDatas(string nomeMIT, DateTime dataInicial, DateTime dataFinal)
        {
            // nomeMIT is compared with the department name DPT_NOME, and the inclusive date range
            // is added on top.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter("DPT_NOME", nomeMIT),
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
            };
            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                string sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME"
                              + " FROM dbo.tbHistoricoSenhaAtendimento hsa"
                              + " INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL"
                              + " WHERE DPT_NOME = @DPT_NOME AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL"
                              + " ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorNomeMIT(string nomeMIT)
        {
            // Finds rows whose stored MPL_SEQUENCIAL belongs to a player or cast device with the
            // given description. No department table is joined, so DPT_CODIGO comes from
            // hsa.DPT_SEQUENCIAL and DPT_NOME is empty. The query has no ORDER BY.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("MPL_DESCRICAO", nomeMIT)
            };

            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                // The same @MPL_DESCRICAO value is compared with both MPL_DESCRICAO and
                // MCP_DESCRICAO, so one name can match a device in either table.
                var sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, MCP_CODIGO, hsa.DPT_SEQUENCIAL AS DPT_CODIGO, '' AS DPT_NOME"
                              + " FROM tbHistoricoSenhaAtendimento HSA"
                              + " LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL"
                              + " LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL"
                              + " WHERE MPL.MPL_DESCRICAO = @MPL_DESCRICAO OR MCP.MCP_DESCRICAO = @MPL_DESCRICAO";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoSenhaAtendimentoVO> ConsultaGestaoPorNomeMITEDatas(string nomeMIT, DateTime dataInicial, DateTime dataFinal)
        {
            // Looks up rows by device description within the inclusive date range, ordered newest
            // first.
            var listaGestaoVO = new List<GestaoSenhaAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter("MPL_DESCRICAO", nomeMIT),
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
            };
            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                var sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, m.MPL_CODIGO, MCP_CODIGO, hsa.DPT_SEQUENCIAL AS DPT_CODIGO, '' AS DPT_NOME"
                              + " FROM tbHistoricoSenhaAtendimento HSA"
                              + " LEFT JOIN tbMitPlayerLight m ON HSA.MPL_SEQUENCIAL = m.MPL_SEQUENCIAL"
                              + " LEFT JOIN tbMITCastPro mcp ON HSA.MPL_SEQUENCIAL = mcp.MCP_SEQUENCIAL"
                              + " WHERE (m.MPL_DESCRICAO = @MPL_DESCRICAO OR mcp.MCP_DESCRICAO = @MPL_DESCRICAO OR (HSA.MPL_SEQUENCIAL = 0 AND HSA.DPT_SEQUENCIAL = 0))"
                              + " AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL"
                              + " ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoAtendimentoByDataRow(dr));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }
        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoAtendimentoVO> ConsultaAtendimento()
        {
            // Lists every row with its wait time and status, newest first, with no filter at all.
            var listaGestaoVO = new List<GestaoAtendimentoVO>();
            DataSet ds;

            // HSA_DATA_ATENDIMENTO is HSA_DATA plus HSA_TEMPO_ESPERA minutes. For example, 09:40
            // with a wait of 25 gives 10:05. A null wait makes this column null, and the mapper's
            // Convert.ToDateTime then throws.
            ds = Seleciona("SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA" +
                            " FROM dbo.tbHistoricoSenhaAtendimento hsa ORDER BY HSA_DATA DESC");

            if (ds.Tables.Count > 0)
            {
                var numRegistros = ds.Tables[0].Rows.Count;
                if (numRegistros <= 0) return listaGestaoVO;

                //Obtém a configuração de limites para valores de abaixo, aceitável e acima.
                ConfiguracaoVO configuracao = FuncoesGerais.ObtemConfiguracaoParaForm();

                // Every row is graded against the one configuration read just above. It is read
                // only after rows are known to exist, and the limits cannot change partway through
                // the list.
                for (int linha = 0; linha < numRegistros; linha++)
                {
                    DataRow dr = ds.Tables[0].Rows[linha];
                    listaGestaoVO.Add(GetDadosGestaoByDataRow(dr, configuracao));
                }
            }

            return listaGestaoVO;
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoAtendimentoVO> ConsultaAtendimentoPorTipoAtendimento(EnumTipoAtendimento tipoAtendimento)
        {
            // The same waiting-time list, limited to one service type. Here the configuration
            // comes from ObtemConfiguracao with this connection's string rather than from
            // ObtemConfiguracaoParaForm.
            var listaGestaoVO = new List<GestaoAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("HSA_TIPO", tipoAtendimento) };
            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                // The WHERE on @HSA_TIPO is the only change from ConsultaAtendimento; the DATEADD
                // column and the ordering are the same.
                var sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA" +
                            " FROM dbo.tbHistoricoSenhaAtendimento hsa WHERE HSA_TIPO = @HSA_TIPO ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        //Obtém a configuração de limites para valores de abaixo, aceitável e acima.
                        ConfiguracaoVO configuracao = FuncoesGerais.ObtemConfiguracao(cn.ConnectionString);

                        // Each row is graded with the configuration fetched once after the empty
                        // check.
                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoByDataRow(dr, configuracao));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoAtendimentoVO> ConsultaAtendimentoPorTipoAtendimentoEDatas(EnumTipoAtendimento tipoAtendimento, DateTime dataInicial, DateTime dataFinal)
        {
            // Combines the service-type filter with an inclusive date range compared on full
            // datetimes. A row at exactly dataFinal is included; one a second later is not.
            var listaGestaoVO = new List<GestaoAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("HSA_TIPO", tipoAtendimento),
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
            };

            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                var sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA" +
                            " FROM dbo.tbHistoricoSenhaAtendimento hsa WHERE HSA_TIPO = @HSA_TIPO AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        //Obtém a configuração de limites para valores de abaixo, aceitável e acima.
                        ConfiguracaoVO configuracao = FuncoesGerais.ObtemConfiguracao(cn.ConnectionString);

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoByDataRow(dr, configuracao));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a consulta de histórico do SQL para gestão senha.
        /// </summary>
        public List<GestaoAtendimentoVO> ConsultaAtendimentoPorDatas(DateTime dataInicial, DateTime dataFinal)
        {
            // Waiting-time list for a date range of every type. The bounds are inclusive and
            // time-sensitive, as in the other date filters of this file.
            var listaGestaoVO = new List<GestaoAtendimentoVO>();

            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
            };

            using (var cn = new SqlConnection())
            {
                cn.ConnectionString = InformacoesMIT.LojaLogadaConnectionString;
                cn.Open();

                var sql = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA" +
                            " FROM dbo.tbHistoricoSenhaAtendimento hsa WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";

                using (var cm = new SqlCommand(sql, cn))
                {
                    cm.Parameters.AddRange(parametros);
                    cm.CommandType = CommandType.Text;

                    using (var da = new SqlDataAdapter(cm))
                    {
                        var aux = new DataTable();
                        da.Fill(aux);

                        int numRegistros = aux.Rows.Count;
                        if (numRegistros <= 0) return listaGestaoVO;

                        //Obtém a configuração de limites para valores de abaixo, aceitável e acima.
                        ConfiguracaoVO configuracao = FuncoesGerais.ObtemConfiguracao(cn.ConnectionString);

                        for (int linha = 0; linha < numRegistros; linha++)
                        {
                            DataRow dr = aux.Rows[linha];
                            listaGestaoVO.Add(GetDadosGestaoByDataRow(dr, configuracao));
                        }

                        return listaGestaoVO;
                    }
                }
            }
        }

        /// <summary>
        /// Counts rows by type and by flag in one aggregate query, over the whole table or, when
        /// dataInicial is given, over the inclusive date range. COUNT skips NULLs, so each
        /// COUNT(CASE ...) counts only rows where the CASE yields 1. For example, types 0, 0, 1 and
        /// 2 with one delayed row give Normal 2, Preferencial 1, PreferencialMais 1, Atrasar 1 and
        /// TotalRegistros 4.
        /// </summary>
        public GestaoSenhaContagemVO ConsultaQuantidadeResumo(DateTime? dataInicial = null, DateTime? dataFinal = null)
        {
            GestaoSenhaContagemVO historico = new GestaoSenhaContagemVO();

            // AbandonoRepeticoes is needed in both branches. A row counts as abandoned when
            // HSA_REPETICOES is at least that value; with 3, a row repeated 3 times counts and one
            // repeated 2 times does not.
            var config = FuncoesGerais.ObtemConfiguracaoParaForm();

            SqlParameter[] parametros;
            string sql;
            // Only dataInicial picks the branch; dataFinal is used only inside the filtered
            // branch.
            if (!dataInicial.HasValue)
            {
                sql = "SELECT COUNT(*) AS HSA_COUNT_TOTAL," +
                        " COUNT(CASE HSA_TIPO WHEN 0 THEN 1 ELSE NULL END) as HSA_COUNT_NORMAL," +
                        " COUNT(CASE HSA_TIPO WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_PREF," +
                        " COUNT(CASE HSA_TIPO WHEN 2 THEN 1 ELSE NULL END) as HSA_COUNT_PREFM," +
                        " COUNT(CASE HSA_ATRASAR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_ATRASO," +
                        " COUNT(CASE HSA_DESISTIR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_DESIS," +
                        " COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO" +
                        " FROM dbo.tbHistoricoSenhaAtendimento";
                parametros = new SqlParameter[]
                {
                    new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes)
                };
            }
            else
            {
                sql = "SELECT COUNT(*) AS HSA_COUNT_TOTAL," +
                        " COUNT(CASE HSA_TIPO WHEN 0 THEN 1 ELSE NULL END) as HSA_COUNT_NORMAL," +
                        " COUNT(CASE HSA_TIPO WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_PREF," +
                        " COUNT(CASE HSA_TIPO WHEN 2 THEN 1 ELSE NULL END) as HSA_COUNT_PREFM," +
                        " COUNT(CASE HSA_ATRASAR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_ATRASO," +
                        " COUNT(CASE HSA_DESISTIR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_DESIS," +
                        " COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO" +
                        " FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL";
                parametros = new SqlParameter[]
                {
                    new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes),
                    new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                    new SqlParameter("HSA_DATA_FINAL", dataFinal),
                };
            }

            // The result is a single aggregate row, mapped by GetDadosContagemByDataRow.
            DataSet ds = Seleciona(sql, parametros);

            if (ds.Tables.Count > 0)
            {
                var numRegistros = ds.Tables[0].Rows.Count;
                // An aggregate without GROUP BY still returns one row for an empty table, with
                // counts of 0. This early return only covers a result that has no row at all.
                if (numRegistros <= 0)
                    return historico;

                // The loop keeps whichever row it maps last; with the single aggregate row, that
                // is the row itself.
                for (int linha = 0; linha < numRegistros; linha++)
                {
                    DataRow dr = ds.Tables[0].Rows[linha];
                    historico = GetDadosContagemByDataRow(dr);
                }
            }

            return historico;
        }

        /// <summary>
        /// Counts the rows of one service type by wait band, optionally within an inclusive date
        /// range, and lets GetDadosStatusByDataRow derive the above band. The bands match
        /// ObtemStatusGestaoSenha: with limits 10 and 20, a wait of 10 counts as abaixo, 15 as
        /// aceitavel and 25 as above.
        /// </summary>
        public GestaoSenhaStatusVO ConsultaStatusResumo(EnumTipoAtendimento tipoAtendimento, DateTime? dataInicial = null, DateTime? dataFinal = null)
        {
            SqlParameter[] parametros;
            string sql;

            // The limits are read from the logged-in store's configuration on every call, so a
            // change to them applies to the next summary.
            var config = FuncoesGerais.ObtemConfiguracao(InformacoesMIT.LojaLogadaConnectionString);

            if (!dataInicial.HasValue)
            {
                parametros = new SqlParameter[]
                { 
                    new SqlParameter("CFG_SENHA_LIMITE_ABAIXO", config.LimiteSenhaAbaixo),
                    new SqlParameter("CFG_SENHA_LIMITE_ACIMA", config.LimiteSenhaAcima),
                    new SqlParameter("HSA_TIPO", tipoAtendimento)
                };
                sql = "SELECT COUNT(*) AS HSA_COUNT_TOTAL, " +
                        "COUNT(CASE WHEN HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ABAIXO THEN 1 END) AS HSA_COUNT_ABAIXO, " +
                        "COUNT(CASE WHEN HSA_TEMPO_ESPERA > @CFG_SENHA_LIMITE_ABAIXO AND HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ACIMA THEN 1 END) AS HSA_COUNT_ACEITAVEL " +
                        "FROM dbo.tbHistoricoSenhaAtendimento " +
                        "WHERE HSA_TIPO = @HSA_TIPO";
            }
            else
            {
                parametros = new SqlParameter[]{
                new SqlParameter("CFG_SENHA_LIMITE_ABAIXO", config.LimiteSenhaAbaixo),
                new SqlParameter("CFG_SENHA_LIMITE_ACIMA", config.LimiteSenhaAcima),
                new SqlParameter("HSA_TIPO", tipoAtendimento),
                new SqlParameter("HSA_DATA_INICIAL", dataInicial),
                new SqlParameter("HSA_DATA_FINAL", dataFinal)
                };
                sql = "SELECT COUNT(*) AS HSA_COUNT_TOTAL, " +
                        "COUNT(CASE WHEN HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ABAIXO THEN 1 END) AS HSA_COUNT_ABAIXO, " +
                        "COUNT(CASE WHEN HSA_TEMPO_ESPERA > @CFG_SENHA_LIMITE_ABAIXO AND HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ACIMA THEN 1 END) AS HSA_COUNT_ACEITAVEL " +
                        "FROM dbo.tbHistoricoSenhaAtendimento " +
                        "WHERE HSA_TIPO = @HSA_TIPO AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL";
            }

            // FuncoesBanco.ExecutaComando returns a row collection, and only its first row is
            // used. The aggregate without GROUP BY yields exactly that one row.
            DataRow resultado = FuncoesBanco.ExecutaComando(sql, parametros)[0];

            return GetDadosStatusByDataRow(resultado);
        }

        public List<GestaoSenhaRelatorioVO> ConsultaRelatorioDias(EnumFiltroRelatorioTipo filtroTipo, EnumFiltroRelatorioTempo filtroRelatorio)
        {
            // Sized for the single @HSA_DATA parameter; the Abandonos case grows it to two below.
            SqlParameter[] parametros = new SqlParameter[1];
            string sql = MontaQueryRelatorioDias(filtroTipo);

            var listaGestaoVO = new List<GestaoSenhaRelatorioVO>();
            DataRowCollection resultado;

            #region Obtém a coluna de resultado e gera o SQL que será utilizado
            switch (filtroRelatorio)
            {
                case EnumFiltroRelatorioTempo.SeteDias :
                    // SeteDias uses now minus 7 days. The SQL cast drops the time, so the whole
                    // seventh day back is included.
                    parametros[0] = new SqlParameter("HSA_DATA", DateTime.Now.AddDays(-7));
                    break;
                case EnumFiltroRelatorioTempo.MesCorrente:
                    // MesCorrente starts at midnight on the first day of the current month.
                    var dataPrimeiroDiaMesAtual = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    parametros[0] = new SqlParameter("HSA_DATA", dataPrimeiroDiaMesAtual);
                    break;
                case EnumFiltroRelatorioTempo.MesAnterior:
                    // MesAnterior means the last 30 days counted back from now, not the previous
                    // calendar month.
                    parametros[0] = new SqlParameter("HSA_DATA", DateTime.Now.AddDays(-30));
                    break;
            }


            // Only the Abandonos SQL references @CFG_SENHA_ABANDONO, so the threshold parameter is
            // added only in that case.
            if (filtroTipo == EnumFiltroRelatorioTipo.Abandonos)
            {
                Array.Resize(ref parametros, 2); // Aumenta 1 o tamanho padrão da lista de parâmetros.
                var config = FuncoesGerais.ObtemConfiguracaoParaForm();
                parametros[1] = new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes);
            }

            resultado = FuncoesBanco.ExecutaComando(sql, parametros);

            #endregion

            int registros = resultado.Count;
            if (registros <= 0)
                return listaGestaoVO;

            for (int linha = 0; linha < registros; linha++)
            {
                DataRow dr = resultado[linha];
                // Each per-day row is mapped as it comes. Days without history produce no row, so
                // they are missing from the list rather than present with 0.
                listaGestaoVO.Add(GetDadosRelatorioByDataRow(dr));
            }

            return listaGestaoVO;
        }

        /// <summary>
        /// Compares today with dataReferencia. The grouped query keeps rows dated on either day and
        /// returns up to two rows, one per day that has history. If dataReferencia is today, both
        /// conditions match the same day and a single row comes back.
        /// </summary>
        public List<GestaoSenhaRelatorioVO> ConsultaRelatorioRelacionalData(EnumFiltroRelatorioTipo filtroTipo, DateTime dataReferencia)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            string sql = MontaQueryRelatorioRelacionalAgrupadoPorData(filtroTipo);

            var listaGestaoVO = new List<GestaoSenhaRelatorioVO>();
            DataRowCollection resultado;

            #region Obtém a coluna de resultado e gera o SQL que será utilizado

            // @HSA_DATA is fixed to the current time and @HSA_DATA_COMPARACAO carries the caller's
            // date; the SQL casts both to dates.
            parametros[0] = new SqlParameter("HSA_DATA", DateTime.Now);
            parametros[1] = new SqlParameter("HSA_DATA_COMPARACAO", dataReferencia);

            if (filtroTipo == EnumFiltroRelatorioTipo.Abandonos)
            {
                // Array.Resize keeps the two date parameters already set and adds a slot at index
                // 2 for the threshold.
                Array.Resize(ref parametros, 3); // Aumenta 1 o tamanho padrão da lista de parâmetros.
                var config = FuncoesGerais.ObtemConfiguracaoParaForm();
                parametros[2] = new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes);
            }

            resultado = FuncoesBanco.ExecutaComando(sql, parametros);

            #endregion

            int registros = resultado.Count;
            if (registros <= 0)
                return listaGestaoVO;

            for (int linha = 0; linha < registros; linha++)
            {
                DataRow dr = resultado[linha];
                listaGestaoVO.Add(GetDadosRelatorioByDataRow(dr));
            }

            return listaGestaoVO;
        }

        /// <summary>
        /// Averages one metric over the days from dataReferencia up to now. It reuses the per-day
        /// query of ConsultaRelatorioDias and passes the rows to MontaMediaPorTipo. Days without
        /// history are not rows, so they do not lower the average; for example, history on three
        /// days with 10, 20 and 30 attendances gives a Media of 20.
        /// </summary>
        public GestaoSenhaRelatorioVO ConsultaRelatorioRelacionalMediaMes(EnumFiltroRelatorioTipo filtroTipo, DateTime dataReferencia)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            string sql = MontaQueryRelatorioDias(filtroTipo);

            var listaGestaoVO = new GestaoSenhaRelatorioVO();
            DataRowCollection resultado;

            #region Obtém a coluna de resultado e gera o SQL que será utilizado

            parametros[0] = new SqlParameter("HSA_DATA", dataReferencia);

            if (filtroTipo == EnumFiltroRelatorioTipo.Abandonos)
            {
                Array.Resize(ref parametros, 2); // Aumenta 1 o tamanho padrão da lista de parâmetros.
                var config = FuncoesGerais.ObtemConfiguracaoParaForm();
                parametros[1] = new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes);
            }

            resultado = FuncoesBanco.ExecutaComando(sql, parametros);

            #endregion

            int registros = resultado.Count;

            // Rows are collected first because the average needs all of them, unlike the per-row
            // mapping of the list reports.
            var aux = new List<GestaoSenhaRelatorioVO>();
            for (int linha = 0; linha < registros; linha++)
            {
                DataRow dr = resultado[linha];
                aux.Add(GetDadosRelatorioByDataRow(dr));
            }

            // An empty row set yields a new GestaoSenhaRelatorioVO with default values rather than
            // null.
            listaGestaoVO = MontaMediaPorTipo(aux, filtroTipo);

            return listaGestaoVO;
        }

        /// <summary>
        /// Reads the metric for a single calendar day. The query has no GROUP BY, so it yields one
        /// row even when the day has no history; COUNT then gives 0 and AVG gives NULL. HSA_DATA is
        /// echoed from the parameter so that the mapper can fill Data.
        /// </summary>
        public GestaoSenhaRelatorioVO ConsultaRelatorioRelacionalDataUnica(EnumFiltroRelatorioTipo filtroTipo, DateTime dataReferencia)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            string sql = MontaQueryRelatorioDiaUnico(filtroTipo);

            var listaGestaoVO = new GestaoSenhaRelatorioVO();
            DataRowCollection resultado;

            #region Obtém a coluna de resultado e gera o SQL que será utilizado

            parametros[0] = new SqlParameter("HSA_DATA", dataReferencia);

            if (filtroTipo == EnumFiltroRelatorioTipo.Abandonos)
            {
                Array.Resize(ref parametros, 2); // Aumenta 1 o tamanho padrão da lista de parâmetros.
                var config = FuncoesGerais.ObtemConfiguracaoParaForm();
                parametros[1] = new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes);
            }

            resultado = FuncoesBanco.ExecutaComando(sql, parametros);

            #endregion

            var registros = resultado.Count;
            for (int linha = 0; linha < registros; linha++)
            {
                DataRow dr = resultado[linha];
                // Assigns instead of appending, so the last row wins; with the single aggregate
                // row, that is the row itself.
                listaGestaoVO = GetDadosRelatorioByDataRow(dr);
            }

            return listaGestaoVO;
        }

        /// <summary>
        /// Averages the per-day metric between primeiraData and segundaData through
        /// MontaMediaPorTipo, with both days included whole. For example, counts of 4, 6 and 8 on
        /// the three days of a range give Media 6.
        /// </summary>
        public GestaoSenhaRelatorioVO ConsultaRelatorioRelacionalEntreDatas(EnumFiltroRelatorioTipo filtroTipo, DateTime primeiraData, DateTime segundaData)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            string sql = MontaQueryRelatorioRelacionalEntreDatas(filtroTipo);

            var listaGestaoVO = new GestaoSenhaRelatorioVO();
            DataRowCollection resultado;

            #region Obtém a coluna de resultado e gera o SQL que será utilizado

            // primeiraData fills the lower bound @HSA_DATA and segundaData fills the upper bound
            // @HSA_DATA_COMPARACAO. Swapping them gives an empty range.
            parametros[0] = new SqlParameter("HSA_DATA", primeiraData);
            parametros[1] = new SqlParameter("HSA_DATA_COMPARACAO", segundaData);

            if (filtroTipo == EnumFiltroRelatorioTipo.Abandonos)
            {
                Array.Resize(ref parametros, 3); // Aumenta 1 o tamanho padrão da lista de parâmetros.
                var config = FuncoesGerais.ObtemConfiguracaoParaForm();
                parametros[2] = new SqlParameter("CFG_SENHA_ABANDONO", config.AbandonoRepeticoes);
            }

            resultado = FuncoesBanco.ExecutaComando(sql, parametros);

            #endregion

            int registros = resultado.Count;

            var aux = new List<GestaoSenhaRelatorioVO>();
            for (int linha = 0; linha < registros; linha++)
            {
                DataRow dr = resultado[linha];
                aux.Add(GetDadosRelatorioByDataRow(dr));
            }

            listaGestaoVO = MontaMediaPorTipo(aux, filtroTipo);

            return listaGestaoVO;
        }

        /// <summary>
        /// Aumenta o contador de repetições.
        /// </summary>
        public void IncrementaRepeticao(string senha)
        {
            // Adds one to HSA_REPETICOES only on the newest row, the one with the highest
            // HSA_SEQUENCIAL, carrying this senha. Older rows with the same senha stay unchanged,
            // and an unknown senha updates nothing. This counter is what the abandon counts
            // compare with AbandonoRepeticoes.
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("HSA_SENHA", senha)
            };

            // The subquery picks a single HSA_SEQUENCIAL with TOP(1) descending, so the UPDATE
            // touches at most one row.
            ExecutaEscalar("UPDATE dbo.tbHistoricoSenhaAtendimento" +
                    " SET HSA_REPETICOES = HSA_REPETICOES + 1 WHERE HSA_SEQUENCIAL = (SELECT TOP(1) HSA_SEQUENCIAL FROM dbo.tbHistoricoSenhaAtendimento" +
                    " WHERE HSA_SENHA = @HSA_SENHA ORDER BY HSA_SEQUENCIAL DESC)", parametros);
        }

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Monta a média pelo tipo de média a ser retornado.
        /// </summary>
        private GestaoSenhaRelatorioVO MontaMediaPorTipo(List<GestaoSenhaRelatorioVO> aux, EnumFiltroRelatorioTipo filtroTipo)
        {
            // Null or empty input returns a fresh object with its default Media instead of calling
            // Average, which throws on an empty sequence.
            if (aux == null || aux.Count() == 0)
                return new GestaoSenhaRelatorioVO();

            #region Monta e retorna a média de acordo com o tipo de consulta que foi feita

            // Each case averages only the field filled by the matching report query.
            // Enumerable.Average over int values yields a double; for example, 3, 4 and 8 give 5.
            switch (filtroTipo)
            {
                case EnumFiltroRelatorioTipo.QtdAtendimentos:
                    return new GestaoSenhaRelatorioVO() { Media = aux.Average(d => d.Atendimentos) };
                case EnumFiltroRelatorioTipo.TempoEspera:
                    return new GestaoSenhaRelatorioVO() { Media = aux.Average(d => d.TempoEspera) };
                case EnumFiltroRelatorioTipo.Atrasos:
                    return new GestaoSenhaRelatorioVO() { Media = aux.Average(d => d.Atrasos) };
                case EnumFiltroRelatorioTipo.Desistencias:
                    return new GestaoSenhaRelatorioVO() { Media = aux.Average(d => d.Desistencias) };
                case EnumFiltroRelatorioTipo.Abandonos:
                    return new GestaoSenhaRelatorioVO() { Media = aux.Average(d => d.Abandonos) };
            }

            #endregion

            // Reached only for a filtroTipo outside the five handled values; the caller then
            // receives null.
            return null;
        }

        /// <summary>
        /// Obtém o status da senha através do tempo de espera e das configurações.
        /// </summary>
        private EnumStatusGestaoSenha ObtemStatusGestaoSenha(int tempoEspera, ConfiguracaoVO configuracaoVo)
        {
            // Both limits are inclusive upper bounds, checked from the lower one up. With
            // LimiteSenhaAbaixo 10 and LimiteSenhaAcima 20, a wait of 10 is Abaixo, 11 to 20 is
            // Aceitavel and 21 is Alto. ConsultaStatusResumo uses the same bands in SQL, so the
            // two must change together.
            if (tempoEspera <= configuracaoVo.LimiteSenhaAbaixo)
                return EnumStatusGestaoSenha.Abaixo;

            if (tempoEspera <= configuracaoVo.LimiteSenhaAcima)
                return EnumStatusGestaoSenha.Aceitavel;

            return EnumStatusGestaoSenha.Alto;
        }

        /// <summary>
        /// Monta o VO.
        /// </summary>
        private HistoricoSenhaAtendimentoVO MontaVO(DataRow linha)
        {
            // Maps a full row for ListaHistorico with the same columns and conversions as
            // GetHistoricoByDataRow. Any SQL passed to ListaHistorico must therefore return every
            // one of these columns with non-null values.
            HistoricoSenhaAtendimentoVO historico = new HistoricoSenhaAtendimentoVO()
            {
                Sequencial = Convert.ToInt32(linha["HSA_SEQUENCIAL"]),
                CodigoDepartamento = Convert.ToInt32(linha["DPT_SEQUENCIAL"]),
                CodigoLoja = Convert.ToInt32(linha["LOJA_COD"]),
                CodigoMitPlayerLight = Convert.ToInt32(linha["MPL_SEQUENCIAL"]),
                Data = Convert.ToDateTime(linha["HSA_DATA"]),
                Hash = linha["HSA_HASH"].ToString(),
                Senha = linha["HSA_SENHA"].ToString(),
                Atrasar = Convert.ToBoolean(linha["HSA_ATRASAR"]),
                Desistir = Convert.ToBoolean(linha["HSA_DESISTIR"]),
                TipoAtendimento = (EnumTipoAtendimento)Convert.ToInt32(linha["HSA_TIPO"]),
            };

            return historico;
        }

        /// <summary>
        /// Realiza a montagem da query para fazer o relatório de acordo com o tipo selecionado.
        /// </summary>
        private string MontaQueryRelatorioDias(EnumFiltroRelatorioTipo relatorioTipo)
        {
            // {0} is the counted column and {1} is the alias GetDadosRelatorioByDataRow looks for.
            // The template is used as is only for QtdAtendimentos; the other cases write their own
            // text with the same WHERE and GROUP BY. CAST to Date drops the time, so rows group by
            // calendar day and the range starts at midnight of @HSA_DATA.
            var sql = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento"
                + " WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)";

            switch (relatorioTipo)
            {
                case EnumFiltroRelatorioTipo.QtdAtendimentos:
                    // COUNT(HSA_SEQUENCIAL) counts every row of each day.
                    sql = string.Format(sql, "HSA_SEQUENCIAL", "HSA_QTD_ATENDIMENTO");
                    break;
                case EnumFiltroRelatorioTipo.TempoEspera:
                    // AVG of HSA_TEMPO_ESPERA gives each day's mean wait under the alias
                    // HSA_COUNT_TEMPO. If the column is an integer type, SQL Server returns an
                    // integer average, so waits of 3 and 4 give 3.
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, AVG({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento" +
                                        " WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_TEMPO_ESPERA", "HSA_COUNT_TEMPO");
                    break;
                case EnumFiltroRelatorioTipo.Atrasos:
                    // The CASE yields 1 only for rows with the flag set and NULL otherwise, so
                    // COUNT returns the flagged rows per day.
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}"
                                        + " FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_ATRASAR", "HSA_COUNT_ATRASO");

                    break;
                case EnumFiltroRelatorioTipo.Desistencias:
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}" +
                                        " FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_DESISTIR", "HSA_COUNT_DESIS");
                    break;
                case EnumFiltroRelatorioTipo.Abandonos:
                    // Written literally because it carries the @CFG_SENHA_ABANDONO placeholder,
                    // which the callers add for Abandonos. The two string pieces join to form
                    // GROUP by.
                    sql = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO FROM dbo.tbHistoricoSenhaAtendimento" +
                        " WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROU" +
                        "P by CAST(HSA_DATA as Date)";
                    break;
            }

            return sql;
        }

        /// <summary>
        /// Realiza a montagem da query para fazer o relatório de acordo com o tipo selecionado.
        /// </summary>
        private string MontaQueryRelatorioDiaUnico(EnumFiltroRelatorioTipo relatorioTipo)
        {
            // There is no GROUP BY, so the query returns one aggregate row for the calendar day of
            // @HSA_DATA. It selects @HSA_DATA itself as HSA_DATA so that the mapper gets a date.
            var sql = "SELECT COUNT({0}) as {1}, @HSA_DATA  AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento" +
                " WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ";

            switch (relatorioTipo)
            {
                case EnumFiltroRelatorioTipo.QtdAtendimentos:
                    sql = string.Format(sql, "HSA_SEQUENCIAL", "HSA_QTD_ATENDIMENTO");
                    break;
                case EnumFiltroRelatorioTipo.TempoEspera:
                    // Replace must run before Format, because once the placeholders are filled the
                    // text COUNT({0}) no longer exists. The result reads AVG(HSA_TEMPO_ESPERA) as
                    // HSA_COUNT_TEMPO.
                    sql = string.Format(sql.Replace("COUNT({0})", "AVG({0})"), "HSA_TEMPO_ESPERA", "HSA_COUNT_TEMPO");
                    break;
                case EnumFiltroRelatorioTipo.Atrasos:
                    sql = string.Format("SELECT COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}, @HSA_DATA  AS HSA_DATA" +
                                         " FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ", "HSA_ATRASAR", "HSA_COUNT_ATRASO");
                    break;
                case EnumFiltroRelatorioTipo.Desistencias:
                    sql = string.Format("SELECT COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}, @HSA_DATA  AS HSA_DATA" +
                                                " FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ", "HSA_DESISTIR", "HSA_COUNT_DESIS");
                    break;
                case EnumFiltroRelatorioTipo.Abandonos:
                    // Counts rows of that day whose repetition count reached the threshold; the
                    // date is echoed as in the other branches.
                    sql = "SELECT COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO, @HSA_DATA AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento" +
                        " WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ";
                    break;
            }

            return sql;
        }

        /// <summary>
        /// Realiza a montagem da query para fazer o relatório de acordo com o tipo selecionado.
        /// </summary>
        private string MontaQueryRelatorioRelacionalAgrupadoPorData(EnumFiltroRelatorioTipo relatorioTipo)
        {
            // Keeps rows whose calendar day equals either @HSA_DATA or @HSA_DATA_COMPARACAO,
            // grouped by day, so at most two rows come back.
            var sql = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento" +
                " WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";

            switch (relatorioTipo)
            {
                case EnumFiltroRelatorioTipo.QtdAtendimentos:
                    sql = string.Format(sql, "HSA_SEQUENCIAL", "HSA_QTD_ATENDIMENTO");
                    break;
                case EnumFiltroRelatorioTipo.TempoEspera:
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, AVG({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento" +
                                        " WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_TEMPO_ESPERA", "HSA_COUNT_TEMPO");
                    break;
                case EnumFiltroRelatorioTipo.Atrasos:
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}" +
                                        " FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_ATRASAR", "HSA_COUNT_ATRASO");

                    break;
                case EnumFiltroRelatorioTipo.Desistencias:
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}" +
                                        " FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_DESISTIR", "HSA_COUNT_DESIS");
                    break;
                case EnumFiltroRelatorioTipo.Abandonos:
                    // Same two-day filter, counting rows at or over the abandon threshold per day.
                    sql = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO FROM dbo.tbHistoricoSenhaAtendimento" +
                        " WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    break;
            }

            return sql;
        }

        /// <summary>
        /// Realiza a montagem da query para fazer o relatório de acordo com o tipo selecionado.
        /// </summary>
        private string MontaQueryRelatorioRelacionalEntreDatas(EnumFiltroRelatorioTipo relatorioTipo)
        {
            // The day range is inclusive, and both sides are cast to Date, so the whole end day is
            // included. This differs from the datetime comparisons in the ConsultaGestao and
            // ConsultaAtendimento methods.
            var sql = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento"
                + " WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";

            switch (relatorioTipo)
            {
                case EnumFiltroRelatorioTipo.QtdAtendimentos:
                    sql = string.Format(sql, "HSA_SEQUENCIAL", "HSA_QTD_ATENDIMENTO");
                    break;
                case EnumFiltroRelatorioTipo.TempoEspera:
                    // As in the single-day builder, COUNT is swapped for AVG before formatting so
                    // the placeholder text is still present.
                    sql = string.Format(sql.Replace("COUNT({0})", "AVG({0})"), "HSA_TEMPO_ESPERA", "HSA_COUNT_TEMPO");
                    break;
                case EnumFiltroRelatorioTipo.Atrasos:
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}"
                                        + " FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_ATRASAR", "HSA_COUNT_ATRASO");

                    break;
                case EnumFiltroRelatorioTipo.Desistencias:
                    sql = string.Format("SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}"
                                        + " FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)", "HSA_DESISTIR", "HSA_COUNT_DESIS");
                    break;
                case EnumFiltroRelatorioTipo.Abandonos:
                    // This variant selects @HSA_DATA as the date of every group rather than the
                    // grouped day, so all of its rows carry the start date. MontaMediaPorTipo
                    // averages only HSA_COUNT_ABANDONO, so Data is not used there.
                    sql = "SELECT COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO, @HSA_DATA AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento"
                        + " WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    break;
            }

            return sql;
        }

        #endregion
        #endregion
        /// <summary>
        /// Runs SQL supplied by the caller with the parameters that ObtemParametros builds from
        /// Entidade. Entidade must hold the values that the query's placeholders expect before this
        /// is called.
        /// </summary>
        public List<HistoricoSenhaAtendimentoVO> ListaHistorico(string sql)
        {
            return ListaHistorico(sql, ObtemParametros());
        }

        private List<HistoricoSenhaAtendimentoVO> ListaHistorico(string sql, SqlParameter[] parametros)
        {
            // The list stays empty, never null, when the DataSet has no table or no rows.
            var lstDispositivos = new List<HistoricoSenhaAtendimentoVO>();
            // Runs the given query with the parameters and maps each row through MontaVO.
            DataSet ds = Seleciona(sql, parametros);
            
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // MontaVO throws on a missing column or a DBNull in its strict fields, and
                    // that exception stops the whole listing.
                    HistoricoSenhaAtendimentoVO disp = MontaVO(dr);
                    lstDispositivos.Add(disp);
                }
            }
            return lstDispositivos;
        }

        #endregion
    }
}
