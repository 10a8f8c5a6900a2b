/*
 * Stores and reads player records in the tbMitPlayerLight SQL Server table and keeps the one being
 * edited in Entidade. Reads go through GetMitPlayerLightByDataRow, which reads the ticket-sending
 * mode from a Configuracao record to decide whether the player's scale links are loaded too. Saves
 * go from Salva to SalvaRegistro. That path builds the parameters from Entidade and the inherited
 * Codigo, checks mirrored players before an update, writes the row, then touches dependent players
 * and rewrites the scale links. NovoRegistro chooses between insert and update, so it must be set
 * before Salva is called. The other members run single-purpose queries and updates on the same
 * table, and a few maintenance routines rewrite each player's JSON area layout and save it again.
 */
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using cloud.zalvivik.comuns.portable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using talnevan.lmp.comuns;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.GradeLight;
using Alnolor.MIT.Comuns.Implementation;
using Alnolor.MIT.Comuns.VO;
using HKDadosLidos = Alnolor.MIT.Comuns.HKController.InformacoesHK;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Record handler for the player table. Entidade carries the editable fields, but the value
    /// written to MPL_CODIGO comes from the inherited Codigo, not from Entidade.Codigo, so set both
    /// before a save.
    /// </summary>
    public class MITPlayerLight : CadastroMIT
    {
        private struct CONSTANTES
        {
            /// <summary>
            /// Default area layout given to a pre-registered player: one area with content type 1
            /// and sequence -1, shown for 60 seconds on the days listed 0 through 6. It is paired
            /// with Modelo = 1 in SalvaPreCadastroMitPlayerLight.
            /// </summary>
            public const string XML_MODELO_VAZIO = "[{\"IdentificadorArea\":1,\"TipoConteudo\":1,\"SequencialConteudo\":-1,\"DescricaoConteudo\":\"NOTICIA BEM VINDO\", \"ConteudoCustomizado\":[{\"Ordem\":1,\"DescricaoConteudo\":\"NOTICIA BEM VINDO\",\"TipoConteudo\":1,\"SequencialConteudo\":-1,\"Tempo\":60,\"DiasSemana\":[0,1,2,3,4,5,6]}]}]";
        }

        #region Properties
        /// <summary>
        /// Replaced as a whole by GetData, CompatibilizaGradesComSenha and
        /// AtualizaDepartamentosZonasSenhas, so a reference a caller kept from before one of those
        /// calls no longer points at the current record.
        /// </summary>
        public MitPlayerLightVO Entidade { get; set; }
        #endregion

        #region Construtor
        public MITPlayerLight() : base()
        {
            // Starts with an empty value object so that ObtemParametros and LimpaCampos can
            // dereference Entidade before any record has been loaded.
            Entidade = new MitPlayerLightVO();
            // Tabela names the table that every inherited ListaRegistros call and every
            // interpolated UPDATE in this class targets.
            Tabela = new tbMitPlayerLight().Nome;
            // Sets the inherited key column to MPL_CODIGO, while the SQL built here filters by
            // MPL_SEQUENCIAL.
            base.Chave = "MPL_CODIGO";
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Raised by LimpaCampos after the fields are reset.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        /// <summary>
        /// Raised by AtualizaDados only when GetData succeeds.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;
        /// <summary>
        /// Raised by AtualizaDados when GetData fails and by Salva when the save throws. In the
        /// Salva case MensagemErroCadastro already holds the exception message.
        /// </summary>
        public override event EventHandler OnErroCadastro;
        #endregion

        #region Metodos

        /// <summary>
        /// Resets the edited record to blank defaults: zero numbers, empty strings,
        /// DateTime.MinValue dates, Posicao1 and PlayerW. Fields not assigned here, such as
        /// EnderecoIP, HistoricoSenha and the last-ticket values, keep whatever they held before.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;

            Entidade.Sequencial = 0;
            Entidade.Codigo = string.Empty;
            Entidade.Descricao = string.Empty;
            Entidade.EnderecoMAC = string.Empty;
            Entidade.Versao = string.Empty;
            Entidade.Data = DateTime.MinValue;
            Entidade.Estado = 0;
            Entidade.CodigoDepartamento = 0;
            Entidade.CodigoLoja = 0;
            Entidade.UltimaRequisicao = DateTime.MinValue;
            Entidade.PosicaoDisplay = PosicaoDisplayEnum.Posicao1;
            Entidade.NomeDeptoMitPlayer = string.Empty;
            Entidade.ValidacaoDeSeguranca = string.Empty;
            Entidade.Modelo = 0;
            Entidade.DadosConfiguracaoModelo = string.Empty;
            // A fresh list, so the reset record shares no list with one a caller may still hold.
            Entidade.ListaBalancasAssociadas = new List<int>();
            Entidade.UtilizaPopUpSenha = false;
            Entidade.EspelhaMITPlayer = false;
            Entidade.MITPlayerBase = null;
            Entidade.ConteudoEditavelEspelhamento = string.Empty;
            Entidade.CodigoDispositivo = 0;
            Entidade.UtilizaTeclado = false;
            Entidade.OcultarTituloTecladoBalanca = false;
            Entidade.ModeloPossuiSenha = false;
            Entidade.UtilizaPopUpSenhaZonaUnica = false;
            Entidade.PopUpSenhaZonaUnica = 0;
            Entidade.TipoMITLight = EnumTipoMITLight.PlayerW;

            // Fires only after every field is reset, so listeners read the cleared state.
            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// Loads the player named by the row's MPL_SEQUENCIAL, re-reading the whole record from the
        /// database rather than using the row's other columns. The row's key must box an Int32 for
        /// the cast to work. If the stored code is not six-digit padded, the load also rewrites it
        /// with an update. Any exception, such as a missing column, a bad cast or a failed save,
        /// returns false.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                // GetMitPlayerLight returns null when no row has that sequence, and Entidade then
                // becomes null.
                Entidade = GetMitPlayerLight((int)linha["MPL_SEQUENCIAL"]);

                Codigo = linha["MPL_CODIGO"].ToString();
                IndiceAtual = Codigo;
                // Marked as an existing record before the possible Salva below, so that save runs
                // the UPDATE query.
                NovoRegistro = false;

                // Example: a stored code of "42" formats to "000042". The strings differ, so the
                // else branch pads and saves. A stored "000042" returns true at once.
                if (Codigo == FormataCodigo(linha["MPL_CODIGO"]))
                {
                    return true;
                }
                else
                {
                    Codigo = FormataCodigo(linha["MPL_CODIGO"]);
                    // The outcome of the save becomes the outcome of the load. A failed save also
                    // raises OnErroCadastro from inside Salva.
                    return Salva();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pads an integer code to at least six digits: 42 becomes "000042" and 1234567 stays
        /// "1234567". A DBNull value is not null, so it reaches Convert.ToInt32("") and throws
        /// FormatException, which GetData catches.
        /// </summary>
        private string FormataCodigo(Object codigo)
        {
            if (codigo == null)
                return null;

            return String.Format("{0:000000}", Convert.ToInt32(codigo.ToString()));
        }

        /// <summary>
        /// Returns the player with the given MPL_SEQUENCIAL, or null when no row matches. Only the
        /// first row is read.
        /// </summary>
        public MitPlayerLightVO GetMitPlayerLight(int sequencial)
        {
            // The filter is formatted from an int, so its text holds only digits and a possible
            // minus sign.
            DataSet ds = base.ListaRegistros("*", Tabela, string.Format(@"MPL_SEQUENCIAL = {0}", sequencial), false);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];

                return GetMitPlayerLightByDataRow(row);
            }
            return null;

        }
        /// <summary>
        /// Recupera uma Entidade MitPlayerLightVO à partir de um DataRow.
        /// Neste método é recuperado um objeto da classe de configuração
        /// para evitar a abertura de diversas conexões.
        /// </summary>
        /// <param name="linha">DataRow contendo dados do MitPlayerLight</param>
        /// <returns>Objeto da classe de entidades MitPlayerLightVO preenchido</returns>
        private MitPlayerLightVO GetMitPlayerLightByDataRow(DataRow linha)
        {
            // Builds one Configuracao for this single row. The list loaders instead build one per
            // call and pass it to the two-argument overload, so a list does not read the
            // configuration once per row.
            Configuracao cfg = new Configuracao();
            cfg.StringConexao = StringConexao;
            cfg.Primeiro();

            return GetMitPlayerLightByDataRow(linha, cfg);
        }

        /// <summary>
        /// Maps one row to a new value object by column name. The row must contain every column
        /// read here. Columns without a DBNull check, such as MPL_DATA, LOJA_COD, MPL_MODELO and
        /// the boolean flags, throw InvalidCastException through Convert when they are NULL.
        /// </summary>
        internal MitPlayerLightVO GetMitPlayerLightByDataRow(DataRow linha, Configuracao cfg)
        {
            MitPlayerLightVO mit = new MitPlayerLightVO();

            mit.Sequencial = Convert.ToInt32(linha["MPL_SEQUENCIAL"]);
            // ToString turns a DBNull code into an empty string instead of throwing.
            mit.Codigo = linha["MPL_CODIGO"].ToString();
            mit.Descricao = linha["MPL_DESCRICAO"].ToString();
            mit.EnderecoMAC = linha["MPL_ENDERECO_MAC"].ToString();
            mit.EnderecoIP = linha["MPL_ENDERECO_IP"].ToString();
            mit.Versao = linha["MPL_VERSAO"].ToString();
            mit.Data = Convert.ToDateTime(linha["MPL_DATA"]);
            mit.Estado = Convert.ToInt32(linha["MPL_ESTADO"]);
            // A NULL department reads as 0. ObtemParametros writes 0 back as DBNull, so a NULL
            // survives a load and save round trip.
            mit.CodigoDepartamento = DBNull.Value == linha["DPT_SEQUENCIAL"] ? 0 : Convert.ToInt32(linha["DPT_SEQUENCIAL"]);
            mit.CodigoLoja = Convert.ToInt32(linha["LOJA_COD"]);
            // DateTime.MinValue stands in for NULL here, and ObtemParametros turns it back into
            // DBNull when saving.
            mit.UltimaRequisicao = DBNull.Value == linha["MPL_DT_ULTIMA_REQUISICAO"] ? DateTime.MinValue : Convert.ToDateTime(linha["MPL_DT_ULTIMA_REQUISICAO"]);
            // The last ticket message goes through AtualizarMsgSenha rather than a property
            // setter. A NULL message becomes an empty string first.
            mit.AtualizarMsgSenha(DBNull.Value == linha["MPL_ULTIMA_MSG_SENHA"] ? "" : Convert.ToString(linha["MPL_ULTIMA_MSG_SENHA"]));
            mit.HistoricoSenha = DBNull.Value == linha["MPL_HISTORICO_SENHAS"] ? "" : Convert.ToString(linha["MPL_HISTORICO_SENHAS"]);
            // A NULL position defaults to 1 before the cast to PosicaoDisplayEnum.
            mit.PosicaoDisplay = (PosicaoDisplayEnum)(DBNull.Value == linha["MPL_POSICAO_DISPLAY"] ? 1 : Convert.ToInt32(linha["MPL_POSICAO_DISPLAY"]));
            mit.NomeDeptoMitPlayer = DBNull.Value == linha["MPL_NOME_DEPTO"] ? "" : Convert.ToString(linha["MPL_NOME_DEPTO"]);
            mit.ValidacaoDeSeguranca = DBNull.Value == linha["MPL_VALIDACAO_SEGURANCA"] ? string.Empty : Convert.ToString(linha["MPL_VALIDACAO_SEGURANCA"]);
            mit.Modelo = Convert.ToInt32(linha["MPL_MODELO"]);
            mit.DadosConfiguracaoModelo = DBNull.Value == linha["MPL_DADOS_CONFIGURACAO_MODELO"] ? "" : Convert.ToString(linha["MPL_DADOS_CONFIGURACAO_MODELO"]);
            mit.UtilizaPopUpSenha = Convert.ToBoolean(linha["MPL_USA_POPUP_SENHA"]);
            mit.EspelhaMITPlayer = Convert.ToBoolean(linha["MPL_ESPELHA_PLAYER"]);
            // A NULL reference gives a null MITPlayerBase.
            // ListaMitPlayersLightPorDepartamentoAssociado reads .Value whenever EspelhaMITPlayer
            // is true, so a mirrored player needs this column filled.
            mit.MITPlayerBase = DBNull.Value == linha["MPL_PLAYER_REF"] ? (int?)null : Convert.ToInt32(linha["MPL_PLAYER_REF"]);
            // A NULL mirroring payload reads as an empty string, not null.
            mit.ConteudoEditavelEspelhamento = linha["MPL_PLAYER_DADOS_CUSTOMIZADOS"].ToString();
            mit.CodigoDispositivo = Convert.ToInt32(linha["MPL_CODIGO_DISPOSITIVO"]);
            mit.UtilizaTeclado = Convert.ToBoolean(linha["MPL_USA_TECLADO"]);
            mit.OcultarTituloTecladoBalanca = Convert.ToBoolean(linha["MPL_OCULTAR_INF_TEC_BAL"]);
            // Computed from the model number and not stored in a column, so it follows any change
            // to Modelo only after the next load.
            mit.ModeloPossuiSenha = Alnolor.MIT.Comuns.Enumerates.Enumerador.RecuperaGradeComSenha((ModeloGrade)mit.Modelo);
            mit.UltimaSenhaNormal = DBNull.Value == linha["MPL_ULTIMA_SENHA_NORMAL"] ? string.Empty : Convert.ToString(linha["MPL_ULTIMA_SENHA_NORMAL"]);
            mit.UltimaSenhaPreferencial = DBNull.Value == linha["MPL_ULTIMA_SENHA_PREFERENCIAL"] ? string.Empty : Convert.ToString(linha["MPL_ULTIMA_SENHA_PREFERENCIAL"]);
            mit.UltimaSenhaPreferencialMais = DBNull.Value == linha["MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS"] ? string.Empty : Convert.ToString(linha["MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS"]);
            mit.UtilizaPopUpSenhaZonaUnica = Convert.ToBoolean(linha["MPL_USA_POPUP_SENHA_ZONA_UNICA"]);
            mit.PopUpSenhaZonaUnica = Convert.ToInt32(linha["MPL_POPUP_SENHA_ZONA"]);
            // A number not declared in EnumTipoMITLight still casts to an enum value without
            // error.
            mit.TipoMITLight = (EnumTipoMITLight)Convert.ToInt32(linha["MPL_TIPO"]);

            // Scale links are only loaded when tickets are sent per player. In every other mode
            // the list is left empty, and a save made in that mode leaves the stored links alone.
            if (cfg.Entidade.TipoEnvioSenha == TipoEnvioSenhaEnum.PorMitPlayer)
                mit.ListaBalancasAssociadas = CarregaListaBalancas(mit.Sequencial);
            else
                mit.ListaBalancasAssociadas = new List<int>();

            return mit;
        }

        /// <summary>
        /// Returns the BAL_CODIGO values linked to one player, ordered by BAL_CODIGO, or an empty
        /// list when there are none. GravaBalancasAssociadas compares against this list position by
        /// position, so the ordering matters.
        /// </summary>
        private List<int> CarregaListaBalancas(int MitSequencial)
        {
            List<int> listaBalancas = new List<int>();
            try
            {
                TabelaBase t = new tbMitLightBalancas();

                // The filter is an int formatted into the column constant of tbMitLightBalancas.
                // The fourth argument supplies the BAL_CODIGO ordering.
                using (DataSet ds = base.ListaRegistros("*", t.Nome, string.Format("{0} = {1}", tbMitLightBalancas.CONSTANTES.MPL_SEQUENCIAL, MitSequencial), @"BAL_CODIGO", false))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            listaBalancas.Add(Convert.ToInt32(row["BAL_CODIGO"]));
                        }
                    }
                }

                return listaBalancas;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every player, or null when the table is empty, as the filtered overload does.
        /// </summary>
        public List<MitPlayerLightVO> SelecionaMitsPlayerLight()
        {
            return SelecionaMitsPlayerLight(string.Empty);
        }

        /// <summary>
        /// Unlike the list it builds on, this returns an empty list instead of null when there are
        /// no players.
        /// </summary>
        public List<string> SelecionaMitsPlayerLightDescricao()
        {
            List<string> listaDescricaoMits = new List<string>();
            List<MitPlayerLightVO> mits = SelecionaMitsPlayerLight(string.Empty);

            if (mits == null)
                return new List<string>();

            foreach (MitPlayerLightVO m in mits)
            {
                listaDescricaoMits.Add(m.Descricao);
            }

            return listaDescricaoMits;
        }

        /// <summary>
        /// Reads only the last ticket message column. It returns an empty string when no row
        /// matches and lets Metodos.DBNullAsString handle a NULL column.
        /// </summary>
        public string SelecionaUltimaMsgSenhaMIT(int sequencialMIT)
        {
            DataSet ds = base.ListaRegistros("MPL_ULTIMA_MSG_SENHA", Tabela, "MPL_SEQUENCIAL = " + sequencialMIT.ToString(), false);

            string output = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                output = Metodos.DBNullAsString(ds.Tables[0].Rows[0]["MPL_ULTIMA_MSG_SENHA"]);
            }
            return output;
        }

        /// <summary>
        /// Reads only DPT_SEQUENCIAL and returns null when no row matches the sequence.
        /// </summary>
        public int? SelecionaDeptoMIT(int sequencialMIT)
        {
            DataSet ds = base.ListaRegistros("DPT_SEQUENCIAL", Tabela, "MPL_SEQUENCIAL = " + sequencialMIT.ToString(), false);

            int? codigoDepto = null;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                codigoDepto = Metodos.DBNullAsIntNullable(ds.Tables[0].Rows[0]["DPT_SEQUENCIAL"]);
            }
            return codigoDepto;
        }

        /// <summary>
        /// Recupera uma lista com todos os mits da tabela tbMitPlayerLight
        /// </summary>
        /// <param name="filtro">Passa o filtro do SQL NAO INCLUIR O WHERE(Caso nenhum passe o filtro vazio)</param>
        /// <returns></returns>
        internal List<MitPlayerLightVO> SelecionaMitsPlayerLight(string filtro)
        {
            // One configuration read shared by all rows of this call. In per-player ticket mode
            // each row still costs one extra query, in CarregaListaBalancas.
            Configuracao cfg = new Configuracao();
            cfg.StringConexao = StringConexao;
            cfg.Primeiro();

            DataSet ds = base.ListaRegistros(Tabela, filtro, false);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<MitPlayerLightVO> listaMitLight = new List<MitPlayerLightVO>();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    listaMitLight.Add(GetMitPlayerLightByDataRow(row, cfg));
                }
                return listaMitLight;
            }
            return null;
        }

        /// <summary>
        /// Loads only when the first table has exactly one row. Zero rows, two or more rows, or no
        /// table at all clear the fields through LimpaCampos instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                // GetData may itself save to pad the code, so OnDadoAtualizado can follow a write
                // as well as a read.
                if (GetData(dados.Tables[0].Rows[0]))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado(this, new EventArgs());
                }
                else
                {
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Opens the inherited connection, runs SalvaRegistro and reports the result as a bool
        /// instead of throwing. NovoRegistro becomes false only when the save succeeds, so a failed
        /// insert is tried as an insert again next time.
        /// </summary>
        public override bool Salva()
        {
            bool output = false;
            try
            {
                AbreConexao();

                output = SalvaRegistro();

                NovoRegistro = false;
            }
            catch (Exception er)
            {
                // On failure the message is kept in MensagemErroCadastro for the caller and
                // listeners, and the exception is swallowed.
                output = false;

                MensagemErroCadastro = er.Message;

                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }
            return output;
        }

        private bool SalvaRegistro()
        {
            // Complete is called only after the row write, the identity read, the dependent update
            // and the scale link rewrite have all finished without throwing.
            using (System.Transactions.TransactionScope escopo = new System.Transactions.TransactionScope())
            {
                TrabalharDesconectado = false;
                tbMitPlayerLight tb = new tbMitPlayerLight();
                try
                {
                    string comandoTexto;
                    // NovoRegistro alone selects the INSERT or UPDATE text defined by
                    // tbMitPlayerLight.
                    if (NovoRegistro)
                    {
                        comandoTexto = tb.QueryInsere;
                    }
                    else
                    {
                        comandoTexto = tb.QueryAtualiza;
                    }
                    // Every save stamps MPL_DATA with the client clock, and the stamp is taken
                    // before ObtemParametros reads it. AtualizaData and its siblings use the
                    // server's GETDATE() instead.
                    Entidade.Data = DateTime.Now;

                    SqlCommand comando = new SqlCommand(comandoTexto, Conexao);
                    comando.CommandType = CommandType.Text;
                    // Adds the 24 shared parameters. Only the UPDATE also needs MPL_SEQUENCIAL,
                    // which is added below.
                    comando.Parameters.AddRange(ObtemParametros());

                    if (!NovoRegistro)
                    {
                        comando.Parameters.AddWithValue(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL), Entidade.Sequencial);
                        // Runs before ExecuteNonQuery, so the record it reads back still holds the
                        // stored, old model to compare with Entidade.Modelo.
                        VerificaRelacionamentoEspelhamento();
                    }
                    comando.ExecuteNonQuery();

                    if (NovoRegistro)
                    {
                        // After an insert, the same command is reused with its parameters cleared
                        // to read the new identity. Entidade.Sequencial must be filled here
                        // because the dependent update and the scale link inserts below are keyed
                        // by it.
                        comando.CommandText = tb.QueryIdentity;
                        comando.Parameters.Clear();
                        Entidade.Sequencial = Convert.ToInt32(comando.ExecuteScalar());
                    }

                    // Runs for both inserts and updates, after the sequence is known.
                    AtualizaMitsDependentes(comando);

                    // Runs last, because it clears and reuses the command's text and parameters.
                    GravaBalancasAssociadas(comando);

                    escopo.Complete();
                    return true;
                }
                catch (Exception er)
                {
                    // Rethrown without change. Salva catches it and turns it into a false result
                    // plus the error event.
                    throw;
                }
                finally
                {
                    // The connection is closed here, and Salva's finally calls FechaConexao again
                    // afterwards.
                    if (Conexao != null)
                        FechaConexao();
                }


            }
        }

        /// <summary>
        /// If this player serves as a master for mirrored players, MITPlayerEspelhamento updates
        /// the date of its dependents so they see the change. The work goes through that helper's
        /// own instance rather than the passed command.
        /// </summary>
        private void AtualizaMitsDependentes(SqlCommand comando)
        {
            using (MITPlayerEspelhamento mitEspelhamento = new MITPlayerEspelhamento())
            {
                if (mitEspelhamento.MITPlayerUtilizadoComoMestre(Entidade.Sequencial))
                    mitEspelhamento.AtualizaDataMITsDependentes(Entidade.Sequencial);
            }
        }

        private SqlParameter[] ObtemParametros()
        {
            // The array length must match the number of assignments below, which is 24. Each
            // assignment advances posicao, so a new parameter needs the length raised as well.
            // MPL_TIPO is not among them; AtualizaTipo writes it separately.
            SqlParameter[] parametros = new SqlParameter[24]; // Deve ser sempre a soma de todos os parâmetros declarados abaixo para não estourar o limite.
            int posicao = 0;
            object codigo;
            // A department of null or 0 is stored as NULL. Example: CodigoDepartamento 0 sends
            // DBNull, and 5 sends 5. A zero department therefore never reaches the column.
            if (Entidade.CodigoDepartamento == null || Entidade.CodigoDepartamento == 0) { codigo = DBNull.Value; } else { codigo = Entidade.CodigoDepartamento.Value; };

            // Passa parametros para a variável
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_CODIGO), Codigo);
            // MPL_CODIGO, on the unnumbered line above, takes the inherited Codigo, not
            // Entidade.Codigo.
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO), Entidade.Descricao);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_ENDERECO_MAC), Entidade.EnderecoMAC);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_VERSAO), Entidade.Versao);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_DATA), Entidade.Data);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_ESTADO), Entidade.Estado);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.DPT_SEQUENCIAL), codigo);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.LOJA_COD), Entidade.CodigoLoja);
            // DateTime.MinValue means no request yet and is written as NULL. This matches how
            // GetMitPlayerLightByDataRow reads a NULL back.
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_DT_ULTIMA_REQUISICAO), Entidade.UltimaRequisicao == DateTime.MinValue ? DBNull.Value : (object)Entidade.UltimaRequisicao);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_POSICAO_DISPLAY), (int)Entidade.PosicaoDisplay);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_NOME_DEPTO), Entidade.NomeDeptoMitPlayer);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_VALIDACAO_SEGURANCA), Entidade.ValidacaoDeSeguranca);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_MODELO), Entidade.Modelo);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_DADOS_CONFIGURACAO_MODELO), Entidade.DadosConfiguracaoModelo);
            // An empty or null IP is written as NULL, so an empty string never reaches the column.
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_ENDERECO_IP), string.IsNullOrEmpty(Entidade.EnderecoIP) ? DBNull.Value : (object)Entidade.EnderecoIP);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_USA_POPUP_SENHA), Entidade.UtilizaPopUpSenha);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_ESPELHA_PLAYER), Entidade.EspelhaMITPlayer);
            // The mirrored master's sequence is written as NULL when MITPlayerBase has no value,
            // through Metodos.NullIntAsDBNull.
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_PLAYER_REF), Metodos.NullIntAsDBNull(Entidade.MITPlayerBase));
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_PLAYER_DADOS_CUSTOMIZADOS), Metodos.NullAsDBNull(Entidade.ConteudoEditavelEspelhamento));
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_CODIGO_DISPOSITIVO), Entidade.CodigoDispositivo);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_USA_TECLADO), Entidade.UtilizaTeclado);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_OCULTAR_INF_TEC_BAL), Entidade.OcultarTituloTecladoBalanca);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_USA_POPUP_SENHA_ZONA_UNICA), Entidade.UtilizaPopUpSenhaZonaUnica);
            parametros[posicao++] = new SqlParameter(TabelaBase.GetParametro(tbMitPlayerLight.CONSTANTES.MPL_POPUP_SENHA_ZONA), Entidade.PopUpSenhaZonaUnica);

            return parametros;
        }

        /// <summary>
        /// Rewrites the player's scale links only in per-player ticket mode. In any other mode it
        /// returns before touching tbMitLightBalancas, so the stored links stay as they are.
        /// </summary>
        private void GravaBalancasAssociadas(SqlCommand comando)
        {
            bool atualizaLista = false;
            Configuracao cfg = new Configuracao();
            cfg.StringConexao = StringConexao;
            cfg.Primeiro();
            if (cfg.Entidade.TipoEnvioSenha != TipoEnvioSenhaEnum.PorMitPlayer)
                return;

            // The stored list comes back sorted by BAL_CODIGO, while Entidade's list keeps
            // whatever order the caller built.
            List<int> listaAtual = CarregaListaBalancas(Entidade.Sequencial);
            // A different count or any position that differs counts as a change. Example: stored
            // [3, 7] and edited [7, 3] differ at position 0, so the same set in another order is
            // still rewritten.
            if (listaAtual.Count != Entidade.ListaBalancasAssociadas.Count)
                atualizaLista = true;
            else
            {
                for (int i = 0; i < listaAtual.Count; i++)
                {
                    if (listaAtual[i] != Entidade.ListaBalancasAssociadas[i])
                    {
                        atualizaLista = true;
                        break;
                    }
                }
            }
            if (atualizaLista)
            {
                // The command still carries the player row's parameters, so they must be cleared
                // before the DELETE runs.
                comando.Parameters.Clear();
                //Apaga as balanças do MitPlayerLight.
                comando.CommandText = string.Format(@"delete from tbMitLightBalancas where mpl_sequencial = {0} ", Entidade.Sequencial);
                comando.ExecuteNonQuery();

                tbMitLightBalancas t = new tbMitLightBalancas();

                // Inserts one row per entry in the edited list. A code that appears twice is
                // inserted twice.
                foreach (int Balanca in Entidade.ListaBalancasAssociadas)
                {
                    SqlParameter[] parametros = new SqlParameter[2];

                    parametros[0] = new SqlParameter(TabelaBase.GetParametro(tbMitLightBalancas.CONSTANTES.BAL_CODIGO), Balanca);
                    parametros[1] = new SqlParameter(TabelaBase.GetParametro(tbMitLightBalancas.CONSTANTES.MPL_SEQUENCIAL), Entidade.Sequencial);

                    //Usa o comando do método acima para realizar o insert das informações.
                    comando.CommandText = t.QueryInsere;
                    // Cleared on every pass so each INSERT carries only its own two parameters.
                    comando.Parameters.Clear();
                    comando.Parameters.AddRange(parametros);
                    comando.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Usado para recuperar a lista de Mit Players Light por numero de série de 
        /// balança.
        /// </summary>
        /// <param name="bal_codigo"></param>
        /// <returns></returns>
        public List<MitPlayerLightVO> ListaMitPlayersLightPorBalanca(int bal_codigo)
        {
            try
            {
                base.AbreConexao();

                string sql = @"
                            select * from 
                                tbMitPlayerLight 
                                inner join 
                                tbMitLightBalancas  
                                    on tbMitLightBalancas.MPL_SEQUENCIAL = tbMitPlayerLight.MPL_SEQUENCIAL 
                                    and tbMitLightBalancas.BAL_CODIGO = {0}";

                // bal_codigo is an int, so the formatted SQL holds only digits at that spot.
                sql = string.Format(sql, bal_codigo);

                using (SqlDataAdapter da = new SqlDataAdapter(sql, base.Conexao))
                {
                    DataTable data = new DataTable();
                    da.Fill(data);

                    List<MitPlayerLightVO> listaMitLight = new List<MitPlayerLightVO>();

                    // A single configuration read serves every row of the join.
                    Configuracao cfg = new Configuracao();
                    cfg.StringConexao = StringConexao;
                    cfg.Primeiro();

                    if (data.Rows.Count > 0)
                    {
                        foreach (DataRow row in data.Rows)
                        {
                            listaMitLight.Add(GetMitPlayerLightByDataRow(row, cfg));
                        }
                    }

                    return listaMitLight;
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Usado para recuperar a lista de Mit Players Light por departamento
        /// </summary>
        /// <param name="codigoDepartamento"></param>
        /// <returns></returns>
        public List<MitPlayerLightVO> ListaMitPlayersLightPorDepartamento(int codigoDepartamento)
        {
            // Filters on the player's own DPT_SEQUENCIAL. It returns null when none match, as
            // SelecionaMitsPlayerLight does.
            return SelecionaMitsPlayerLight(string.Format("DPT_SEQUENCIAL = {0}", codigoDepartamento));
        }
        
        /// <summary>
        /// Monta uma lista de MitPlayerLights contendo o departamento associado a tela ou o departamento associado como fonte de notícias
        /// </summary>
        /// <param name="codigoDepartamento"></param>
        /// <returns></returns>
        public List<MitPlayerLightVO> ListaMitPlayersLightPorDepartamentoAssociado(int codigoDepartamento)
        {
            List<MitPlayerLightVO> mitsLightDepartamentosAssociados = new List<MitPlayerLightVO>();
            List<MitPlayerLightVO> mitsLightLista = SelecionaMitsPlayerLight();
            if (mitsLightLista != null)
            {
                foreach (MitPlayerLightVO mitLight in mitsLightLista)
                {
                    List<DadosAssociadosRegiao> listaDepartamentosAssociados = new List<DadosAssociadosRegiao>();

                    if (mitLight.EspelhaMITPlayer)
                    {
                        // A mirrored player must have MITPlayerBase set and its master row must
                        // exist, or .Value or the dereference below throws.
                        int idPlayerBase = mitLight.MITPlayerBase.Value;
                        MitPlayerLightVO mitLightBase = SelecionaPlayerPorSequencial(idPlayerBase);
                        listaDepartamentosAssociados = (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(mitLightBase.DadosConfiguracaoModelo, typeof(List<DadosAssociadosRegiao>));
                    }
                    else
                        listaDepartamentosAssociados = (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(mitLight.DadosConfiguracaoModelo, typeof(List<DadosAssociadosRegiao>));

                    // Narrows the layout to MultiSenha areas. Areas of every other content type
                    // are ignored for matching.
                    List<DadosAssociadosRegiao> todosDepartamentosAssociados = listaDepartamentosAssociados.FindAll(c => c.TipoConteudo == (int)TipoConteudoLight.MultiSenha);

                    List<DadosAssociadosRegiao> regioesComSenha = null;
                    // Example: a MultiSenha area with items [Senha with DepartamentoAssociado 4]
                    // matches argument 4. A player with no Senha item inside a MultiSenha area
                    // matches only when its own CodigoDepartamento is 4.
                    if (todosDepartamentosAssociados.Find(obj => obj.ConteudoCustomizado.Exists(s => s.TipoConteudo == (int)TipoConteudoLight.Senha)) != null)
                    {
                        regioesComSenha = todosDepartamentosAssociados.FindAll(obj => obj.ConteudoCustomizado.Exists(s => s.TipoConteudo == (int)TipoConteudoLight.Senha));
                        if (regioesComSenha != null)
                        {
                            if (regioesComSenha.FindAll(c => c.ConteudoCustomizado.Exists(d => d.DepartamentoAssociado == codigoDepartamento)).Count > 0)
                                mitsLightDepartamentosAssociados.Add(mitLight);
                        }
                    }
                    else
                    {
                        if (mitLight.CodigoDepartamento == codigoDepartamento)
                            mitsLightDepartamentosAssociados.Add(mitLight);
                    }
                }
            }

            return mitsLightDepartamentosAssociados;
        }

        /// <summary>
        /// Recupera somente o nome informado no campo MPL_MOME_DEPTO.
        /// Método criado para utilizaçao no cnadastro de medias para recuperar o nome de departamento
        /// discionado na importação quando nao há integração com o cloud
        /// </summary>
        /// <param name="seqMit">Sequencial do MITLight</param>
        /// <returns></returns>
        public string GetDescricaoDeptoMITLight(int seqMit)
        {
            DataSet ds = base.ListaRegistros("MPL_NOME_DEPTO", Tabela, $"{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = {seqMit}", false);

            string output = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                output = Metodos.DBNullAsString(ds.Tables[0].Rows[0]["MPL_NOME_DEPTO"]);
            }
            return output;
        }

        /// <summary>
        /// Retorna o nome do departamento relacionado a tela do MIT
        /// através do número de série da balança passado como parâmetro.
        /// </summary>
        /// <param name="seqBalanca"></param>
        /// <returns></returns>
        public string GetDescricaoDeptoMITLightPorBalanca(int seqBalanca)
        {
            try
            {
                base.AbreConexao();

                string sql = @"
                            select DPT_NOME 
                            from 
                                tbBalanca(nolock) bal 
                                inner join tbDepartamento(nolock) dpt 
                                    on bal.DPT_SEQUENCIAL = dpt.DPT_SEQUENCIAL 
                            where 
                                bal.BAL_CODIGO = {0}";

                sql = string.Format(sql, seqBalanca);

                SqlCommand cmd = new SqlCommand(sql,base.Conexao);
                // With no matching scale, ExecuteScalar returns null, not DBNull. That passes the
                // check below, and Convert.ToString(null) gives an empty string, so both cases
                // yield "".
                var output = cmd.ExecuteScalar();
                string nomeDpto = string.Empty;

                if (output != DBNull.Value)
                    nomeDpto = Convert.ToString(output);

                return nomeDpto;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Recupera o maior código sequencial que pode ser utilizado por
        /// MITPlayers. Este recurso é utilizado apenas uma vez
        /// devido à implementação da separação dos códigos 
        /// de MITCast e MITLight.
        /// </summary>
        /// <returns></returns>
        public int ProximoCodigoCadastroLightCast()
        {
            try
            {
                base.AbreConexao();

                string sql = $@"SELECT MAX(NextSequencial) + 1 AS NextAvailableSequencial FROM (
                                        SELECT MAX({tbMITCastPro.CONSTANTES.MCP_CODIGO}) AS NextSequencial FROM dbo.tbMITCastPro
                                        UNION ALL
                                        SELECT MAX({tbMitPlayerLight.CONSTANTES.MPL_CODIGO}) AS NextSequencial FROM dbo.tbMitPlayerLight
                                        ) AS Sequencials";
                SqlCommand cmd = new SqlCommand(sql, base.Conexao);
                var output = cmd.ExecuteScalar();
                int nextCode = 1;

                if (output != DBNull.Value)
                    nextCode = Convert.ToInt32(output);

                return nextCode;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// The same calculation as above, applied to the two tables' sequence columns instead of
        /// their codes. SalvaRegistro does not use it; an insert takes its sequence from
        /// QueryIdentity.
        /// </summary>
        public int ProximoSequencial()
        {
            try
            {
                base.AbreConexao();

                string sql = $@"SELECT MAX(NextSequencial) + 1 AS NextAvailableSequencial FROM (
                                        SELECT MAX({tbMITCastPro.CONSTANTES.MCP_SEQUENCIAL}) AS NextSequencial FROM dbo.tbMITCastPro
                                        UNION ALL
                                        SELECT MAX({tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL}) AS NextSequencial FROM dbo.tbMitPlayerLight
                                        ) AS Sequencials";
                SqlCommand cmd = new SqlCommand(sql, base.Conexao);
                var output = cmd.ExecuteScalar();
                int nextCode = 1;

                if (output != DBNull.Value)
                    nextCode = Convert.ToInt32(output);

                return nextCode;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Pre-registers a new player for the connection given by loja. It fills a fresh record
        /// with defaults, takes the next shared code, saves it as an insert, then sets its type.
        /// nomeMit may already hold the generated name even when the method returns false. Every
        /// exception is swallowed into a false result.
        /// </summary>
        public static bool SalvaPreCadastroMitPlayerLight(string mac, string ip, string versao, string loja, int tipo, out string nomeMit)
        {
            bool sucessoSalvarPreCadastro = false;
            nomeMit = string.Empty;
            try
            {
                using (MITPlayerLight Mit = new MITPlayerLight())
                {
                    Mit.Conexao = FuncoesBanco.LojaSqlConnection(loja);
                    // LojaSqlConnection returned no connection, so nothing is saved and the result
                    // is false.
                    if (Mit.Conexao == null)
                        return sucessoSalvarPreCadastro;

                    Mit.Conexao.Open();                            

                    // Example: a next code of 121 becomes "000121" and the description "MitPlayerW
                    // 000121".
                    string codigoCadastroLightCast = Mit.ProximoCodigoCadastroLightCast().ToString("000000");

                    nomeMit = "MitPlayerW " + codigoCadastroLightCast;

                    Mit.NovoRegistro = true;
                    Mit.Codigo = codigoCadastroLightCast;
                    Mit.Entidade.Descricao = nomeMit;
                    Mit.Entidade.EnderecoMAC = mac;
                    Mit.Entidade.EnderecoIP = ip;
                    Mit.Entidade.Versao = versao;                    
                    Mit.Entidade.ValidacaoDeSeguranca = string.Empty;
                    Mit.Entidade.CodigoDepartamento = null;
                    Mit.Entidade.NomeDeptoMitPlayer = string.Empty;
                    Mit.Entidade.Modelo = 1;
                    Mit.Entidade.DadosConfiguracaoModelo = CONSTANTES.XML_MODELO_VAZIO;
                    // The store code comes from InformacoesMIT.LojaLogada, not from the loja
                    // argument used to pick the connection.
                    Mit.Entidade.CodigoLoja = InformacoesMIT.LojaLogada;
                    Mit.Entidade.PosicaoDisplay = PosicaoDisplayEnum.Posicao1;
                    Mit.Entidade.UtilizaPopUpSenha = false;
                    Mit.Entidade.Estado = 1;
                    Mit.Entidade.OcultarTituloTecladoBalanca = false;
                    Mit.Entidade.UtilizaPopUpSenhaZonaUnica = false;
                    Mit.Entidade.PopUpSenhaZonaUnica = 0;

                    // NovoRegistro is true, so this runs the INSERT and fills Entidade.Sequencial
                    // from the identity query.
                    sucessoSalvarPreCadastro = Mit.Salva();

                    if (sucessoSalvarPreCadastro)
                        Mit.AtualizaTipo(Mit.Entidade.Sequencial, tipo);
                }
            }
            catch(Exception ex)
            {
                sucessoSalvarPreCadastro = false;
            }

            return sucessoSalvarPreCadastro;
        }

        /// <summary>
        /// Returns the first player with that sequence, or null. The filter is an int, so its text
        /// holds only digits.
        /// </summary>
        public MitPlayerLightVO SelecionaPlayerPorSequencial(int codigoSequencial)
        {
            string filtro = $"{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = {codigoSequencial}";

            var items = SelecionaMitsPlayerLight(filtro);

            if (items == null)
                return null;
            return items.FirstOrDefault();
            
        }

        /// <summary>
        /// Looks the code up as an int, so a stored "000042" is found by 42 through SQL's numeric
        /// comparison.
        /// </summary>
        public MitPlayerLightVO SelecionaPlayerPorCodigo(int codigo)
        {
            string filtro = $"{tbMitPlayerLight.CONSTANTES.MPL_CODIGO} = {codigo}";

            var items = SelecionaMitsPlayerLight(filtro);

            if (items == null)
                return null;
            return items.FirstOrDefault();
        }

        public MitPlayerLightVO SelecionaPlayerPorMac(string mac)
        {
            // Single quotes are doubled so the MAC sits inside one SQL string literal. A null MAC
            // gives the filter MPL_ENDERECO_MAC = ''.
            string filtro = $"{tbMitPlayerLight.CONSTANTES.MPL_ENDERECO_MAC} = '{mac?.Replace("'", "''")}'";

            List<MitPlayerLightVO> items = SelecionaMitsPlayerLight(filtro);

            if (items == null)
                return null;
            return items.FirstOrDefault();

        }
        
        /// <summary>
        /// Only applies to existing records with a sequence above 0. When this player is a master
        /// and the model being saved differs from the stored one, the dependents are passed with
        /// the old layout to RealizaDesassociacaoPlayes before the UPDATE overwrites the master.
        /// </summary>
        private void VerificaRelacionamentoEspelhamento()
        {
            if (Entidade.Sequencial > 0)
            {
                // Verifica alteração de player para player que foi espelhado foi limpo
                // verifica mits dependentes e realiza atualização para limpar referência

                using (MITPlayerEspelhamento mitEsp = new MITPlayerEspelhamento())
                {
                    // Hands this instance to the helper before it does any work.
                    mitEsp.LinkCadastroMIT(this);

                    // Verifica mit que altera deve espelhar
                    if (mitEsp.MITPlayerUtilizadoComoMestre(Entidade.Sequencial))
                    {
                        MitPlayerLightVO mitEspelhado = new MitPlayerLightVO();
                        // Reads the stored row, which at this point still holds the old model and
                        // layout.
                        mitEspelhado = SelecionaPlayerPorSequencial(Entidade.Sequencial);

                        if (mitEspelhado != null && Entidade.Modelo != mitEspelhado.Modelo)
                        {
                            // lista os mits dependentes

                            List<MitPlayerLightVO> listaDependentes = new List<MitPlayerLightVO>();
                            listaDependentes = SelecionaMITPlayerDependentes();
                            mitEsp.RealizaDesassociacaoPlayes(mitEspelhado.DadosConfiguracaoModelo, listaDependentes);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Players whose MPL_PLAYER_REF points at this one. The result is null, not an empty list,
        /// when none do, and that null goes straight to RealizaDesassociacaoPlayes.
        /// </summary>
        private List<MitPlayerLightVO> SelecionaMITPlayerDependentes()
        {
            string filtro = $"{tbMitPlayerLight.CONSTANTES.MPL_PLAYER_REF} = {Entidade.Sequencial}";

            return SelecionaMitsPlayerLight(filtro);
        }

        /// <summary>
        /// Exibe a listagem contendo os arquivos que estão em uso por algum MITPlayerLight.
        /// </summary>
        /// <param name="tipoConteudo">Tipo de conteúdo da mídia que se deseja verificar</param>
        /// <param name="sequencial">Sequencial da mídia que se deseja verificar</param>
        public static string[] VerificaSeMidiaEstaEmUso(TipoConteudoLight tipoConteudo, int sequencial)
        {
            string[] output = null;

            using (MITPlayerLight mit = new MITPlayerLight())
            {
                DataSet ds = mit.ListaRegistros();
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                        output = VerificaDataTablePorMidiaEmUso(tipoConteudo, sequencial, dt);
                }
            }

            return output;
        }

        /// <summary>
        /// Scans each row's layout JSON, skipping NULL and empty layouts. The shared list collects
        /// each description once, so two players with the same description appear as one name.
        /// </summary>
        private static string[] VerificaDataTablePorMidiaEmUso(TipoConteudoLight tipoConteudo, int sequencial, DataTable dt)
        {
            var nomeMitsUtilizandoMidia = new List<string>();
            bool estaUltimaBuscaEncontrouMaisMits = false;
            foreach (DataRow dr in dt.Rows)
            {
                object obj = dr["MPL_DADOS_CONFIGURACAO_MODELO"];
                if (obj != DBNull.Value)
                {
                    string strJson = Convert.ToString(obj);
                    if (!string.IsNullOrEmpty(strJson))
                    {
                        int qtdMitsNomeAntesDaBusca = nomeMitsUtilizandoMidia.Count;
                        string nomeMit = dr["MPL_DESCRICAO"].ToString();
                        VerificaJSONPorMidiaEmUso(tipoConteudo, sequencial, nomeMitsUtilizandoMidia, ref estaUltimaBuscaEncontrouMaisMits, nomeMit, strJson);
                        //! Se encontrou uma mídia na última busca, segue para o próximo registro
                        estaUltimaBuscaEncontrouMaisMits = (nomeMitsUtilizandoMidia.Count - qtdMitsNomeAntesDaBusca) > 0;
                        if (estaUltimaBuscaEncontrouMaisMits)
                        {
                            continue;
                        }
                    }
                }

            }

            return nomeMitsUtilizandoMidia.ToArray();
        }

        private static void VerificaJSONPorMidiaEmUso(TipoConteudoLight tipoConteudo, int sequencial, List<string> nomeMitsUtilizandoMidia, ref bool estaUltimaBuscaEncontrouMaisMits, string nomeMitPlayer, string strJson)
        {
            // Deserializes the layout and stops scanning this player at its first match.
            var listaDadosAssociados = (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(strJson, typeof(List<DadosAssociadosRegiao>));
            int qtdMitsNomeAntesDaBusca = nomeMitsUtilizandoMidia.Count;
            foreach (DadosAssociadosRegiao dado in listaDadosAssociados)
            {
                // MultiSenha areas are matched by their nested items. Any other area is matched on
                // its own TipoConteudo and SequencialConteudo. Example: a MultiSenha area holding
                // an item of the requested type with sequence 15 matches a search for that type
                // and 15.
                if (dado.TipoConteudo == (int)TipoConteudoLight.MultiSenha)
                {
                    foreach (var conteudoCustom in dado.ConteudoCustomizado)
                    {
                        if (conteudoCustom.TipoConteudo == (int)tipoConteudo && conteudoCustom.SequencialConteudo == sequencial)
                        {
                            //! Só adiciona se for diferente, pois pode existir mais de uma área utilizando a mesma mídia
                            if (!nomeMitsUtilizandoMidia.Contains(nomeMitPlayer))
                            {
                                nomeMitsUtilizandoMidia.Add(nomeMitPlayer);
                                break;
                            }
                        }
                    }
                }
                else if (dado.TipoConteudo == (int)tipoConteudo && dado.SequencialConteudo == sequencial)
                {
                    //! Só adiciona se for diferente, pois pode existir mais de uma área utilizando a mesma mídia
                    if (!nomeMitsUtilizandoMidia.Contains(nomeMitPlayer))
                    {
                        nomeMitsUtilizandoMidia.Add(nomeMitPlayer);
                        break;
                    }
                }

                // A growing list means this player was added, so the remaining areas are skipped.
                estaUltimaBuscaEncontrouMaisMits = (nomeMitsUtilizandoMidia.Count - qtdMitsNomeAntesDaBusca) > 0;
                if (estaUltimaBuscaEncontrouMaisMits)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Sets MPL_DATA to the database server's GETDATE() for one player. ExecuteScalar is used
        /// only to run the UPDATE, and its result is discarded.
        /// </summary>
        public void AtualizaData(int sequencialMitLight)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL, SqlDbType.Int);
            parameters[0].Value = sequencialMitLight;
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = $@"update {Tabela} set {tbMitPlayerLight.CONSTANTES.MPL_DATA} = GETDATE() WHERE {tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = @{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL}";

                comando = new SqlCommand(sql, Conexao);
                if (parameters != null)
                    comando.Parameters.AddRange(parameters);

                object saida = comando.ExecuteScalar();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Changes only the free-text MPL_NOME_DEPTO. DPT_SEQUENCIAL is left as it is.
        /// </summary>
        public void AtualizaDepartamento(int sequencialMitLight, string nomeDepto)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL, SqlDbType.Int);
            parameters[0].Value = sequencialMitLight;
            parameters[1] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_NOME_DEPTO, SqlDbType.VarChar);
            parameters[1].Value = nomeDepto;
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = $@"update {Tabela} set MPL_NOME_DEPTO = @{tbMitPlayerLight.CONSTANTES.MPL_NOME_DEPTO} WHERE {tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = @{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL}";

                comando = new SqlCommand(sql, Conexao);
                if (parameters != null)
                    comando.Parameters.AddRange(parameters);

                object saida = comando.ExecuteScalar();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Sets MPL_DATA to the server time on every row of the table, with no filter.
        /// </summary>
        public void AtualizaTodosOsMITsPlayerW()
        {
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = $@"update {Tabela} set {tbMitPlayerLight.CONSTANTES.MPL_DATA} = GETDATE()";

                comando = new SqlCommand(sql, Conexao);

                object saida = comando.ExecuteScalar();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Returns the sequence of the player with that exact description. When no row matches,
        /// ExecuteScalar returns null, which passes the DBNull check, and Convert.ToInt32(null)
        /// gives 0. When several rows share the description, the query has no ORDER BY, so the
        /// returned row is not fixed.
        /// </summary>
        public int ObtemSequencialMITPelaDescricao(string descricaoMitLight)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO, SqlDbType.VarChar);
            parameters[0].Value = descricaoMitLight;
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = $@"select MPL_SEQUENCIAL from {Tabela} WHERE {tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO} = @{tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO}";

                comando = new SqlCommand(sql, Conexao);
                if (parameters != null)
                    comando.Parameters.AddRange(parameters);

                object saida = comando.ExecuteScalar();

                int sequencialMitLight = 0;
                if (saida != DBNull.Value)
                    sequencialMitLight = Convert.ToInt32(saida);

                return sequencialMitLight;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Touches the date of every player whose layout uses the given media. The search runs
        /// through the static helper, on its own instance and connection settings rather than this
        /// one's.
        /// </summary>
        public void AtualizaMitPeloConteudo(int sequencialConteudo, TipoConteudoLight tipoConteudo)
        {
            string[] nomesListados = MITPlayerLight.VerificaSeMidiaEstaEmUso(tipoConteudo: tipoConteudo, sequencial: sequencialConteudo);

            if (nomesListados != null)
            {
                foreach (string nome in nomesListados)
                {
                    // The players are updated by description, so every player with that
                    // description has its date bumped. A name that is not found updates nothing.
                    AtualizaDataPelaDescricao(nome);
                }
            }
        }

        /// <summary>
        /// Parameterized UPDATE of MPL_DATA by description, using the server clock.
        /// </summary>
        private void AtualizaDataPelaDescricao(string descricaoMitLight)
        {
            try
            {
                AbreConexao();
                SqlCommand comando = new SqlCommand($@"update {Tabela} set {tbMitPlayerLight.CONSTANTES.MPL_DATA} = GETDATE() WHERE {tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO} = @{tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO}", Conexao);
                comando.Parameters.Add("@" + tbMitPlayerLight.CONSTANTES.MPL_DESCRICAO, SqlDbType.VarChar).Value = descricaoMitLight;
                comando.ExecuteNonQuery();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Static entry point that wraps AtualizaMitPeloConteudo in a disposable instance created
        /// for the call.
        /// </summary>
        public static void AtualizaMitPeloConteudoStatic(int sequencialConteudo, TipoConteudoLight tipoConteudo)
        {
            using (MITPlayerLight mitLightEpecialista = new MITPlayerLight())
            {
                mitLightEpecialista.AtualizaMitPeloConteudo(sequencialConteudo, tipoConteudo);
            }
        }

        /// <summary>
        /// Records a player's request: the client's current time, its IP and its version, for one
        /// sequence. The time comes from this machine's clock, while ObtemNumeroPlayersWOperantes
        /// measures against the server's GETDATE(), so the count depends on both clocks agreeing.
        /// </summary>
        public void AtualizaDadosRequisicao(int idMitPlayerW, string ultimoIP, string versao)
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_DT_ULTIMA_REQUISICAO, SqlDbType.DateTime);
            parameters[0].Value = DateTime.Now;
            parameters[1] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_ENDERECO_IP, SqlDbType.VarChar);
            parameters[1].Value = ultimoIP;
            parameters[2] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_VERSAO, SqlDbType.VarChar);
            parameters[2].Value = versao;
            parameters[3] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL, SqlDbType.Int);
            parameters[3].Value = idMitPlayerW;
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = $@"UPDATE tbMitPlayerLight SET {tbMitPlayerLight.CONSTANTES.MPL_DT_ULTIMA_REQUISICAO} = @{tbMitPlayerLight.CONSTANTES.MPL_DT_ULTIMA_REQUISICAO}, {tbMitPlayerLight.CONSTANTES.MPL_ENDERECO_IP} = @{tbMitPlayerLight.CONSTANTES.MPL_ENDERECO_IP}, {tbMitPlayerLight.CONSTANTES.MPL_VERSAO} = @{tbMitPlayerLight.CONSTANTES.MPL_VERSAO} WHERE {tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = @{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL}";

                comando = new SqlCommand(sql, Conexao);
                if (parameters != null)
                    comando.Parameters.AddRange(parameters);

                object saida = comando.ExecuteScalar();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Counts players whose last request is at most the given number of seconds old. Example:
        /// with 120, a request 90 seconds ago counts and one 150 seconds ago does not. A NULL last
        /// request makes DATEDIFF NULL, so such a player is never counted.
        /// </summary>
        public int ObtemNumeroPlayersWOperantes(int tempoEmSegundosConsideradoOcioso)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@MPL_INTERVALO_OCIOSIDADE", SqlDbType.Int);
            parameters[0].Value = tempoEmSegundosConsideradoOcioso;
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = "SELECT COUNT(*) MPL_PLAYERS_OPERANTE FROM tbMitPlayerLight(nolock) WHERE DATEDIFF(s, MPL_DT_ULTIMA_REQUISICAO, GETDATE()) <= @MPL_INTERVALO_OCIOSIDADE ";

                comando = new SqlCommand(sql, Conexao);
                if (parameters != null)
                    comando.Parameters.AddRange(parameters);

                object saida = comando.ExecuteScalar();

                int output = 0;
                if (saida != DBNull.Value)
                    output = Convert.ToInt32(saida);

                return output;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// A MAC is licensed when it is among the first numeroLicencasDisponiveis players ordered
        /// by MPL_SEQUENCIAL, compared in lower case. Example: with 2 licenses and players 1, 2 and
        /// 3, only the MACs of players 1 and 2 pass. A count of 0 licenses nothing, and a null
        /// MacAddress throws at ToLower.
        /// </summary>
        public bool VerificaSeMacPossuiLicenca(int numeroLicencasDisponiveis, string MacAddress, string strConexao)
        {
            var MacsCadastrados = new List<string>();
            ObtemListasDosPrimeirosMacAddressCadastrados(numeroLicencasDisponiveis, MacsCadastrados, strConexao);
            return MacsCadastrados.Contains(MacAddress.ToLower());
        }

        /// <summary>
        /// Converts single-ticket layouts to the MultiSenha form on the given connection string. It
        /// applies to models that carry tickets but not multiple tickets, and only when the first
        /// item of the first Senha area has DepartamentoAssociado 0. Converted items get a non-zero
        /// department, so running the routine again skips them. Each converted player is saved
        /// separately through Entidade, which is left holding the last one saved.
        /// </summary>
        public void CompatibilizaGradesComSenha(string stringConexao)
        {
            base.StringConexao = stringConexao;

            int departamentoPadraoCodigo;
            List<MitPlayerLightVO> Mits = SelecionaMitsPlayerLight();
            if (Mits != null)
            {
                using (Departamento departamento = new Departamento())
                {
                    departamento.StringConexao = base.StringConexao;
                    departamento.Primeiro();
                    // The default department is whichever record Departamento.Primeiro positions
                    // on, and it is read once for the whole run.
                    departamentoPadraoCodigo = Convert.ToInt32(departamento.Entidade.Sequencial);
                }


                foreach (MitPlayerLightVO m in Mits)
                {
                    if (Alnolor.MIT.Comuns.Enumerates.Enumerador.RecuperaGradeComSenha((ModeloGrade)m.Modelo)
                        && !Alnolor.MIT.Comuns.Enumerates.Enumerador.RecuperaSeModeloEhDeMultiplasSenhas((ModeloGrade)m.Modelo))
                    {
                        //! Transforma JSON em uma lista para percorrer as propriedades de cada região 
                        //! e recuperar o departamento associado e tipo de conteúdo
                        var listaDadosAssociados = (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(m.DadosConfiguracaoModelo, typeof(List<DadosAssociadosRegiao>));
                        if (listaDadosAssociados != null)
                        {
                            var obj = listaDadosAssociados.Find(regiao => regiao.TipoConteudo == (int)TipoConteudoLight.Senha);
                            if (obj != null)
                            {
                                // The Senha area must contain at least one item, or indexing [0]
                                // throws ArgumentOutOfRangeException.
                                var conteudoCustomizado = obj.ConteudoCustomizado[0];
                                if (conteudoCustomizado != null)
                                {
                                    if (conteudoCustomizado.DepartamentoAssociado == 0)
                                    {
                                        obj.TipoConteudo = (int)TipoConteudoLight.MultiSenha;
                                        obj.DescricaoConteudo = "Selecionados";
                                        conteudoCustomizado.Ordem = 0;
                                        conteudoCustomizado.DescricaoConteudo = null;
                                        conteudoCustomizado.TipoConteudo = (int)TipoConteudoLight.Senha;
                                        // A department of null, 0 or -1 falls back to the default
                                        // department. Example: a player on department 9 gets 9,
                                        // and one on 0 gets the default.
                                        if (m.CodigoDepartamento == null || m.CodigoDepartamento == 0 || m.CodigoDepartamento == -1)
                                            conteudoCustomizado.DepartamentoAssociado = departamentoPadraoCodigo;
                                        else
                                            conteudoCustomizado.DepartamentoAssociado = m.CodigoDepartamento.Value;

                                        // The popup and hide-title flags move from the player onto
                                        // the ticket item, and the player's own flags are cleared
                                        // below.
                                        conteudoCustomizado.ExibePopUp = m.UtilizaPopUpSenha;
                                        conteudoCustomizado.OcultarTitulo = m.OcultarTituloTecladoBalanca;

                                        m.UtilizaPopUpSenha = false;
                                        m.OcultarTituloTecladoBalanca = false;

                                        obj.ConteudoCustomizado[0] = conteudoCustomizado;
                                        // Writes the area back at the position with the same
                                        // IdentificadorArea before serializing.
                                        for (int i = 0; i < listaDadosAssociados.Count; i++)
                                        {
                                            if (listaDadosAssociados[i].IdentificadorArea == obj.IdentificadorArea)
                                            {
                                                listaDadosAssociados[i] = obj;
                                                break;
                                            }
                                        }
                                        string strJson = FuncoesGerais.SerializaEmJSON(listaDadosAssociados);

                                        m.DadosConfiguracaoModelo = strJson;
                                        this.Entidade = m;
                                        this.Codigo = m.Codigo;
                                        // Saved as an update of the existing row, because Codigo
                                        // and Entidade now belong to this player and NovoRegistro
                                        // is not set.
                                        Salva();
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Fills the list with the lower-cased MACs of the first numeroLicencasDisponiveis players
        /// by sequence, on its own connection built from strConexao. A NULL MAC becomes an empty
        /// string through Convert.ToString.
        /// </summary>
        private static void ObtemListasDosPrimeirosMacAddressCadastrados(int numeroLicencasDisponiveis, List<string> MacsCadastrados, string strConexao)
        {
            SqlCommand comando = null;

            string sql = "SELECT TOP {0} MPL_SEQUENCIAL, MPL_ENDERECO_MAC FROM tbMitPlayerLight(nolock) ORDER BY MPL_SEQUENCIAL";
            // The license count is formatted straight into TOP, so a negative number makes the SQL
            // fail.
            sql = string.Format(sql, numeroLicencasDisponiveis);

            using (var ch = new CheckBanco())
            {
                HKDadosLidos dadosHKLidos = HKController.Instancia.ObtemDadosHK();

                EnumHardkey hkInserida = dadosHKLidos.HardkeyInserida;

                try
                {
                    using (comando = new SqlCommand(sql, new SqlConnection(strConexao)))
                    {
                        comando.Connection.Open();
                        SqlDataReader dr = comando.ExecuteReader();
                        while (dr.Read())
                        {
                            string endereco_MAC = Convert.ToString(dr["MPL_ENDERECO_MAC"]);
                            MacsCadastrados.Add(endereco_MAC.ToLower());
                            if (MacsCadastrados.Count > numeroLicencasDisponiveis)
                            {
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (comando != null)
                        comando.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Busca todos os modelos que possuem Senha e atualiza as Zonas
        /// referente aos Departamentos que eles foram associados
        /// </summary>
        /// <param name="conexao">Conexao Utilizada para atualizar as Senhas com os Dptos da Zona</param>
        public void AtualizaDepartamentosZonasSenhas(SqlConnection conexao)
        {
            var departamentoPadrao = 0;
            List<MitPlayerLightVO> listaMits = SelecionaMitsPlayerLight();
            if (listaMits != null && listaMits.Any())
            {
                using (Departamento departamento = new Departamento())
                {
                    departamento.Conexao = conexao; // Usa a conexão recebida, pois com a string de conexão não funcionava em teclados integrados
                    departamento.Primeiro();
                    departamentoPadrao = Convert.ToInt32(departamento.Entidade.Sequencial);
                }

                foreach (MitPlayerLightVO mit in listaMits)
                {
                    if (Alnolor.MIT.Comuns.Enumerates.Enumerador.RecuperaGradeComSenha((ModeloGrade)mit.Modelo))
                    {
                        var dados = (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(mit.DadosConfiguracaoModelo, typeof(List<DadosAssociadosRegiao>));

                        // Only MultiSenha areas that contain a Senha item change.
                        for (var i = 0; i < dados.Count; i++)
                        {
                            if (dados[i].TipoConteudo == (int)TipoConteudoLight.MultiSenha)
                            {
                                if (dados[i].ConteudoCustomizado.Exists(s => s.TipoConteudo == (int)TipoConteudoLight.Senha))
                                {
                                    // Writes the department to the area's first item, whatever
                                    // that item's type. Example: items [X, Senha] change item X.
                                    dados[i].ConteudoCustomizado[0].DepartamentoAssociado = departamentoPadrao;
                                }
                            }
                        }

                        var dadosSerializados = FuncoesGerais.SerializaEmJSON(dados);

                        mit.DadosConfiguracaoModelo = dadosSerializados;
                        mit.CodigoDepartamento = departamentoPadrao;

                        Entidade = mit;
                        Codigo = mit.Codigo;

                        // The save uses this instance's own connection settings, not the conexao
                        // argument, which only served the Departamento lookup.
                        Salva();
                    }
                }
            }
        }

        /// <summary>
        /// Zera o campo histórico de senhas
        /// </summary>
        /// <param name="tipoEnvioSenha">Tipo de envio utilizado</param>
        public void ZeraSenhas(TipoEnvioSenhaEnum tipoEnvioSenha)
        {
            AbreConexao();
            try
            {
                string sql = string.Empty;
                if (tipoEnvioSenha == TipoEnvioSenhaEnum.PorMitPlayer)
                    sql = string.Format(@"UPDATE tbMitPlayerLight SET {0} = ''", tbMitPlayerLight.CONSTANTES.MPL_HISTORICO_SENHAS);
                else
                    sql = string.Format(@"UPDATE tbMitPlayerLight SET {0} = '', {1} = ''", tbMitPlayerLight.CONSTANTES.MPL_HISTORICO_SENHAS, tbMitPlayerLight.CONSTANTES.MPL_ULTIMA_MSG_SENHA);

                SqlCommand cmd = new SqlCommand(sql, Conexao);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Sets MPL_TIPO for one player by sequence. It exists because the general save does not
        /// write that column.
        /// </summary>
        public void AtualizaTipo(int idMitPlayerW, int tipo)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_TIPO, SqlDbType.Int);
            parameters[0].Value = tipo;
            parameters[1] = new SqlParameter("@" + tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL, SqlDbType.Int);
            parameters[1].Value = idMitPlayerW;
            try
            {
                AbreConexao();
                SqlCommand comando;
                string sql = $@"update {Tabela} set {tbMitPlayerLight.CONSTANTES.MPL_TIPO} = @{tbMitPlayerLight.CONSTANTES.MPL_TIPO} WHERE {tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = @{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL}";

                comando = new SqlCommand(sql, Conexao);
                if (parameters != null)
                    comando.Parameters.AddRange(parameters);

                object saida = comando.ExecuteScalar();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Picks the column holding the last ticket of the given kind. Preferencial reads its own
        /// column, and every other value falls back to the normal column. The column name is used
        /// both as the SELECT list and as the row index, and an empty string comes back when the
        /// row is missing.
        /// </summary>
        public string SelecionaUltimaSenha(int sequencialMIT, EnumTipoAtendimento tipo)
        {
            string filtro ;

            switch (tipo)
            {
                case EnumTipoAtendimento.Normal:
                    filtro = tbMitPlayerLight.CONSTANTES.MPL_ULTIMA_SENHA_NORMAL;
                    break;
                case EnumTipoAtendimento.Preferencial:
                    filtro = tbMitPlayerLight.CONSTANTES.MPL_ULTIMA_SENHA_PREFERENCIAL;
                    break;
                default:
                    filtro = tbMitPlayerLight.CONSTANTES.MPL_ULTIMA_SENHA_NORMAL;
                    break;
            }


            DataSet ds = base.ListaRegistros(filtro, Tabela, "MPL_SEQUENCIAL = " + sequencialMIT.ToString(), false);

            string output = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                output = Metodos.DBNullAsString(ds.Tables[0].Rows[0][filtro]);
            }
            return output;
        }

        /// <summary>
        /// Deletes from tbListaSenha every row tied to the current Entidade.Sequencial. After
        /// LimpaCampos that value is 0, so the rows keyed 0 would be deleted.
        /// </summary>
        public async Task DeletaSenhasQueContemMit()
        {
            try
            {
                AbreConexao();
                using (var comando = new SqlCommand($@"DELETE FROM tbListaSenha WHERE {tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL} = @{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL};", Conexao))
                {
                    comando.CommandType = CommandType.Text;
                    comando.Parameters.AddWithValue($"@{tbMitPlayerLight.CONSTANTES.MPL_SEQUENCIAL}", Entidade.Sequencial);
                    // The connection stays open across the await and is closed in the finally once
                    // the delete finishes or fails.
                    await comando.ExecuteNonQueryAsync();
                }
            }
            catch (Exception er)
            {
                // Errors are recorded and reported through InvocaErroCadastro instead of being
                // thrown, so the returned task completes normally after a failure.
                MensagemErroCadastro = er.Message;
                InvocaErroCadastro();
            }
            finally
            {
                FechaConexao();
            }
        }
    }
#endregion
}
