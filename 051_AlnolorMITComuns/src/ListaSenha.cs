/*
 * Stores, looks up and deletes the queue tickets kept in tbListaSenha, mapping each row to a
 * ListaSenhaVO on top of the CadastroBaseMIT base class. Most lookups fetch a DataSet by sequence,
 * ticket text, hash, attendance type, department or player, and pass each row through
 * GetListaSenhaByDataRow. Writes go through the Entidade property: Salva opens the connection, and
 * SalvaRegistro wraps an insert or update built from ObtemParametros in a transaction. Other
 * methods record the last ticket text per MIT, department or shared queue, clear those records,
 * and count queued tickets per attendance type. Most maintenance methods catch exceptions, store
 * the message in MensagemErroCadastro and raise an error event instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using EnumTipoAtendimento = Alnolor.MIT.Comuns.Enumerates.EnumTipoAtendimento;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Classe de controle do cadastro da Lista de Senha.<br />
    /// PermiteAlterar = true, PermiteExcluir = true e PermiteInserir = true.<br />
    /// Tabela: tbListaSenha.
    /// </summary>
	public class ListaSenha : CadastroBaseMIT
	{
        /// <summary>
        /// VO ListaSenha VO.
        /// </summary>
        public ListaSenhaVO Entidade { get; set; }

        /// <summary>
        /// Evento disparado quando um cadatro é carregado e o registro não é encontrado.
        /// </summary>
        public override event EventHandler OnCadastroVazio;

        /// <summary>
        /// Evento disparado quando os dados do registro são carregados com sucesso.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Evento disparado quando houve erro ao gravar o registro.
        /// </summary>
        public override event EventHandler OnErroCadastro;


        /// <summary>
        /// Construtor.
        /// </summary>
        public ListaSenha()
        {
            // Entidade starts as an empty VO so it is non-null before the first load; Tabela and
            // Chave give the table name and key column that the ListaRegistros calls below and the
            // base class use.
            Entidade = new ListaSenhaVO();
            Tabela = new tbListaSenha().Nome;
            Chave = "LIS_SEQUENCIAL";
        }

        /// <summary>
        /// Limpa a entidade e todos os campos a ela atrelados.
        /// </summary>
        public override void LimpaCampos()
        {
            // Resets the key fields and every VO field listed to its empty value. A null
            // DataAtendimentoMinima is later sent to the database as NULL by ObtemParametros.
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            Entidade.Sequencial = 0;
            Entidade.CodigoLoja = 0;
            Entidade.CodigoDepartamento = 0;
            Entidade.CodigoMitPlayerLight = 0;
            Entidade.Hash = string.Empty;
            Entidade.Data = DateTime.MinValue;
            Entidade.TipoAtendimento = EnumTipoAtendimento.Normal;
            Entidade.Senha = string.Empty;
            Entidade.DataAtendimentoMinima = null;

            // Raised after the fields are cleared, so handlers see the emptied entity;
            // AtualizaDados reaches this when the loaded DataSet does not hold exactly one row.
            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// Popula a entidade com os dados contidos no dataRow passado por parâmetro.
        /// </summary>
        /// <param name="linha">Linha de dados que contém informações de uma senha.</param>
        public bool GetData(DataRow linha)
        {
            // Only LIS_SEQUENCIAL is taken from the given row, and the record is re-read from the
            // database rather than mapped from the row. The (int) unboxing cast needs the value to
            // be exactly an Int32, so a DBNull or another numeric type throws and gives false. If
            // no record matches, GetListaSenha returns null, Entidade becomes null and true is
            // still returned.
            try
            {
                Entidade = GetListaSenha((int)linha["LIS_SEQUENCIAL"]);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the filter by formatting the integer into the text, e.g. 42 gives "LIS_SEQUENCIAL
        /// = 42". It maps the first row of the first table and returns null when there is no table
        /// or no row.
        /// </summary>
        public ListaSenhaVO GetListaSenha(int sequencial)
        {
            var ds = ListaRegistros("*", Tabela, string.Format("LIS_SEQUENCIAL = {0}", sequencial), false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow linha = ds.Tables[0].Rows[0];
                return GetListaSenhaByDataRow(linha);
            }
            return null;
        }

        /// <summary>
        /// Converts one tbListaSenha row into a new VO. MPL_SEQUENCIAL and DPT_SEQUENCIAL go
        /// through ToString and TryParse, so a DBNull becomes 0 instead of throwing. The other
        /// numeric and date columns use Convert, which throws InvalidCastException on DBNull.
        /// LIS_TIPO is cast to the enum without checking that the value is defined.
        /// </summary>
        private ListaSenhaVO GetListaSenhaByDataRow(DataRow linha)
        {
            int mitPlayerLight = 0;
            // Example: DBNull.Value.ToString() is "", TryParse fails and the code stays 0; "17"
            // gives 17.
            int.TryParse(linha["MPL_SEQUENCIAL"].ToString(), out mitPlayerLight);

            int codigoDepartamento = 0;
            int.TryParse(linha["DPT_SEQUENCIAL"].ToString(), out codigoDepartamento);

            ListaSenhaVO entidade = new ListaSenhaVO
            {
                Sequencial = Convert.ToInt32(linha["LIS_SEQUENCIAL"]),
                CodigoDepartamento = codigoDepartamento,
                CodigoLoja = Convert.ToInt32(linha["LOJA_COD"]),
                CodigoMitPlayerLight = mitPlayerLight,
                Data = Convert.ToDateTime(linha["LIS_DATA"]),
                Hash = linha["LIS_HASH"].ToString(),
                Senha = linha["LIS_SENHA"].ToString(),
                TipoAtendimento = (EnumTipoAtendimento)Convert.ToInt32(linha["LIS_TIPO"]),
                Atrasar = linha["LIS_ATRASAR"].DBNullAsBoolean(),
                DataAtendimentoMinima = linha["LIS_DATA_ATENDIMENTO_MINIMA"].DBNullAsDateTimeNullable(),
            };
            return entidade;
        }

        /// <summary>
        /// Reads the three count columns of a result row into a dictionary keyed by the column
        /// names, which callers use to look the counts up. Convert.ToInt32 throws if any count is
        /// DBNull.
        /// </summary>
        private Dictionary<string, int> GetContagemListaSenhaByDataRow(DataRow linha)
        {
            Dictionary<string, int > intListaSenha = new Dictionary<string, int>();

            int senhasNormais = Convert.ToInt32(linha["LIS_SENHAS_NORMAIS"]);

            intListaSenha.Add("LIS_SENHAS_NORMAIS", senhasNormais);

            int senhasPreferenciais = Convert.ToInt32(linha["LIS_SENHAS_PREFERENCIAIS"]);
            intListaSenha.Add("LIS_SENHAS_PREFERENCIAIS", senhasPreferenciais);

            int senhasPreferenciaisMais = Convert.ToInt32(linha["LIS_SENHAS_PREFERENCIAIS_MAIS"]);
            intListaSenha.Add("LIS_SENHAS_PREFERENCIAIS_MAIS", senhasPreferenciaisMais);

            return intListaSenha;
        }
        /// <summary>
        /// Sends the ticket text as a parameter. A null descricao becomes DBNull, and "= NULL"
        /// matches no row in SQL Server under the default ANSI_NULLS setting, so the method then
        /// returns null. If several rows share the text, only the first row returned is mapped.
        /// </summary>
        public ListaSenhaVO GetListaDescricao(string descricao)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("LIS_SENHA", (object)descricao ?? DBNull.Value),
            };

            var ds = Seleciona("SELECT * FROM tbListaSenha WHERE LIS_SENHA = @LIS_SENHA;", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow linha = ds.Tables[0].Rows[0];
                return GetListaSenhaByDataRow(linha);
            }
            return null;
        }

        public ListaSenhaVO GetListaTipoSenha(EnumTipoAtendimento tipoAtendimento)
        {
            // The filter uses the enum's integer value and has no ORDER BY, so which row of that
            // type comes first is left to the query ListaRegistros builds.
            var ds = ListaRegistros("*", Tabela, string.Format("LIS_TIPO = {0}", (int)tipoAtendimento), false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow linha = ds.Tables[0].Rows[0];
                return GetListaSenhaByDataRow(linha);
            }
            return null;
        }

        /// <summary>
        /// TOP(1) with ORDER BY LIS_SEQUENCIAL limits the list to at most one element: the
        /// lowest-sequence ticket of the given type.
        /// </summary>
        public List<ListaSenhaVO> GetListaSenhaPorTipoAtendimento(EnumTipoAtendimento tipoAtendimento)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("LIS_TIPO", tipoAtendimento),
            };

            DataSet dsRetorno = Seleciona("SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO ORDER BY LIS_SEQUENCIAL;", parametros);

            List<ListaSenhaVO> listaRetorno = new List<ListaSenhaVO>();

            // An empty list is returned when the table exists but has no rows; null only when the
            // DataSet has no table.
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow linha in dsRetorno.Tables[0].Rows)
                    listaRetorno.Add(GetListaSenhaByDataRow(linha));

                return listaRetorno;
            }
            return null;
        }

        /// <summary>
        /// Picks the lowest-sequence ticket of one attendance type, restricted by department, by
        /// player or not at all depending on tipoEnvio. Example: PorDepto, codigo 3, Preferencial
        /// returns the oldest Preferencial ticket of department 3 that is already due.
        /// </summary>
        public ListaSenhaVO GetListaSenhaPorCodigoETipo(int codigo, EnumTipoAtendimento tipoAtendimento, TipoEnvioSenhaEnum tipoEnvio)
        {

            SqlParameter[] parametros;

            string sql;

            switch (tipoEnvio)
            {
                case TipoEnvioSenhaEnum.PorDepto:
                    // The PorDepto parameter for the minimum date holds DateTime.Now from the
                    // application's clock, not the database server's clock.
                    parametros = new SqlParameter[] {
                        new SqlParameter("LIS_TIPO", tipoAtendimento),
                        new SqlParameter("DPT_SEQUENCIAL", codigo),
                        new SqlParameter("LIS_DATA_ATENDIMENTO_MINIMA", DateTime.Now),
                    };
                    // Only tickets whose minimum service date has passed on the local clock are
                    // returned. Rows where LIS_DATA_ATENDIMENTO_MINIMA is NULL have no minimum
                    // date, so they are also picked for a department.
                    sql = "SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO AND DPT_SEQUENCIAL = @DPT_SEQUENCIAL AND (LIS_DATA_ATENDIMENTO_MINIMA IS NULL OR LIS_DATA_ATENDIMENTO_MINIMA <= @LIS_DATA_ATENDIMENTO_MINIMA) ORDER BY LIS_SEQUENCIAL;";
                    break;
                // Unlike PorDepto, this branch applies no minimum-date condition, so tickets with
                // a future LIS_DATA_ATENDIMENTO_MINIMA are also returned.
                case TipoEnvioSenhaEnum.PorMitPlayer:
                    parametros = new SqlParameter[] {
                        new SqlParameter("LIS_TIPO", tipoAtendimento),
                        new SqlParameter("MPL_SEQUENCIAL", codigo),
                    };
                    sql = "SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO AND MPL_SEQUENCIAL = @MPL_SEQUENCIAL ORDER BY LIS_SEQUENCIAL;";
                    break;
                // Covers Compartilhado and any other value; codigo is not used here.
                default:
                    parametros = parametros = new SqlParameter[] {
                        new SqlParameter("LIS_TIPO", tipoAtendimento),
                    };
                    sql = "SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO ORDER BY LIS_SEQUENCIAL;";
                    break;
            }

            DataSet dsRetorno = Seleciona(sql, parametros);

            // This empty VO is what callers get when the query returns a table with no rows; null
            // is returned only when there is no table.
            ListaSenhaVO entidade = new ListaSenhaVO();

            if (dsRetorno.Tables.Count > 0)
            {
                // With TOP(1) the loop runs at most once and replaces the empty VO with the mapped
                // row.
                foreach (DataRow linha in dsRetorno.Tables[0].Rows)
                    entidade = GetListaSenhaByDataRow(linha);

                return entidade;
            }

            return null;
        }

        /// <summary>
        /// Looks a ticket up by its hash. When nothing matches, it returns a new empty VO instead
        /// of null, so callers must test a field such as Sequencial (0) to detect a missing ticket.
        /// </summary>
        public ListaSenhaVO ObtemInformacoesSobreSenha(string hash)
        {
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter("LIS_HASH",hash)
            };

            DataSet dsRetorno = Seleciona("SELECT * FROM tbListaSenha WHERE LIS_HASH = @LIS_HASH;", parametros);

            ListaSenhaVO entidade = new ListaSenhaVO();

            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dsRetorno.Tables[0].Rows[0];
                return GetListaSenhaByDataRow(linha);
            }

            return entidade;
        }

        /// <summary>
        /// In shared mode it calls the base Primeiro(null) and returns the Entidade property object
        /// itself, holding whatever that call left in it. Otherwise it takes TOP 1 of the
        /// department's or player's tickets with no type filter.
        /// </summary>
        public ListaSenhaVO ProximaSenha(TipoEnvioSenhaEnum tipoEnvio, int numeroAssociado = 0)
        {
            if (tipoEnvio == TipoEnvioSenhaEnum.Compartilhado)
            {
                Primeiro(null);
                return Entidade;
            }
            else
            {
                DataSet ds;

                // Any tipoEnvio other than Compartilhado and PorDepto falls to the MPL_SEQUENCIAL
                // filter. With the default numeroAssociado of 0 the filter reads "... = 0".
                if (tipoEnvio == TipoEnvioSenhaEnum.PorDepto)
                    ds = ListaRegistros("TOP 1 *", Tabela, string.Format("DPT_SEQUENCIAL = {0}", numeroAssociado), false);
                else
                    ds = ListaRegistros("TOP 1 *", Tabela, string.Format("MPL_SEQUENCIAL = {0}", numeroAssociado), false);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow linha = ds.Tables[0].Rows[0];
                    return GetListaSenhaByDataRow(linha);
                }

                // Returns an empty VO, not null, when the department or player has no ticket.
                return new ListaSenhaVO();
            }
        }

        /// <summary>
        /// Same idea as ProximaSenha but also filtered by attendance type. Example: PorDepto with
        /// numeroAssociado 5 builds "DPT_SEQUENCIAL = 5 and LIS_TIPO = " followed by the enum's
        /// integer value.
        /// </summary>
        public ListaSenhaVO ProximaSenhaPorTipo(TipoEnvioSenhaEnum tipoEnvio, EnumTipoAtendimento tipoAtendimento, int numeroAssociado = 0)
        {
            DataSet ds;

            switch (tipoEnvio)
            {
                case TipoEnvioSenhaEnum.PorMitPlayer:
                    ds = ListaRegistros("TOP 1 *", Tabela, string.Format("MPL_SEQUENCIAL = {0} and LIS_TIPO = {1}", numeroAssociado, (int)tipoAtendimento), false);
                    break;
                case TipoEnvioSenhaEnum.PorDepto:
                    ds = ListaRegistros("TOP 1 *", Tabela, string.Format("DPT_SEQUENCIAL = {0} and LIS_TIPO = {1}", numeroAssociado, (int)tipoAtendimento), false);
                    break;
                default:
                    // Compartilhado and any other value use only the type filter; numeroAssociado
                    // is ignored.
                    ds = ListaRegistros("TOP 1 *", Tabela, string.Format("LIS_TIPO = {0}", (int)tipoAtendimento), false);
                    break;
            }

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow linha = ds.Tables[0].Rows[0];
                return GetListaSenhaByDataRow(linha);
            }

            return new ListaSenhaVO();
        }

        /// <summary>
        /// Lists every ticket, using an empty filter. A non-empty list is returned when rows exist,
        /// otherwise null.
        /// </summary>
        public List<ListaSenhaVO> GetListaTipoSenha()
        {
            List<ListaSenhaVO> lista = new List<ListaSenhaVO>();
            var ds = ListaRegistros(Tabela, string.Empty, false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                    lista.Add(GetListaSenhaByDataRow(linha));

                return lista;
            }
            return null;
        }

        /// <summary>
        /// Faz a busca das senhas para listar na lista de senhas
        /// </summary>
        /// <param name="codigo">Código do departamento</param>
        public List<ListaSenhaVO> GetListaTipoSenhaPorDepto(int codigo)
        {
            List<ListaSenhaVO> lista = new List<ListaSenhaVO>();
            // Same as the parameterless GetListaTipoSenha, restricted to the given department
            // code; null instead of an empty list when nothing matches.
            var ds = ListaRegistros(Tabela, string.Format("DPT_SEQUENCIAL = {0}", codigo), false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                    lista.Add(GetListaSenhaByDataRow(linha));

                return lista;
            }
            return null;
        }

        /// <summary>
        /// Faz a busca das senhas para listar na lista de senhas.
        /// </summary>
        /// <param name="codigo">Numero do Mit</param>
        public List<ListaSenhaVO> GetListaTipoSenhaPorMit(int codigo)
        {
            List<ListaSenhaVO> lista = new List<ListaSenhaVO>();
            // Same pattern filtered by MPL_SEQUENCIAL; null when the player has no tickets.
            var ds = ListaRegistros(Tabela, string.Format("MPL_SEQUENCIAL = {0}", codigo), false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                    lista.Add(GetListaSenhaByDataRow(linha));

                return lista;
            }
            return null;
        }

        /// <summary>
        /// Método que retorna a lista de parâmetros para salvar um registro da atribuição.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Each parameter name comes from TabelaBase.GetParametro for the matching column.
            // LIS_SEQUENCIAL is included so the same set can serve an update.
            SqlParameter[] Parametro = {
				new SqlParameter(TabelaBase.GetParametro("DPT_SEQUENCIAL"), Entidade.CodigoDepartamento.NullIntAsDBNull()),
				new SqlParameter(TabelaBase.GetParametro("LIS_DATA"), Entidade.Data),
				new SqlParameter(TabelaBase.GetParametro("LIS_HASH"), Entidade.Hash),
				new SqlParameter(TabelaBase.GetParametro("LIS_SENHA"), Entidade.Senha),
				new SqlParameter(TabelaBase.GetParametro("LIS_SEQUENCIAL"), Entidade.Sequencial),
				new SqlParameter(TabelaBase.GetParametro("LIS_TIPO"), Entidade.TipoAtendimento),
				new SqlParameter(TabelaBase.GetParametro("LOJA_COD"), Entidade.CodigoLoja),
				new SqlParameter(TabelaBase.GetParametro("MPL_SEQUENCIAL"), Entidade.CodigoMitPlayerLight.NullIntAsDBNull()),
                new SqlParameter(TabelaBase.GetParametro("LIS_ATRASAR"), Entidade.Atrasar.DBNullAsBoolean()),
                Entidade.DataAtendimentoMinima != null && Entidade.DataAtendimentoMinima > DateTime.MinValue ? new SqlParameter(TabelaBase.GetParametro("LIS_DATA_ATENDIMENTO_MINIMA"), Entidade.DataAtendimentoMinima) : new SqlParameter(TabelaBase.GetParametro("LIS_DATA_ATENDIMENTO_MINIMA"), DBNull.Value),

			};
            return Parametro;
        }

        /// <summary>
        /// Faz a inserção dos dados na tabela quando NovoRegistro = true. <br />
        /// Faz a atualização dos dados na tabela quando NovoRegistro = false.
        /// </summary>
        public override bool Salva()
        {
            bool res = false;
            try
            {
                // The connection must be open before SalvaRegistro runs, because BeginTransaction
                // is called there on Conexao.
                AbreConexao();
                res = SalvaRegistro();
                // NovoRegistro is cleared only when SalvaRegistro succeeded, so a retry after a
                // failed insert tries the insert again.
                if (res)
                    NovoRegistro = false;
            }
            catch (Exception ex)
            {
                // Only exceptions that escape SalvaRegistro reach this block. A failure inside
                // SalvaRegistro's own try returns false with the message set but does not raise
                // OnErroCadastro.
                res = false;
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return res;
        }

        private bool SalvaRegistro()
        {
            // BeginTransaction sits outside the try, so an exception it throws (for example on a
            // closed connection) is not rolled back here and goes up to Salva's catch. The
            // transaction is also stored in the base Transacao property.
            SqlTransaction transacao = Conexao.BeginTransaction();
            Transacao = transacao;

            // Cleared for the duration of the write and set back to true in the finally block
            // whatever the outcome.
            TrabalharDesconectado = false;
            try
            {
                if (transacao == null)
                    return false;

                // SQLOBJ holds the table descriptor only while the insert or update runs; the
                // finally block sets it back to null.
                SQLOBJ = new tbListaSenha();
                // Every save stamps the current local time, overwriting any date the caller set.
                // DeletaSenhasDoDiasAnterior later compares the day part of this value.
                Entidade.Data = DateTime.Now;

                if (NovoRegistro)
                    InsereComAutoincremento();
                else
                    Atualiza();

                // After an insert, the new key is parsed from Codigo. A non-numeric value throws,
                // and the catch below rolls the insert back.
                if (NovoRegistro)
                    Entidade.Sequencial = Convert.ToInt32(Codigo);

                transacao.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // The message is kept and the transaction rolled back, so an insert or update is
                // either fully committed or not applied.
                MensagemErroCadastro = ex.Message;
                if (transacao != null)
                    transacao.Rollback();
                return false;
            }
            finally
            {
                SQLOBJ = null;
                TrabalharDesconectado = true;
                if (Conexao != null)
                    FechaConexao();
            }
        }

        /// <summary>
        /// Chooses the table from the runtime type of mit: MitPlayerLightVO updates
        /// tbMitPlayerLight by MPL_CODIGO, and otherwise mit must be a MitCastProVO and
        /// tbMITCastPro is updated by MCP_CODIGO. Slot 0 of the two-element array holds the code;
        /// the helper fills slot 1 and returns the query.
        /// </summary>
        public void AtualizaUltimaSenhaPorMIT(PadraoVO mit, string msg, EnumTipoAtendimento tipoAtendimento, string conexaoComBancoLoja)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            string querySalvaUltimaSenha;

            if (mit is MitPlayerLightVO)
            {
                parametros[0] = new SqlParameter(
                            "@MPL_CODIGO",
                            SqlDbType.Int
                        )
                        { Value = Convert.ToInt32((mit as MitPlayerLightVO).Codigo) };
                querySalvaUltimaSenha = ObtemQueryUltimaSenhaPorMITLight(parametros, msg, tipoAtendimento);
            } else
            {
                MitCastProVO entidade = mit as MitCastProVO;

                // A null mit also lands here, because "null is MitPlayerLightVO" is false and
                // "null as MitCastProVO" is null.
                if (entidade == null)
                    throw new Exception("MIT não encontrado.");

                parametros[0] = new SqlParameter(
                            "@MCP_CODIGO",
                            SqlDbType.Int
                        )
                        { Value = Convert.ToInt32((mit as MitCastProVO).Codigo) };
                querySalvaUltimaSenha = ObtemQueryUltimaSenhaPorMITCast(parametros, msg, tipoAtendimento);
            }

            // Runs the chosen update with both parameters.
            ExecutaEscalar(querySalvaUltimaSenha, parametros);
        }
        /// <summary>
        /// Stores the last Normal ticket text for one department, keyed by DPT_SEQUENCIAL.
        /// </summary>
        public void AtualizaUltimaSenhaNormalPorDep(int sequencial, string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@DPT_SEQUENCIAL", SqlDbType.Int) { Value = sequencial };
            parametros[1] = new SqlParameter("@DPT_ULTIMA_SENHA_NORMAL", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbDepartamento set DPT_ULTIMA_SENHA_NORMAL = @DPT_ULTIMA_SENHA_NORMAL where DPT_SEQUENCIAL = @DPT_SEQUENCIAL", parametros);
        }

        public void AtualizaUltimaSenhaNormalCompartilhada(string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            // The shared queue keeps its last-ticket texts in a single row, always addressed as
            // SCT_SEQUENCIAL = 1.
            parametros[0] = new SqlParameter("@SCT_SEQUENCIAL", SqlDbType.Int) { Value = 1 };
            parametros[1] = new SqlParameter("@SCT_ULTIMA_SENHA_NORMAL", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbSenhasCompartilhadas set SCT_ULTIMA_SENHA_NORMAL = @SCT_ULTIMA_SENHA_NORMAL where SCT_SEQUENCIAL = @SCT_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Keyed by MPL_SEQUENCIAL, whereas AtualizaUltimaSenhaPorMIT keys tbMitPlayerLight by
        /// MPL_CODIGO.
        /// </summary>
        public void AtualizaUltimaSenhaPreferencialPorMIT(int sequencialMitLight, string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@MPL_SEQUENCIAL", SqlDbType.Int) { Value = sequencialMitLight };
            parametros[1] = new SqlParameter("@MPL_ULTIMA_SENHA_PREFERENCIAL", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbMitPlayerLight set MPL_ULTIMA_SENHA_PREFERENCIAL = @MPL_ULTIMA_SENHA_PREFERENCIAL where MPL_SEQUENCIAL = @MPL_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Preferential counterpart of AtualizaUltimaSenhaNormalPorDep.
        /// </summary>
        public void AtualizaUltimaSenhaPreferencialPorDep(int sequencial, string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@DPT_SEQUENCIAL", SqlDbType.Int) { Value = sequencial };
            parametros[1] = new SqlParameter("@DPT_ULTIMA_SENHA_PREFERENCIAL", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbDepartamento set DPT_ULTIMA_SENHA_PREFERENCIAL = @DPT_ULTIMA_SENHA_PREFERENCIAL where DPT_SEQUENCIAL = @DPT_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Preferential counterpart for the single shared-queue row.
        /// </summary>
        public void AtualizaUltimaSenhaPreferencialCompartilhada(string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@SCT_SEQUENCIAL", SqlDbType.Int) { Value = 1 };
            parametros[1] = new SqlParameter("@SCT_ULTIMA_SENHA_PREFERENCIAL", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbSenhasCompartilhadas set SCT_ULTIMA_SENHA_PREFERENCIAL = @SCT_ULTIMA_SENHA_PREFERENCIAL where SCT_SEQUENCIAL = @SCT_SEQUENCIAL", parametros);
        }


        /// <summary>
        /// Stores the last Preferencial Mais ticket text for one MIT Player Light, keyed by
        /// MPL_SEQUENCIAL.
        /// </summary>
        public void AtualizaUltimaSenhaPreferencialMaisPorMIT(int sequencialMitLight, string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@MPL_SEQUENCIAL", SqlDbType.Int) { Value = sequencialMitLight };
            parametros[1] = new SqlParameter("@MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbMitPlayerLight set MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS = @MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS where MPL_SEQUENCIAL = @MPL_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Preferencial Mais counterpart for a department.
        /// </summary>
        public void AtualizaUltimaSenhaPreferencialMaisPorDep(int sequencial, string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@DPT_SEQUENCIAL", SqlDbType.Int) { Value = sequencial };
            parametros[1] = new SqlParameter("@DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbDepartamento set DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS = @DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS where DPT_SEQUENCIAL = @DPT_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Preferencial Mais counterpart for the shared-queue row 1.
        /// </summary>
        public void AtualizaUltimaSenhaPreferencialMaisCompartilhada(string msg)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@SCT_SEQUENCIAL", SqlDbType.Int) { Value = 1 };
            parametros[1] = new SqlParameter("@SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS", SqlDbType.VarChar) { Value = msg };

            ExecutaEscalar("update tbSenhasCompartilhadas set SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS = @SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS where SCT_SEQUENCIAL = @SCT_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Método que atualiza o campo onde indica se a senha será atrasada ou não.
        /// </summary>
        /// <param name="hash">código gerado para diferenciar as senhas depois de inseridas.</param>
        /// <param name="atrasar">Variável que controla se deve atrasar a senha ou não.</param>
        public void AtualizaAtrasarPorHash(string hash, bool atrasar)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@LIS_ATRASAR", SqlDbType.Bit) { Value = atrasar };
            // hash.ToString() throws NullReferenceException when hash is null. Every row with the
            // same hash is updated.
            parametros[1] = new SqlParameter("@LIS_HASH", SqlDbType.VarChar) { Value = hash.ToString() };
            ExecutaEscalar("UPDATE tbListaSenha set LIS_ATRASAR = @LIS_ATRASAR WHERE LIS_HASH = @LIS_HASH", parametros);
        }

        /// <summary>
        /// Popula a entidade com os dados contidos no dataRow passado por parâmetro.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only a DataSet with exactly one row loads the entity. Zero rows or several rows both
            // clear it through LimpaCampos, which raises OnCadastroVazio.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                if (GetData(dados.Tables[0].Rows[0]))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado(this, new EventArgs());
                }
                else
                {
                    // GetData leaves MensagemErroCadastro untouched when it fails, so handlers of
                    // this event get no message from this path.
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        public void DeletaSenhasDoDiasAnterior()
        {
            try
            {
                this.AbreConexao();
                // Compares dates only, using the database server's GETDATE. A ticket stamped
                // yesterday at 23:59 is removed, one stamped today at 00:01 is kept. LIS_DATA
                // itself was stamped from the application's clock in SalvaRegistro.
                SqlCommand cmd = new SqlCommand("DELETE tbListaSenha WHERE CAST(LIS_DATA AS DATE) < CAST(GETDATE() AS DATE);", this.Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.MensagemErroCadastro = ex.Message;
                // Failures are reported through the base error path instead of being thrown; the
                // caller gets no return value.
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Método responsável por deletar a senha desejada.
        /// </summary>
        /// <param name="id">Código da senha</param>
        /// <param name="conexao">Conexão com o banco de dados padrão que será utilizado</param>
        public void DeletaSenha(int id, string conexao)
        {
            try
            {
                // The new connection string stays on this instance after the call, so later calls
                // on the same object also use it.
                this.StringConexao = conexao;
                this.AbreConexao();

                SqlParameter[] parametro = new SqlParameter[] { new SqlParameter("LIS_SEQUENCIAL", id) };
                string query = "DELETE FROM tbListaSenha WHERE LIS_SEQUENCIAL = @LIS_SEQUENCIAL;";

                this.Executa(query, parametro);
            }
            catch (Exception ex)
            {
                this.MensagemErroCadastro = ex.Message;
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Método responsável por deletar a senha pelo hash.
        /// </summary>
        /// <param name="hash">Código gerado para identificar a senha</param>
        public void DeletaSenhaPorHash(string hash)
        {
            try
            {
                // Uses whatever StringConexao the instance already holds; every row with the hash
                // is deleted.
                this.AbreConexao();

                SqlParameter[] pCodigo = new SqlParameter[] { new SqlParameter("LIS_HASH", hash) };
                string query = "DELETE FROM tbListaSenha WHERE LIS_HASH = @LIS_HASH;";

                this.Executa(query, pCodigo);
            }
            catch (Exception ex)
            {
                this.MensagemErroCadastro = ex.Message;
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        public void ZeraSenhas()
        {
            try
            {
                this.AbreConexao();

                var query = "DELETE FROM tbListaSenha;";
                // Removes every row of tbListaSenha, with no filter.
                this.Executa(query, null);
            }
            catch (Exception ex)
            {
                this.MensagemErroCadastro = ex.Message;
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        public void ZeraUltimasPosicoes()
        {
            try
            {
                this.AbreConexao();

                // One batch of four UPDATE statements without WHERE blanks the last-ticket columns
                // in every row of the four tables, clearing what the AtualizaUltimaSenha methods
                // stored. No transaction is opened here around the batch.
                var query = "UPDATE dbo.tbSenhasCompartilhadas SET SCT_ULTIMA_SENHA_NORMAL = '',     SCT_ULTIMA_SENHA_PREFERENCIAL = '',     SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS = '' UPDATE dbo.tbDepartamento SET DPT_ULTIMA_SENHA_NORMAL = '',     DPT_ULTIMA_SENHA_PREFERENCIAL = '',     DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS = '' UPDATE dbo.tbMitPlayerLight SET MPL_ULTIMA_SENHA_NORMAL = '',     MPL_ULTIMA_SENHA_PREFERENCIAL = '',     MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS = '' UPDATE dbo.tbMITCastPro SET MCP_ULTIMA_SENHA_NORMAL = '',     MCP_ULTIMA_SENHA_PREFERENCIAL = '',     MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS = ''";
                this.Executa(query, null);
            }
            catch (Exception ex)
            {
                this.MensagemErroCadastro = ex.Message;
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
        }


        /// <summary>
        /// Metodo para obter a quantidade de senhas em fila no compartilhado/MIT/Dep.
        /// </summary>
        /// <param name="conexao">
        /// Conexão com o banco de dados do MIT que irá ser conectado em tempo de execução.
        /// </param>
        /// <returns>
        /// No formato normal/preferencial/preferencialMaior
        /// </returns>
        public Dictionary<string, int> ObtemQuantidadeSenhasFila(TipoEnvioSenhaEnum tipoEnvio, string conexao, int? codigo)
        {
            // Switches the instance to the given connection string, then counts queued tickets per
            // attendance type. On any exception it stores the message and returns null without
            // raising an event.
            try
            {
                this.StringConexao = conexao;
                this.AbreConexao();

                SqlParameter[] parametro = new SqlParameter[1];
                // The shared query is the default for Compartilhado and any other value.
                // parametro[0] stays null in that case, which ObtemContagemFromQuery uses to send
                // no parameters.
                string query = tbListaSenha.QueryObtemQuantidadeSenhasFilaCompartilhada;

                if (tipoEnvio == TipoEnvioSenhaEnum.PorDepto)
                {
                    query = tbListaSenha.QueryObtemQuantidadeSenhasFila;
                    // The column name is formatted into the {0} placeholder of the query template,
                    // and a parameter with the same name carries codigo.
                    query = string.Format(query, "DPT_SEQUENCIAL");
                    parametro[0] = new SqlParameter("DPT_SEQUENCIAL", codigo);
                }
                else if (tipoEnvio == TipoEnvioSenhaEnum.PorMitPlayer)
                {
                    query = tbListaSenha.QueryObtemQuantidadeSenhasFila;
                    query = string.Format(query, "MPL_SEQUENCIAL");
                    parametro[0] = new SqlParameter("MPL_SEQUENCIAL", codigo);
                }

                // Example: PorMitPlayer with codigo 4 binds MPL_SEQUENCIAL = 4 and returns the
                // three counts keyed by column name.
                return ObtemContagemFromQuery(query, parametro);
            }
            catch (Exception ex)
            {
                this.MensagemErroCadastro = ex.Message;
                return null;
            }
            finally
            {
                this.FechaConexao();
            }
        }

        private Dictionary<string, int> ObtemContagemFromQuery(string query, SqlParameter[] parametro)
        {
            // A null first slot means the shared query, so the whole array is replaced by null.
            if (parametro[0] == null)
                parametro = null;

            DataSet ds = Seleciona(query, parametro);

            // Reads Rows[0] without checking the row count. An empty table throws
            // IndexOutOfRangeException, which ObtemQuantidadeSenhasFila catches, returning null.
            if (ds.Tables.Count > 0)
                return GetContagemListaSenhaByDataRow(ds.Tables[0].Rows[0]);
            return null;
        }

        private string ObtemQueryUltimaSenhaPorMITLight(SqlParameter[] parametros, string msg, EnumTipoAtendimento tipoAtendimento)
        {
            switch (tipoAtendimento)
            {
                case EnumTipoAtendimento.Normal:
                    parametros[1] = new SqlParameter(
                            "@MPL_ULTIMA_SENHA_NORMAL",
                            SqlDbType.VarChar
                        )
                        { Value = msg };

                    return "update tbMitPlayerLight set MPL_ULTIMA_SENHA_NORMAL = @MPL_ULTIMA_SENHA_NORMAL where MPL_CODIGO = @MPL_CODIGO";
                case EnumTipoAtendimento.Preferencial:
                    parametros[1] = new SqlParameter(
                            "@MPL_ULTIMA_SENHA_PREFERENCIAL",
                            SqlDbType.VarChar
                        )
                        { Value = msg };

                    return "update tbMitPlayerLight set MPL_ULTIMA_SENHA_PREFERENCIAL = @MPL_ULTIMA_SENHA_PREFERENCIAL where MPL_CODIGO = @MPL_CODIGO";
                default:
                    parametros[1] = new SqlParameter(
                            "@MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS",
                            SqlDbType.VarChar
                        )
                        { Value = msg };

                    return "update tbMitPlayerLight set MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS = @MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS where MPL_CODIGO = @MPL_CODIGO";
            }
        }

        private string ObtemQueryUltimaSenhaPorMITCast(SqlParameter[] parametros, string msg, EnumTipoAtendimento tipoAtendimento)
        {
            switch (tipoAtendimento)
            {
                case EnumTipoAtendimento.Normal:
                    parametros[1] = new SqlParameter(
                            "@MCP_ULTIMA_SENHA_NORMAL",
                            SqlDbType.VarChar
                        )
                        { Value = msg };

                    return "update tbMITCastPro set MCP_ULTIMA_SENHA_NORMAL = @MCP_ULTIMA_SENHA_NORMAL where MCP_CODIGO = @MCP_CODIGO";
                case EnumTipoAtendimento.Preferencial:
                    parametros[1] = new SqlParameter(
                            "@MCP_ULTIMA_SENHA_PREFERENCIAL",
                            SqlDbType.VarChar
                        )
                        { Value = msg };

                    return "update tbMITCastPro set MCP_ULTIMA_SENHA_PREFERENCIAL = @MCP_ULTIMA_SENHA_PREFERENCIAL where MCP_CODIGO = @MCP_CODIGO";
                default:
                    parametros[1] = new SqlParameter(
                            "@MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS",
                            SqlDbType.VarChar
                        )
                        { Value = msg };

                    return "update tbMITCastPro set MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS = @MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS where MCP_CODIGO = @MCP_CODIGO";
            }
        }



    }
}
