/*
 * Keeps tbMIT records and exports their content for transmission. GetData and AtualizaDados load a
 * row into Entidade, and CarregaProgramacao fills Entidade.Programacao from the schedule rows.
 * Salva writes the row, scale links and music associations in one transaction, then rewrites the
 * schedule. PreparaProgramacao reloads the schedule and rebuilds a work folder; it passes each
 * content item, by type, to a Prepara helper that copies files and gathers DadosPlayerVO entries,
 * and RetornaProgramacao turns these into XML files. Update kind 3 exports everything, 1 limits it
 * to price tables and 2 to news, and the status file is written in every case.
 */
namespace Alnolor.MIT.Comuns
{
    #region
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using static BD_SQL.Tabela;
    using Alnolor.Componentes;
    using Alnolor.MIT.Comuns.Enumerates;
    using Alnolor.MIT.Comuns.VO;
    #endregion

    /// <summary>
    /// Tabela and Chave, set in the constructor, point the inherited record machinery at tbMIT with
    /// MIT_CODIGO as key; most reads here pass Tabela straight to ListaRegistros, while schedule
    /// rows and scale links live in separate tables reached through helper objects.
    /// </summary>
    public class MIT : CadastroMIT
    {
        #region Propriedades

        /// <summary>
        /// Retorna um objeto fortemente tipado para a classe
        /// </summary>        
        public MitVO Entidade { get; set; }

        #endregion

        #region Eventos

        /// <summary>
        /// OnCadastroVazio is raised by LimpaCampos, OnDadoAtualizado by AtualizaDados after a
        /// successful GetData, and OnErroCadastro both by AtualizaDados when GetData fails and by
        /// Salva when an exception escapes SalvaRegistro.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        #endregion

        #region Construtores

        public MIT()
        {
            // Entidade and its schedule list start non-null, so code that iterates
            // Entidade.Programacao, such as the export writers, can run on a fresh instance before
            // any record is loaded.
            Entidade = new MitVO();
            Entidade.Programacao = new List<ProgramacaoVO>();

            Tabela = "tbMIT";

            Chave = "MIT_CODIGO";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Rebuilds Entidade.Programacao for Entidade.Sequencial: a Programacao helper linked to
        /// this record lists its rows, GetData loads each one, and the fields are copied into a new
        /// ProgramacaoVO per row. Department and device code come from a fresh GetMit read of the
        /// stored tbMIT row, not from the in-memory Entidade. Returns the AND of every GetData
        /// result, so an empty result set gives true, while one failed row gives false; the loop
        /// goes on and that row is still added.
        /// </summary>
        private bool CarregaProgramacao()
        {
            bool retorno = true;

            if (Entidade.Programacao == null)
                Entidade.Programacao = new List<ProgramacaoVO>();

            // Clearing first makes repeated calls, such as the reload at the end of
            // SalvaProgramacao, replace the list instead of appending a second copy of every
            // entry.
            Entidade.Programacao.Clear();

            Programacao programacao = new Programacao();
            programacao.LinkCadastroMIT(this);

            programacao.Filtro = string.Format("MIT_SEQUENCIAL = {0}", Entidade.Sequencial);
            using (DataSet ds = programacao.ListaRegistros(false))
            {
                if (ds.Tables != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        retorno &= programacao.GetData(row);
                        ProgramacaoVO proced = new ProgramacaoVO();
                        proced.Data = programacao.Entidade.Data;
                        proced.DataFim = programacao.Entidade.DataFim;
                        proced.DataInicio = programacao.Entidade.DataInicio;
                        proced.Grade = programacao.Entidade.Grade;
                        proced.MIT = programacao.Entidade.MIT;
                        proced.PossuiDataFim = programacao.Entidade.PossuiDataFim;
                        proced.Sequencia = programacao.Entidade.Sequencia;
                        proced.Sequencial = programacao.Entidade.Sequencial;
                        proced.DiasSemana = programacao.Entidade.DiasSemana;

                        MitVO mit = this.GetMit(this.Entidade.Sequencial);
                        proced.CodigoDepartamento = mit.CodigoDepartamento;
                        proced.CodigoDispositivoMIT = mit.CodigoDispositivo;

                        Entidade.Programacao.Add(proced);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns the schedule for any sequencial without touching Entidade. Unlike
        /// CarregaProgramacao it adds programacao.Entidade as it stands after each GetData, sets no
        /// department or device codes, ignores GetData's result and does not link the helper to
        /// this record. GetMitComProgramacao uses it to attach a schedule to the MitVO it returns.
        /// </summary>
        private List<ProgramacaoVO> CarregaProgramacaoPorMITID(int id)
        {
            List<ProgramacaoVO> lstRetorno = new List<ProgramacaoVO>();

            using (var programacao = new Programacao())
            {
                programacao.Filtro = string.Format("MIT_SEQUENCIAL = {0}", id);
                using (DataSet ds = programacao.ListaRegistros(false))
                {
                    if (ds.Tables != null && ds.Tables.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            programacao.GetData(row);
                            lstRetorno.Add(programacao.Entidade);
                        }
                    }
                }
            }
            return lstRetorno;
        }

        /// <summary>
        /// Returns the BAL_CODIGO values linked to one sequencial in tbMitBalancas, or an empty
        /// list when none exist. The optional transaction lets SalvaRegistro read the links inside
        /// its own open transaction; GetMitByDataRow passes null. SalvaRegistro compares the result
        /// position by position with Entidade.ListaBalancasAssociadas, so the order of this list
        /// matters: the same codes in another order count as a change.
        /// </summary>
        private List<int> CarregaListaBalancas(int MitSequencial, SqlTransaction transacao)
        {
            List<int> res = new List<int>();

            try
            {
                TabelaBase balancas = new tbMitBalancas();

                using (DataSet ds = this.ListaRegistros("*", balancas.Nome, string.Format("{0} = {1}", "MIT_SEQUENCIAL", MitSequencial), "BAL_CODIGO", transacao, false))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            res.Add(Convert.ToInt32(row["BAL_CODIGO"]));
                        }
                    }
                }

                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtém dados da mit
        /// </summary>
        /// <param name="linha">Registro com dados da Mit</param>
        private MitVO GetMitByDataRow(DataRow linha, Configuracao cfg)
        {
            // Maps one tbMIT row to a new MitVO. The direct casts for MIT_SEQUENCIAL, MIT_TIPO,
            // MIT_DATA and the two programming flags need non-null values of exactly those types,
            // while the Convert calls accept convertible values and the Metodos.DBNullAs helpers
            // turn DBNull into defaults.
            MitVO mit = new MitVO();
            mit.Codigo = linha["MIT_CODIGO"].ToString();
            mit.Sequencial = (int)linha["MIT_SEQUENCIAL"];
            mit.Descricao = linha["MIT_DESCRICAO"].ToString();
            mit.EnderecoIP = linha["MIT_ENDERECO_IP"].ToString();
            mit.EnderecoMac = linha["MIT_ENDERECO_MAC"].ToString();
            mit.Tipo = (TipoMITPlayer)((int)linha["MIT_TIPO"]);
            mit.Data = (DateTime)linha["MIT_DATA"];
            mit.ReiniciarProgramacaoPosTermino = (bool)linha["MIT_REINICIA_PROGRAMACAO"];
            mit.DesconsideraDatasProgramacao = (bool)linha["MIT_DESCONSIDERA_DT_PROGRAMACAO"]; ;
            // A DBNull department becomes null, the same value LimpaCampos uses for no department,
            // and SalvaRegistro turns it back into DBNull when writing.
            mit.CodigoDepartamento = (int?)Metodos.DBNullAsNull(linha["DPT_SEQUENCIAL"]);
            mit.CodigoLoja = Convert.ToInt32(linha["LOJA_COD"]);
            mit.CodigoDispositivo = Convert.ToInt32(linha["MIT_CODIGO_DISPOSITIVO"]);
            mit.CfgAtualizada = Convert.ToBoolean(linha["MIT_CFG_ATUALIZADA"]);
            mit.UtilizaTeclado = Convert.ToBoolean(linha["MIT_USA_TECLADO"]);
            mit.NomeDeptoMitPlayer = Metodos.DBNullAsString(linha["MIT_NOME_DEPTO"]);
            mit.UsoPopupSenha = Convert.ToBoolean(linha["MIT_USA_POPUP_SENHA"]);
            mit.PausaListaMusica = Convert.ToBoolean(linha["MIT_PAUSA_LISTA_MUSICA"]);

            // Scale links are only read in the per-player password mode; in every other mode the
            // list is empty, and SalvaRegistro leaves the stored links alone in those modes, so
            // loading and saving a record there does not erase them.
            if (cfg.Entidade.TipoEnvioSenha == TipoEnvioSenhaEnum.PorMitPlayer)
                mit.ListaBalancasAssociadas = this.CarregaListaBalancas(mit.Sequencial, null);
            else
                mit.ListaBalancasAssociadas = new List<int>();

            // Music lists are loaded for every row on the shared Conexao, whatever the
            // configuration says.
            mit.ListaDeMusicasAssociadas = MITListaDeMusicaNegocio.CarregaListaMusica(mit.Sequencial, Conexao);

            // Worked defaults: a DBNull MIT_ULTIMA_SENHA gives 0, and a DBNull MIT_POSICAO_DISPLAY
            // gives 1, which is then cast to PosicaoDisplayEnum.
            mit.UltimaSenha = Metodos.DBNullAsInt(linha["MIT_ULTIMA_SENHA"], 0);

            mit.PosicaoDisplay = (PosicaoDisplayEnum)Metodos.DBNullAsInt(linha["MIT_POSICAO_DISPLAY"], 1);

            mit.ValidacaoDeSeguranca = Metodos.DBNullAsString(linha["MIT_VALIDACAO_SEGURANCA"]);

            return mit;
        }

        /*Sobrecarga, para quem não ter a Config*/
        private MitVO GetMitByDataRow(DataRow linha)
        {
            // Loads the first Configuracao record on every call to learn the password mode.
            // Methods that map many rows in a loop, such as SelecionaMits and
            // ListaMitPlayersPorBalanca, load it once and call the two-argument overload instead.
            Configuracao cfg = new Configuracao();
            cfg.StringConexao = StringConexao;
            cfg.Primeiro();

            return GetMitByDataRow(linha, cfg);
        }

        /// <summary>
        /// Reads a record by sequencial and maps only the first row; returns null when none is
        /// found. The result has no schedule, and Entidade is not changed.
        /// </summary>
        public MitVO GetMit(int sequencial)
        {
            DataSet dtMIT;

            dtMIT = ListaRegistros("*", Tabela, string.Format("MIT_SEQUENCIAL = {0}", sequencial), false);
            if (dtMIT.Tables.Count > 0 && dtMIT.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dtMIT.Tables[0].Rows[0];
                return GetMitByDataRow(linha);
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetMit, then attaches the schedule read by CarregaProgramacaoPorMITID;
        /// returns null when the sequencial is not found.
        /// </summary>
        public MitVO GetMitComProgramacao(int sequencial)
        {
            DataSet dtMIT;

            dtMIT = this.ListaRegistros("*", this.Tabela, string.Format("MIT_SEQUENCIAL = {0}", sequencial), false);
            if (dtMIT.Tables.Count > 0 && dtMIT.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dtMIT.Tables[0].Rows[0];
                MitVO retorno = this.GetMitByDataRow(linha);

                retorno.Programacao = CarregaProgramacaoPorMITID(sequencial);

                return retorno;
            }
            return null;
        }

        public List<MitVO> SelecionaMits()
        {
            return this.SelecionaMits(string.Empty);
        }

        /// <summary>
        /// Filters by department sequencial, e.g. 5 gives the filter DPT_SEQUENCIAL = 5.
        /// </summary>
        public List<MitVO> SelecionaMits(int codigoDepartamento)
        {
            return this.SelecionaMits("DPT_SEQUENCIAL = " + codigoDepartamento.ToString());
        }

        public List<MitVO> SelecionaMitsPeloIp(string ip)
        {
            // Single quotes are doubled so the value stays inside one SQL string literal, e.g. a'b
            // becomes 'a''b', and a null address is treated as empty. The value is compared as
            // stored text, without the CorrigeIP normalisation used by VerificaSeIpJaExiste.
            string filtro = "MIT_ENDERECO_IP = '" + (ip ?? string.Empty).Replace("'", "''") + "'";
            return this.SelecionaMits(filtro);
        }

        public List<MitVO> SelecionaMitsPeloMac(string mac)
        {
            // Same quoting as SelecionaMitsPeloIp, applied to the MAC column.
            string filtro = "MIT_ENDERECO_MAC = '" + (mac ?? string.Empty).Replace("'", "''") + "'";
            return this.SelecionaMits(filtro);
        }

        /// <summary>
        /// Returns null, not an empty list, when no row matches, so every public SelecionaMits
        /// variant can return null and callers must check for it. The configuration is loaded once
        /// before the loop and shared by every row's mapping.
        /// </summary>
        private List<MitVO> SelecionaMits(string filtro)
        {
            List<MitVO> retorno;
            DataSet dtMIT;

            Configuracao cfg = new Configuracao();
            cfg.StringConexao = StringConexao;
            cfg.Primeiro();

            dtMIT = ListaRegistros(Tabela, filtro, false);
            if (dtMIT.Tables.Count > 0 && dtMIT.Tables[0].Rows.Count > 0)
            {
                retorno = new List<MitVO>();
                foreach (DataRow linha in dtMIT.Tables[0].Rows)
                {
                    retorno.Add(this.GetMitByDataRow(linha, cfg));
                }

                return retorno;
            }
            return null;
        }

        /// <summary>
        /// Despite the parameter name, the value is matched against MIT_SEQUENCIAL. AtualizaDados
        /// loads the record only when exactly one row comes back and clears the fields otherwise.
        /// </summary>
        public void Posiciona(int CodigoMit)
        {

            DataSet dados = this.ListaRegistros(Tabela, string.Format("MIT_SEQUENCIAL = {0}", CodigoMit), false);
            AtualizaDados(dados);
        }

        /// <summary>
        /// Loads a row into this instance: Entidade is replaced by a fresh GetMit read of the same
        /// sequencial, Codigo comes from the row, and the schedule is reloaded. Any exception makes
        /// it return false, including the one raised when the sequencial no longer exists and
        /// Entidade becomes null, or when the code is not numeric.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                Entidade = GetMit((int)linha["MIT_SEQUENCIAL"]);
                Codigo = linha["MIT_CODIGO"].ToString();

                CarregaProgramacao();

                // IndiceAtual and NovoRegistro are set before the code check so that the Salva
                // below updates this row instead of inserting a new one.
                this.IndiceAtual = Codigo;
                this.NovoRegistro = false;

                // Codes are kept as six zero-padded digits. A stored code of 42 becomes 000042,
                // differs, and is written back through Salva, so the result then depends on that
                // save; a stored 000042 is unchanged and returns true at once.
                if(Codigo == string.Format("{0:000000}", Convert.ToInt32(linha["MIT_CODIGO"].ToString())))
                   return true;

                Codigo = string.Format("{0:000000}", Convert.ToInt32(linha["MIT_CODIGO"].ToString()));

                return Salva();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exactly one row is required: zero or several rows both lead to LimpaCampos, which raises
        /// OnCadastroVazio rather than OnErroCadastro.
        /// </summary>
        override public void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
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
        /// Resets the record to blank defaults: store code 1, type MitPlayer_TabelaDigital, display
        /// position Posicao1 and PausaListaMusica true, with empty scale, music and schedule lists.
        /// Sequencial, Data, UltimaSenha and ValidacaoDeSeguranca keep their previous values.
        /// OnCadastroVazio is raised last, after all fields are reset.
        /// </summary>
        override public void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.IndiceAtual = string.Empty;
            Entidade.Codigo = string.Empty;
            Entidade.Descricao = string.Empty;
            Entidade.EnderecoIP = string.Empty;
            Entidade.Tipo = TipoMITPlayer.MitPlayer_TabelaDigital;
            Entidade.CodigoLoja = 1;
            Entidade.CodigoDispositivo = 0;
            Entidade.CfgAtualizada = false;
            Entidade.ReiniciarProgramacaoPosTermino = false;
            Entidade.DesconsideraDatasProgramacao = false;
            Entidade.CodigoDepartamento = null;
            Entidade.ListaBalancasAssociadas = new List<int>();
            Entidade.ListaDeMusicasAssociadas = new List<MITListaDeMusicaVO>();
            Entidade.PosicaoDisplay = PosicaoDisplayEnum.Posicao1;
            Entidade.UtilizaTeclado = false;
            Entidade.NomeDeptoMitPlayer = string.Empty;
            Entidade.UsoPopupSenha = false;
            Entidade.PausaListaMusica = true;
            Entidade.EnderecoMac = string.Empty;

            Entidade.Programacao = new List<ProgramacaoVO>();

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// Replaces the stored schedule with Entidade.Programacao. All rows for the sequencial are
        /// deleted, each entry is stamped with the sequencial and saved through a linked
        /// Programacao helper, and the list is reloaded. It runs on Conexao after SalvaRegistro has
        /// committed, outside that transaction, so the connection must still be open, and a failure
        /// here leaves the committed tbMIT data in place. Any exception gives false.
        /// </summary>
        private bool SalvaProgramacao()
        {
            bool res = true;

            try
            {
                string cmdText = string.Format("DELETE tbProgramacaoMIT WHERE MIT_SEQUENCIAL = {0} ", this.Entidade.Sequencial);

                using (SqlCommand cmd = new SqlCommand(cmdText, this.Conexao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }

                Programacao programacao = new Programacao();
                programacao.LinkCadastroMIT(this);

                for (int i = 0; i < Entidade.Programacao.Count; i++)
                {
                    programacao.Novo();
                    // Stamping MIT here gives the entries of a newly inserted record the
                    // sequencial that SalvaRegistro has just obtained.
                    this.Entidade.Programacao[i].MIT = this.Entidade.Sequencial;
                    programacao.Entidade = this.Entidade.Programacao[i];
                    res &= programacao.Salva();
                }

                // The reload replaces the caller's objects with fresh copies carrying department
                // and device codes; its result is ANDed into the return value.
                res &= CarregaProgramacao();
            }
            catch
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Writes Entidade in a transaction on the already open Conexao. It inserts or updates
        /// tbMIT as NovoRegistro says, reads the new sequencial for inserts, rewrites the scale
        /// links in per-player password mode and saves the music associations, then commits and
        /// calls SalvaProgramacao. An exception inside rolls back and returns false. The finally
        /// block closes the connection only after the schedule is saved, because the return
        /// expression is evaluated before finally runs.
        /// </summary>
        private bool SalvaRegistro()
        {
            SqlTransaction trans = Conexao.BeginTransaction();
            // TrabalharDesconectado is false while the save runs and is set back to true in the
            // finally block whatever the outcome.
            TrabalharDesconectado = false;
            try
            {
                if (trans == null)
                    return false;

                string query;
                if (NovoRegistro)
                {
                    query = "insert into tbMIT (MIT_CODIGO,MIT_DESCRICAO,MIT_ENDERECO_IP,MIT_TIPO,MIT_DATA, DPT_SEQUENCIAL, LOJA_COD, MIT_CODIGO_DISPOSITIVO,MIT_REINICIA_PROGRAMACAO,MIT_DESCONSIDERA_DT_PROGRAMACAO, MIT_POSICAO_DISPLAY, MIT_NOME_DEPTO, MIT_USA_TECLADO, MIT_USA_POPUP_SENHA,  MIT_PAUSA_LISTA_MUSICA, MIT_ENDERECO_MAC) ";
                    query += "values (@MIT_CODIGO,@MIT_DESCRICAO,@MIT_ENDERECO_IP,@MIT_TIPO,@DATA, @DPT_SEQUENCIAL, @LOJA_COD, @MIT_CODIGO_DISPOSITIVO,@MIT_REINICIA_PROGRAMACAO,@MIT_DESCONSIDERA_DT_PROGRAMACAO, @MIT_POSICAO_DISPLAY, @MIT_NOME_DEPTO, @MIT_USA_TECLADO, @MIT_USA_POPUP_SENHA, @MIT_PAUSA_LISTA_MUSICA, @MIT_ENDERECO_MAC)";
                }
                else
                {
                    query = "update tbMIT set MIT_CODIGO = @MIT_CODIGO, MIT_DESCRICAO = @MIT_DESCRICAO, MIT_ENDERECO_IP = @MIT_ENDERECO_IP, ";
                    query += "MIT_TIPO = @MIT_TIPO, MIT_DATA = @DATA, DPT_SEQUENCIAL = @DPT_SEQUENCIAL,LOJA_COD = @LOJA_COD, MIT_CODIGO_DISPOSITIVO = @MIT_CODIGO_DISPOSITIVO, MIT_REINICIA_PROGRAMACAO = @MIT_REINICIA_PROGRAMACAO,MIT_DESCONSIDERA_DT_PROGRAMACAO=@MIT_DESCONSIDERA_DT_PROGRAMACAO, MIT_POSICAO_DISPLAY = @MIT_POSICAO_DISPLAY, MIT_NOME_DEPTO = @MIT_NOME_DEPTO, MIT_USA_TECLADO = @MIT_USA_TECLADO , MIT_USA_POPUP_SENHA = @MIT_USA_POPUP_SENHA, MIT_PAUSA_LISTA_MUSICA = @MIT_PAUSA_LISTA_MUSICA, MIT_ENDERECO_MAC = @MIT_ENDERECO_MAC";
                    query += " where MIT_SEQUENCIAL = @MIT_SEQUENCIAL";
                }

                // MIT_DATA is rewritten with the current time on every save, and Entidade.Data is
                // updated to match.
                Entidade.Data = DateTime.Now;
                SqlCommand command = new SqlCommand(query, Conexao);
                command.CommandType = CommandType.Text;
                command.Transaction = trans;
                // The key written is this.Codigo, the six-digit code GetData keeps, not
                // Entidade.Codigo.
                command.Parameters.AddWithValue("@MIT_CODIGO", this.Codigo);
                command.Parameters.AddWithValue("@MIT_DESCRICAO", this.Entidade.Descricao);
                command.Parameters.AddWithValue("@MIT_ENDERECO_IP", this.Entidade.EnderecoIP);
                command.Parameters.AddWithValue("@MIT_ENDERECO_MAC", this.Entidade.EnderecoMac);
                command.Parameters.AddWithValue("@MIT_TIPO", (int)Entidade.Tipo);
                command.Parameters.AddWithValue("@DATA", this.Entidade.Data);
                // A null department is sent as DBNull so the column stays empty.
                command.Parameters.AddWithValue("@DPT_SEQUENCIAL", Metodos.NullAsDBNull(Entidade.CodigoDepartamento));
                command.Parameters.AddWithValue("@LOJA_COD", Entidade.CodigoLoja);
                command.Parameters.AddWithValue("@MIT_REINICIA_PROGRAMACAO", Entidade.ReiniciarProgramacaoPosTermino);
                command.Parameters.AddWithValue("@MIT_DESCONSIDERA_DT_PROGRAMACAO", Entidade.DesconsideraDatasProgramacao);
                command.Parameters.AddWithValue("@MIT_POSICAO_DISPLAY", (int)Entidade.PosicaoDisplay);
                command.Parameters.AddWithValue("@MIT_NOME_DEPTO", Entidade.NomeDeptoMitPlayer);
                command.Parameters.AddWithValue("@MIT_USA_TECLADO", Entidade.UtilizaTeclado);
                command.Parameters.AddWithValue("@MIT_USA_POPUP_SENHA", Entidade.UsoPopupSenha);
                command.Parameters.AddWithValue("@MIT_PAUSA_LISTA_MUSICA", Entidade.PausaListaMusica);
                // The device code is stored only when UtilizaTeclado is true; otherwise 0 is
                // written, whatever Entidade.CodigoDispositivo holds.
                if (Entidade.UtilizaTeclado)
                    command.Parameters.AddWithValue("@MIT_CODIGO_DISPOSITIVO", Entidade.CodigoDispositivo);
                else
                    command.Parameters.AddWithValue("@MIT_CODIGO_DISPOSITIVO", 0);

                // Only the update text has a MIT_SEQUENCIAL placeholder, so the parameter is added
                // just on that path.
                if (!NovoRegistro)
                    command.Parameters.AddWithValue("@MIT_SEQUENCIAL", this.Entidade.Sequencial);

                command.ExecuteNonQuery();

                if (NovoRegistro)
                {
                    // The same command, and so the same connection and transaction, reads
                    // @@IDENTITY right after the insert. The value becomes Entidade.Sequencial,
                    // which every later step uses: links, music and schedule.
                    command.CommandText = "SELECT @@IDENTITY";
                    command.Parameters.Clear();
                    this.Entidade.Sequencial = Convert.ToInt32(command.ExecuteScalar());
                }

                bool alterouBalancas = false;
                // Links are read inside the open transaction, so the comparison sees the state
                // this save is working on.
                List<int> ListaBalancasAtuais = this.CarregaListaBalancas(this.Entidade.Sequencial, trans);
                // A player loaded while the password mode is not per player has an empty scale
                // list, so the links are compared and rewritten only in per-player mode.
                Configuracao cfg = new Configuracao();
                cfg.StringConexao = StringConexao;
                cfg.Primeiro();
                if (cfg.Entidade.TipoEnvioSenha != TipoEnvioSenhaEnum.PorMitPlayer)
                    alterouBalancas = false;
                else if(ListaBalancasAtuais.Count != Entidade.ListaBalancasAssociadas.Count)
                    alterouBalancas = true;
                else
                {
                    // Equal counts are compared position by position: stored [3, 5] against [5, 3]
                    // counts as a change and rewrites the links, even though the set of codes is
                    // the same.
                    for (int z = 0; z < ListaBalancasAtuais.Count; z++)
                    {
                        if(ListaBalancasAtuais[z] != Entidade.ListaBalancasAssociadas[z])
                        {
                            alterouBalancas = true;
                            break;
                        }
                    }
                }

                //transiciona balanças
                if (alterouBalancas)
                {
                    // Changed links are replaced wholesale: every stored row for the sequencial is
                    // deleted, then one row per code is inserted through
                    // tbMitBalancas.QueryInsere. An empty ListaBalancasAssociadas with stored
                    // links differs in count, so all links are removed.
                    command.Parameters.Clear();
                    command.CommandText = string.Format("delete from tbMitBalancas where mit_sequencial = {0} ", this.Entidade.Sequencial);
                    command.ExecuteNonQuery();

                    tbMitBalancas tb = new tbMitBalancas();
                    foreach (int id in Entidade.ListaBalancasAssociadas)
                    {
                        SqlParameter[] ps = new SqlParameter[2];
                        ps[0] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), id);
                        ps[1] = new SqlParameter(TabelaBase.GetParametro("MIT_SEQUENCIAL"), this.Entidade.Sequencial);

                        command.CommandText = tb.QueryInsere;
                        command.Parameters.Clear();
                        command.Parameters.AddRange(ps);
                        command.ExecuteNonQuery();
                    }
                }

                // Music associations are saved inside the same transaction whenever the list is
                // non-null, including when it is empty.
                if (Entidade.ListaDeMusicasAssociadas != null)
                {
                    MITListaDeMusicaNegocio.SalvarAssociacaoMiteListaDeMusica(Entidade.ListaDeMusicasAssociadas, trans, this.Entidade.Sequencial);
                }
                // The commit comes before the schedule save, so SalvaProgramacao's outcome decides
                // the return value but cannot undo the tbMIT row, links or music associations.
                trans.Commit();

                return SalvaProgramacao();
            }
            catch
            {
                if(trans != null)
                    trans.Rollback();
                return false;
            }
            finally
            {
                TrabalharDesconectado = true;
                if (Conexao != null) FechaConexao();
            }
        }

        /// <summary>
        /// Opens the connection and delegates to SalvaRegistro. NovoRegistro is cleared after the
        /// call whatever SalvaRegistro returned, so the next Salva takes the update path.
        /// SalvaRegistro catches its own errors and only reports false. This catch handles
        /// exceptions raised outside it, such as from AbreConexao or BeginTransaction, records the
        /// message and raises OnErroCadastro.
        /// </summary>
        override public bool Salva()
        {
            bool resultado = false;

            try
            {
                AbreConexao();
                {
                    resultado = SalvaRegistro();
                    this.NovoRegistro = false;
                }
            }
            catch (Exception ex)
            {
                resultado = false;
                MensagemErroCadastro = ex.Message;

                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return resultado;
        }

        /// <summary>
        /// Asks the stored procedure for the last change since the given moment. The moment is sent
        /// as text in yyyy-MM-dd HH:mm:ss form. If several rows come back, the last one wins. With
        /// no rows, data and tipo keep the caller's values. Errors are logged and leave data
        /// untouched; a tipo of -1 is then set to 3, integral.
        /// </summary>
        public void UltimaAlteracaoMIT(DateTime ultimaAlteracao, ref DateTime data, ref int tipo)
        {
            DateTime dataMin = Metodos.DateTimeMinSQL();
            AbreConexao();
            try
            {
                using (SqlCommand command = new SqlCommand("spObtemUltimaAlteracaoMIT", Conexao))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter[] ps = new SqlParameter[2];
                    // The procedure is keyed by Entidade.Sequencial, so a record must be loaded
                    // before this is called.
                    ps[0] = new SqlParameter("@MIT_SEQUENCIAL", Entidade.Sequencial);
                    ps[1] = new SqlParameter("@DATA_ULT_UPD", SqlDbType.VarChar, 50);
                    ps[1].Value = ultimaAlteracao.ToString("yyyy-MM-dd HH:mm:ss");

                    command.Parameters.AddRange(ps);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Both values go through ToString before conversion, so a DBNull Data
                            // becomes an empty string that Convert.ToDateTime rejects, sending the
                            // call to the catch block.
                            data = Convert.ToDateTime(reader["Data"].ToString());
                            tipo = Convert.ToInt32(reader["Tipo"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dataMin = Metodos.DateTimeMinSQL();
                // PreparaProgramacao calls this with tipo -1; turning it into 3 on failure means a
                // failed query still leads to a full export.
                if (tipo == -1)
                    tipo = 3;
                LoggerApp.GeraLogTXT("UltimaAlteracaoMIT", ex.Message, Alnolor.Componentes.Logger.CategoriaLogAplicacao.SincronizacaoMidia);

                // For SQL errors the stack trace and the line number reported by the server are
                // logged as extra entries.
                if (ex is SqlException)
                {
                    LoggerApp.GeraLogTXT("UltimaAlteracaoMIT", ex.StackTrace, Alnolor.Componentes.Logger.CategoriaLogAplicacao.SincronizacaoMidia);
                    LoggerApp.GeraLogTXT("UltimaAlteracaoMIT", "Linha: " + (ex as SqlException).LineNumber.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.SincronizacaoMidia);
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Writes STATUS.STS, a one-row XML table produced by DataSet.WriteXml. STS_ATUALIZOU is
        /// always N, the password is written as given, and the flag becomes the text True or False.
        /// Update kinds 1 and 2 are marked P, and any other value, including 3, is marked I.
        /// </summary>
        private static string SalvaArquivoStatus(string workFolder, DateTime ultimaAlteracao, bool efetuarTrocaDeSenha, string senhaCritografada, int tipoAtualizacao)
        {
            string arqExportacao = workFolder + "STATUS.STS";

            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "STS_DATA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "STS_ATUALIZOU";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "STS_EFETUAR_TROCA_SENHA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "STS_SENHA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "STS_ATUALIZACAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "STS_VERSAO_MANAGER";
            ds.Tables[0].Columns.Add(dc);

            DataRow row = ds.Tables[0].NewRow();
            // STS_DATA uses day/month/year order; GetDataStatus reads it back through
            // Convert.ToDateTime, which parses with the current culture, so both sides need a
            // culture that reads this order.
            row["STS_DATA"] = ultimaAlteracao.ToString("dd/MM/yyyy HH:mm:ss");
            row["STS_ATUALIZOU"] = "N";
            row["STS_EFETUAR_TROCA_SENHA"] = efetuarTrocaDeSenha.ToString();
            row["STS_SENHA"] = senhaCritografada;
            if (tipoAtualizacao == 1 || tipoAtualizacao == 2)
                row["STS_ATUALIZACAO"] = "P";//parcial
            else
                row["STS_ATUALIZACAO"] = "I";//integral
            row["STS_VERSAO_MANAGER"] = "7.0.97";

            ds.Tables[0].Rows.Add(row);
            ds.WriteXml(arqExportacao);

            return arqExportacao;
        }

        /// <summary>
        /// Returns the STS_DATA of an earlier STATUS.STS, or DateTimeMinSQL when the file does not
        /// exist or cannot be read or parsed. The folder is built like PreparaProgramacao's work
        /// folder, with the store as four digits, e.g. 7 gives 0007. mitCodigo is a string, so the
        /// 000000 pattern leaves it as it is: the paths agree only when the code already has six
        /// digits, as GetData stores it.
        /// </summary>
        public static DateTime GetDataStatus(string mitCodigo, int loja)
        {
            DateTime data = Metodos.DateTimeMinSQL();
            string arqExportacao = string.Format("{0}\\DATA_TX\\", InfoProduto.AreaSalvacaoDadosComum()) + string.Format("{0:0000}\\", loja) + string.Format("{0:000000}\\", mitCodigo) + "STATUS.STS";
            if (File.Exists(arqExportacao))
            {
                try
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(arqExportacao);
                    // The lower-case column name still finds STS_DATA because DataRow lookup by
                    // name falls back to a case-insensitive match.
                    data = Convert.ToDateTime(ds.Tables[0].Rows[0]["sts_data"].ToString());
                }
                catch { }
            }
            return data;
        }

        /// <summary>
        /// Writes MIDIAS.LST with one row per entry that yields a file name. Web links keep the
        /// whole URL, and local or RSS footer news and local web content yield nothing. Every other
        /// type keeps only its file name, e.g. a copied media path ending in FOTO_MIDIA.JPG gives
        /// FOTO_MIDIA.JPG and a price table entry 12.TAB stays 12.TAB. msg is never filled, so the
        /// check below writes only entries with a non-empty name.
        /// </summary>
        private static string SalvaArquivoLista(string workFolder, List<DadosPlayerVO> dadosPlayer)
        {
            string arqExportacao = workFolder + "MIDIAS.LST";

            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LST_ARQUIVO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "LST_TEMPO_APRESENTACAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "LST_ZONA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "PRG_SEQUENCIA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "LST_TIPO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LST_CODIGO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "SEQ_NOTICIA";
            ds.Tables[0].Columns.Add(dc);

            foreach (DadosPlayerVO item in dadosPlayer)
            {
                string arq = string.Empty;
                string msg = string.Empty;

                DataRow row = ds.Tables[0].NewRow();
                if (item.TipoConteudo == (int)TipoConteudo.ConteudoWEBLink)// link externo sempre envia a url toda
                {
                    arq = item.Arquivo;
                }
                else if (item.TipoConteudo != (int)TipoConteudo.NoticiaLocalRodape &&
                    item.TipoConteudo != (int)TipoConteudo.NoticiaRSSRodape &&
                    item.TipoConteudo != (int)TipoConteudo.ConteudoWEBLocal)
                {
                    FileInfo fileInfo = new FileInfo(item.Arquivo);
                    arq = fileInfo.Name;
                }
                if (msg != string.Empty || arq != string.Empty)
                {
                    row["SEQ_NOTICIA"] = item.Noticia.ToString();
                    row["LST_ARQUIVO"] = arq;
                    row["LST_TEMPO_APRESENTACAO"] = item.TempoApresenacao;
                    row["LST_ZONA"] = item.Zona;
                    row["PRG_SEQUENCIA"] = item.SequenciaProgramacao;
                    row["LST_TIPO"] = item.TipoConteudo;
                    row["LST_CODIGO"] = item.Codigo;
                    ds.Tables[0].Rows.Add(row);
                }
            }

            ds.WriteXml(arqExportacao);

            return arqExportacao;
        }

        /// <summary>
        /// Writes PROGRAMACAO.LST with one row per entry of Entidade.Programacao, so the schedule
        /// must be loaded first, as PreparaProgramacao does. Start and end dates are stored as
        /// DateTime.ToBinary values, which keep the DateTimeKind. Grade flags come from Enumerador
        /// per grade model. The record-wide display position, password popup and music pause flags
        /// are repeated on every row, and PRG_MSG is always empty.
        /// </summary>
        private string SalvaArquivoProgramacao(string workFolder)
        {
            string noticia = string.Empty;
            string virgula = string.Empty;
            string arqExportacao = workFolder + "PROGRAMACAO.LST";

            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());

            DataColumn dc = new DataColumn { DataType = System.Type.GetType("System.Int64"), ColumnName = "PRG_INICIO" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Int64"), ColumnName = "PRG_FIM" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "PRG_POSSUI_FIM" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Int32"), ColumnName = "PRG_MODELO" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Int32"), ColumnName = "PRG_SEQUENCIA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.String"), ColumnName = "PRG_MSG" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Int32"), ColumnName = "PRG_CODIGO_DISPOSITIVO_MIT" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "MIT_DESCONSIDERA_DT_PROGRAMACAO" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "GRD_ROTACIONADA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "GRD_USA_SENHA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Int32"), ColumnName = "MIT_POSICAO_DISPLAY" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Int32"), ColumnName = "PRG_VELOCIDADE_NOTICIA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "GRD_USA_POPUP_SENHA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "GRD_USA_DATAHORA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "GRD_USA_PREV_TEMPO" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.Boolean"), ColumnName = "GRD_PAUSA_LISTA_MUSICA" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.String"), ColumnName = "SRV_PROXY_CONFIGURACAO" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.String"), ColumnName = "PRG_DIAS" };
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn { DataType = System.Type.GetType("System.String"), ColumnName = "SEQ_NOTICIA" };
            ds.Tables[0].Columns.Add(dc);

            foreach (ProgramacaoVO proced in Entidade.Programacao)
            {
                noticia = string.Empty;
                DataRow row = ds.Tables[0].NewRow();
                row["PRG_INICIO"] = proced.DataInicio.ToBinary();
                row["PRG_FIM"] = proced.DataFim.ToBinary();
                row["PRG_POSSUI_FIM"] = proced.PossuiDataFim;
                row["PRG_MODELO"] = proced.Grade.Modelo;
                row["PRG_SEQUENCIA"] = proced.Sequencia;
                row["PRG_MSG"] = string.Empty;
                row["PRG_CODIGO_DISPOSITIVO_MIT"] = proced.CodigoDispositivoMIT;
                row["MIT_DESCONSIDERA_DT_PROGRAMACAO"] = this.Entidade.DesconsideraDatasProgramacao;
                row["GRD_ROTACIONADA"] = Enumerador.RecuperaRotacao(proced.Grade.Modelo);
                row["GRD_USA_SENHA"] = Enumerador.RecuperaGradeComSenha(proced.Grade.Modelo);
                row["GRD_USA_DATAHORA"] = Enumerador.RecuperaGradeDataHora(proced.Grade.Modelo);
                row["GRD_USA_PREV_TEMPO"] = Enumerador.RecuperaGradePrevisaoTempo(proced.Grade.Modelo);
                row["MIT_POSICAO_DISPLAY"] = (int)this.Entidade.PosicaoDisplay;
                row["PRG_VELOCIDADE_NOTICIA"] = (int)proced.VelocidadeNoticia;
                row["GRD_USA_POPUP_SENHA"] = this.Entidade.UsoPopupSenha;
                row["GRD_PAUSA_LISTA_MUSICA"] = this.Entidade.PausaListaMusica;
                // The proxy configuration is queried on this.Conexao once per schedule entry.
                row["SRV_PROXY_CONFIGURACAO"] = Configuracao.ObtemConfiguracaoProxy(this.Conexao);
                row["PRG_DIAS"] = proced.DiasSemana;
                for (int i = 0; i < proced.Grade.Conteudo.Count; i++)
                {
                    // SEQ_NOTICIA joins the sequentials of news contents with semicolons, skipping
                    // RSS weather news and contents without news: news 12, a weather item and news
                    // 15 give 12;15.
                    if (proced.Grade.Conteudo[i].Noticia != null && proced.Grade.Conteudo[i].Noticia.TipoNoticia != TipoNoticia.RSSPrevisaoDoTempo)
                    {
                        virgula = ";";
                        if (noticia == string.Empty)
                            virgula = "";
                        noticia += virgula + proced.Grade.Conteudo[i].Noticia.Sequencial.ToString();
                    }
                }

                row["SEQ_NOTICIA"] = noticia;
                ds.Tables[0].Rows.Add(row);
            }

            ds.WriteXml(arqExportacao);

            return arqExportacao;
        }

        /// <summary>
        /// Writes NOTICIAS.NOT from the gathered news list. Full-screen RSS and local news are
        /// written each time they occur. Any other news is written only for the first occurrence of
        /// its sequencial, so news 8 appearing twice as a footer yields one row. Null titles become
        /// empty text through NullAsString, and the background keeps only its file name.
        /// </summary>
        private string SalvaArquivoNoticia(string workFolder, List<DadosPlayerVO> dadosPlayer, List<NoticiaVO> listaNoticias)
        {
            string arqExportacao = workFolder + "NOTICIAS.NOT";

            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());

            DataColumn dc = new DataColumn {DataType = System.Type.GetType("System.Int32"), ColumnName = "SEQ_NOTICIA"};
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn {DataType = System.Type.GetType("System.Int32"), ColumnName = "TIPO"};
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn {DataType = System.Type.GetType("System.String"), ColumnName = "VALOR"};
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn {DataType = System.Type.GetType("System.String"), ColumnName = "TITULO"};
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn {DataType = System.Type.GetType("System.String"), ColumnName = "IMAGEM_FUNDO"};
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn {DataType = System.Type.GetType("System.Int32"), ColumnName = "VELOCIDADE"};
            ds.Tables[0].Columns.Add(dc);            

            foreach (NoticiaVO item in listaNoticias)
            {
                DataRow row = ds.Tables[0].NewRow();

                //para não repetir o RSSTELACHEIA
                bool salva = true;
                if (item.TipoNoticia != TipoNoticia.RSSTelaCheia && item.TipoNoticia != TipoNoticia.LocalTelaCheia)
                {
                    DataRow[] rows = ds.Tables[0].Select("SEQ_NOTICIA = " + item.Sequencial.ToString());
                    salva = rows.Length == 0;
                }

                if (salva)
                {
                    row["SEQ_NOTICIA"] = item.Sequencial;
                    row["TIPO"] = (int)item.TipoNoticia;
                    row["VALOR"] = item.Texto;
                    row["TITULO"] = Metodos.NullAsString(item.Titulo);
                    row["IMAGEM_FUNDO"] = Metodos.NullAsString(Path.GetFileName(item.ImagemFundo));
                    row["VELOCIDADE"] = item.Velocidade;
                    ds.Tables[0].Rows.Add(row);
                }
            }

            ds.WriteXml(arqExportacao);

            return arqExportacao;
        }

        /// <summary>
        /// Writes CONF_TABELA.CONF with one row per gathered price table. The list gets one entry
        /// per content occurrence, so a table used twice appears twice. Colours are stored as ARGB
        /// integers, and the background as its file name only, matching the copy placed in the work
        /// folder.
        /// </summary>
        private string SalvaArquivoTabelaPreco(string workFolder, List<TabelaPrecoVO> tabelaPreco)
        {
            string arqExportacao = workFolder + "CONF_TABELA.CONF";

            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CODIGO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DESCRICAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "IMAGEM_FUNDO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "NUMERO_COLUNAS";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ORDENACAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "DESTACA_PROMOCAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "COR_DESTAQUE";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "COR_PADRAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "COR_CABECALHO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "COR_LINHA_DEGRADE";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "EXIBE_PRECO_PROMOCIONAL";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "NUMERO_LINHAS";
            ds.Tables[0].Columns.Add(dc);

            foreach (TabelaPrecoVO item in tabelaPreco)
            {
                DataRow row = ds.Tables[0].NewRow();
                row["CODIGO"] = item.Codigo;
                row["DESCRICAO"] = item.Descricao;
                row["IMAGEM_FUNDO"] = Path.GetFileName(item.ImagemFundo);
                row["NUMERO_COLUNAS"] = item.NumeroColunas;
                row["ORDENACAO"] = (int)item.Ordenacao;
                row["DESTACA_PROMOCAO"] = item.DestacaPromocao;
                row["COR_DESTAQUE"] = item.CorDestaque.ToArgb();
                row["COR_PADRAO"] = item.CorPadrao.ToArgb();
                row["COR_CABECALHO"] = item.CorCabecalho.ToArgb();
                row["COR_LINHA_DEGRADE"] = item.CorLinhaDegrade.ToArgb();
                row["EXIBE_PRECO_PROMOCIONAL"] = item.ExibePrecoPromocional;
                row["NUMERO_LINHAS"] = item.NumeroLinhas;
                ds.Tables[0].Rows.Add(row);
            }

            ds.WriteXml(arqExportacao);
            return arqExportacao;
        }

        /// <summary>
        /// Builds ITENS_TABELA.TAB, packs it into ITENS_TABELA.DAT through ZipUtil.AddToZipFile,
        /// deletes the .TAB and returns the .DAT path, so only the packed file is listed for
        /// sending.
        /// </summary>
        private string SalvaArquivoItens(string workFolder, List<TabelaPrecoVO> tabelaPreco)
        {
            List<string> filesToZip = new List<string>();
            string arqItensTabela = string.Empty;
            string arqPathFileItens = workFolder + "ITENS_TABELA.DAT";

            arqItensTabela = PreparaArquivosItens(workFolder, tabelaPreco);
            filesToZip.Add(arqItensTabela);

            //comprimi o arquivo de dados em um único arquivo zip para evitar bloqueio de rede
            ZipUtil.AddToZipFile(arqPathFileItens, filesToZip, "ZIP_PASSWORD_PLACEHOLDER", null);

            try
            {
                if (File.Exists(arqItensTabela))
                    File.Delete(arqItensTabela);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return arqPathFileItens;
        }

        /// <summary>
        /// Writes ITENS_TABELA.TAB with one row per distinct item Sequencial across all gathered
        /// tables. A repeat is merged into the first row: its table code is appended if not yet
        /// listed, and its Ordem is always appended. Item 7 in table A with order 3 and then in
        /// table B with order 1 gives CODIGO_TABELA A,B and ORDEM 3,1.
        /// </summary>
        private string PreparaArquivosItens(string workFolder, List<TabelaPrecoVO> tabelaPreco)
        {
            string arqExportacao = workFolder + "ITENS_TABELA.TAB";

            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CODIGO_TABELA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "SEQUENCIAL";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "DATA";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CODIGO_ITEM";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DESCRICAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PRECO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "PROMOCAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PRECO_PROMOCAO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "SEQUENCIAL_DEPARTAMENTO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CODIGO_DEPARTAMENTO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DESCRICAO_DEPARTAMENTO";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ORDEM";
            ds.Tables[0].Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "ITEM_PROMOCAO_RETAGUARDA";
            ds.Tables[0].Columns.Add(dc);

            foreach (TabelaPrecoVO tabela in tabelaPreco)
            {
                foreach (ItemVO item in tabela.ItensTabela)
                {
                    DataRow[] rowsTabela = ds.Tables[0].Select("SEQUENCIAL = " + item.Sequencial.ToString());
                    if (rowsTabela.Length == 0)
                    {
                        DataRow row = ds.Tables[0].NewRow();
                        row["CODIGO_TABELA"] = tabela.Codigo;
                        row["SEQUENCIAL"] = item.Sequencial;
                        row["DATA"] = item.Data;
                        row["CODIGO_ITEM"] = item.Codigo;
                        row["DESCRICAO"] = item.Descricao;
                        // Prices are written as text with every period turned into a comma, e.g.
                        // 4.5 becomes 4,5; text already produced with a comma decimal passes
                        // through unchanged.
                        row["PRECO"] = item.Preco.ToString().Replace(".", ",");
                        row["PROMOCAO"] = item.Promocao;
                        row["PRECO_PROMOCAO"] = item.PrecoPromocao.ToString().Replace(".", ",");
                        row["SEQUENCIAL_DEPARTAMENTO"] = item.Departamento.Sequencial;
                        row["CODIGO_DEPARTAMENTO"] = item.Departamento.Codigo;
                        row["DESCRICAO_DEPARTAMENTO"] = item.Departamento.Nome;
                        row["ORDEM"] = item.Ordem;
                        // Each newly added item costs one tbItem query through
                        // ItemPromocionalNaRetaguarda.
                        row["ITEM_PROMOCAO_RETAGUARDA"] = ItemPromocionalNaRetaguarda(item.Codigo);
                        ds.Tables[0].Rows.Add(row);
                    }
                    else
                    {
                        //Pode ser o mesmo produto estar em duas tabelas simultaneamente
                        string[] lstCodigoTabela = rowsTabela[0]["CODIGO_TABELA"].ToString().Split(',');
                        if (lstCodigoTabela.Length > 0 && !lstCodigoTabela.Contains(tabela.Codigo))
                            rowsTabela[0]["CODIGO_TABELA"] = string.Format("{0},{1}", rowsTabela[0]["CODIGO_TABELA"], tabela.Codigo);

                        string[] lstOrdem = rowsTabela[0]["ORDEM"].ToString().Split(',');
                        // Split returns at least one element, so every repeat appends its Ordem,
                        // even when its table code was already present.
                        if (lstOrdem.Length > 0)
                            rowsTabela[0]["ORDEM"] = string.Format("{0},{1}", rowsTabela[0]["ORDEM"], item.Ordem);
                    }
                }
            }

            ds.WriteXml(arqExportacao);

            return arqExportacao;
        }

        /// <summary>
        /// Returns true only when exactly one tbItem row has this code with itn_promocao = 1; no
        /// row or several rows give false. Quotes in the code are doubled to keep it inside the
        /// literal, and a null code searches for an empty one.
        /// </summary>
        private static bool ItemPromocionalNaRetaguarda(string codigo)
        {
            using (var item = new Item())
            {
                using (var dados = item.ListaRegistros("tbItem", string.Format("itn_codigo = '{0}' and itn_promocao = 1 ", (codigo ?? string.Empty).Replace("'", "''")), false))
                {
                    if (dados.Tables.Count == 1 && dados.Tables[0].Rows.Count == 1)
                        return true;

                    return false;
                }
            }
        }

        /// <summary>
        /// Appends to the send list, which already holds the music files, in this order: media
        /// files, price table backgrounds, then for kind 3 the web zips, PROGRAMACAO.LST and
        /// MIDIAS.LST. Price files follow for kinds 1 and 3, then news files and their backgrounds
        /// for kinds 2 and 3, and the status file in every case. The configuration file comes last,
        /// for kind 3, when it exists.
        /// </summary>
        private void RetornaProgramacao(string workFolder, List<string> lstArquivosParaEnviar, List<DadosPlayerVO> dadosPlayer, DateTime ultimaAlteracao, List<string> arquivosZip, bool efetuarTrocaDeSenha, string senhaCritografada, int tipoAtualizacao, List<TabelaPrecoVO> tabelaPreco, List<string> planoFundoTabelaPreco, List<NoticiaVO> listaNoticias, List<string> planoFundoNoticias)
        {
            foreach (DadosPlayerVO player in dadosPlayer)
            {
                // Only kind 3 lists player files here, each path once, and only for entries that
                // stand for a copied file. Price table entries (.TAB names), web links, local web
                // content and the RSS footer, local full-screen, local footer and RSS full-screen
                // news types are left out.
                if (tipoAtualizacao == 3 && lstArquivosParaEnviar.IndexOf(player.Arquivo) == -1
                    && player.Arquivo.IndexOf(".TAB") == -1
                    && player.TipoConteudo != (int)TipoConteudo.TabelaPreco
                    && player.TipoConteudo != (int)TipoConteudo.ConteudoWEBLink
                    && player.TipoConteudo != (int)TipoConteudo.NoticiaRSSRodape
                    && player.TipoConteudo != (int)TipoConteudo.NoticiaLocalTelaCheia
                    && player.TipoConteudo != (int)TipoConteudo.NoticiaLocalRodape
                    && player.TipoConteudo != (int)TipoConteudo.ConteudoWEBLocal
                    && player.TipoConteudo != (int)TipoConteudo.NoticiaRSSTelaCheia)
                {
                    lstArquivosParaEnviar.Add(player.Arquivo);
                }
            }

            // Backgrounds are appended without checking the send list; PreparaConteudoTabelaPreco
            // already keeps this list free of duplicates, and it is only filled for kinds 1 and 3.
            foreach (string plano in planoFundoTabelaPreco)
            {
                lstArquivosParaEnviar.Add(plano);
            }

            //envia midias primeiro para depois a programacao referente a mesma
            if (tipoAtualizacao == 3)
            {
                foreach (var compactado in arquivosZip)
                {
                    // A zip already in the list is not added a second time.
                    if (lstArquivosParaEnviar.IndexOf(compactado) == -1)
                        lstArquivosParaEnviar.Add(compactado);
                }

                lstArquivosParaEnviar.Add(this.SalvaArquivoProgramacao(workFolder));
                lstArquivosParaEnviar.Add(SalvaArquivoLista(workFolder, dadosPlayer));
            }

            //envia o arquivo de configuração da tabela de preço
            if (tipoAtualizacao == 3 || tipoAtualizacao == 1)// parcial e integral
            {
                lstArquivosParaEnviar.Add(this.SalvaArquivoTabelaPreco(workFolder, tabelaPreco));
                lstArquivosParaEnviar.Add(this.SalvaArquivoItens(workFolder, tabelaPreco));
            }

            if (tipoAtualizacao == 3 || tipoAtualizacao == 2)// parcial e integral
            {
                lstArquivosParaEnviar.Add(this.SalvaArquivoNoticia(workFolder, dadosPlayer, listaNoticias));
                foreach (var img in planoFundoNoticias)
                {
                    lstArquivosParaEnviar.Add(img);
                }
            }                

            //envia mesmo que em algumas situacoes não tenha enviado nada, pô.
            lstArquivosParaEnviar.Add(SalvaArquivoStatus(workFolder, ultimaAlteracao, efetuarTrocaDeSenha, senhaCritografada, tipoAtualizacao));

            //arquivo de configuração sendo atualizado, enviar também caso exista, pois significa que tem uma nova atualização.
            if (tipoAtualizacao == 3 && File.Exists(Lojas.CaminhoArqConfigMitManager()))
                lstArquivosParaEnviar.Add(Lojas.CaminhoArqConfigMitManager());
        }

        /// <summary>
        /// Builds the export for store Loja and returns the paths to send. The work folder is the
        /// common data area plus DATA_TX, the store as four digits and Codigo as six digits, e.g.
        /// store 7 and code 42 give ...\DATA_TX\0007\000042\; Codigo must therefore parse as an
        /// integer. Any existing folder is deleted with its contents and recreated, so files from
        /// an earlier export are not left behind. Exceptions are rethrown to the caller.
        /// </summary>
        public List<string> PreparaProgramacao(int Loja, bool efetuarTrocaDeSenha, string senhaCritografada, int tipoAtualizacao)
        {
            DateTime ultimaAlteracao = DateTime.Now;
            List<DadosPlayerVO> dadosPlayer = new List<DadosPlayerVO>();
            List<TabelaPrecoVO> tabelaPreco = new List<TabelaPrecoVO>();
            List<NoticiaVO> listaNoticias = new List<NoticiaVO>();
            List<ItemVO> listaItens = new List<ItemVO>();
            List<string> lstArquivosParaEnviar = new List<string>();

            List<string> arquivosZip = new List<string>();
            List<string> planoFundoTabelaPreco = new List<string>();
            List<string> planoFundoNoticias = new List<string>();            

            string workFolder = string.Format("{0}\\DATA_TX\\", InfoProduto.AreaSalvacaoDadosComum()) + string.Format("{0:0000}\\", Loja) + string.Format("{0:000000}\\", Convert.ToInt32(Codigo));

            // The schedule is reloaded from the database, so the export reflects stored data
            // rather than unsaved edits in Entidade.Programacao.
            CarregaProgramacao();

            //caso ele escolha integral ou escolha "parcial" num player que está com o status como "integral", o resultado tem que ser integral            
            if (tipoAtualizacao == -1)
                UltimaAlteracaoMIT(MIT.GetDataStatus(Entidade.Codigo, Loja), ref ultimaAlteracao, ref tipoAtualizacao);

            try
            {
                if (Directory.Exists(workFolder))
                    Directory.Delete(workFolder, true);

                System.Threading.Thread.Sleep(100);
                Directory.CreateDirectory(workFolder);

                // Music files are copied and listed first, and only for a full export.
                if(tipoAtualizacao == 3)
                    SalvaArquivoListaDeMusica(workFolder, Entidade.Sequencial, this.Conexao.ConnectionString, lstArquivosParaEnviar);

                //Todos os itens
                foreach (ProgramacaoVO proced in Entidade.Programacao)
                {
                    proced.Mensagem = string.Empty;
                    // Every content item of every entry is dispatched, and the shared lists passed
                    // along collect results across all entries.
                    for (int i = 0; i < proced.Grade.Conteudo.Count; i++)
                        ObtemDadoConteudo(workFolder, proced.Grade.Conteudo[i], dadosPlayer, proced, Loja, arquivosZip, tipoAtualizacao, tabelaPreco, planoFundoTabelaPreco, listaNoticias, planoFundoNoticias);
                }

                //cria o status dos arquivos, seta as strings e executa a transmissão                
                RetornaProgramacao(workFolder, lstArquivosParaEnviar, dadosPlayer, ultimaAlteracao, arquivosZip, efetuarTrocaDeSenha, senhaCritografada, tipoAtualizacao, tabelaPreco, planoFundoTabelaPreco, listaNoticias, planoFundoNoticias);

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lstArquivosParaEnviar;
        }

        /// <summary>
        /// Routes one content item by type and update kind: images, videos and web content only for
        /// kind 3, news for kinds 2 and 3, price tables for kinds 1 and 3. For kind 2, for example,
        /// only news items produce entries. Types not listed in the switch are ignored.
        /// </summary>
        private void ObtemDadoConteudo(string workFolder, ConteudoVO conteudoVO, List<DadosPlayerVO> dadosPlayer, ProgramacaoVO programacao, int loja, List<string> arquivosZip, int tipoAtualizacao, List<TabelaPrecoVO> tabelaPreco, List<string> planoFundoTabelaPreco, List<NoticiaVO> listaNoticias, List<string> planoFundoNoticias)
        {
            int sequenciaProgramacao = programacao.Sequencia;

            switch (conteudoVO.Tipo)
            {
                case TipoConteudo.MidiaImagem:
                case TipoConteudo.MidiaVideo:
                    if (tipoAtualizacao == 3) //apenas envia na integral
                        this.PreparaConteudoMidia(dadosPlayer, conteudoVO, workFolder, sequenciaProgramacao);
                    break;
                case TipoConteudo.NoticiaLocalTelaCheia:
                case TipoConteudo.NoticiaLocalRodape:
                case TipoConteudo.NoticiaRSSTelaCheia:
                case TipoConteudo.NoticiaRSSRodape:
                case TipoConteudo.NoticiaPrevisaoTempo:
                    if (tipoAtualizacao == 3 || tipoAtualizacao == 2) // 3 integral e 2 noticia
                        this.PreparaConteudoNoticia(dadosPlayer, conteudoVO, workFolder, sequenciaProgramacao, loja, listaNoticias, planoFundoNoticias);
                    break;
                case TipoConteudo.ConteudoWEBLink:
                case TipoConteudo.ConteudoWEBLocal:
                    if (tipoAtualizacao == 3) //apenas envia na integral
                        this.PreparaConteudoWEB(dadosPlayer, conteudoVO, workFolder, sequenciaProgramacao, arquivosZip);
                    break;
                case TipoConteudo.TabelaPreco:
                    if (tipoAtualizacao == 3 || tipoAtualizacao == 1) // parcial e integral
                        this.PreparaConteudoTabelaPreco(dadosPlayer, conteudoVO, workFolder, sequenciaProgramacao, tabelaPreco, planoFundoTabelaPreco);
                    break;
            }
        }

        /// <summary>
        /// Copies one media file into the work folder with _MIDIA before the extension, e.g.
        /// FOTO.JPG becomes FOTO_MIDIA.JPG, after passing the path through RetiraAcentosString. The
        /// copy overwrites an existing file and has its read-only flag cleared. If the source is
        /// still absent after VerificaSincronismoArquivo, the miss is logged and no entry is added,
        /// so the file is neither listed nor sent.
        /// </summary>
        private void PreparaConteudoMidia(List<DadosPlayerVO> dadosPlayer, ConteudoVO conteudoVO, string workFolder, int sequenciaProgramacao)
        {
            this.VerificaSincronismoArquivo(conteudoVO.Midia.Local, conteudoVO.Midia.IdArquivo);
            if (File.Exists(conteudoVO.Midia.Local))
            {
                FileInfo fileInfo = new FileInfo(conteudoVO.Midia.Local);

                //gera arq. com "_MIDIA" que contém a imagem da simulação da famosa tv
                string arqRetorno = FuncoesGerais.RetiraAcentosString(workFolder + Path.GetFileNameWithoutExtension(fileInfo.Name) + "_MIDIA" + fileInfo.Extension);
                File.Copy(fileInfo.FullName, arqRetorno, true);
                FileInfo fileInfo1 = new FileInfo(arqRetorno);
                fileInfo1.IsReadOnly = false;

                DadosPlayerVO dados = new DadosPlayerVO();
                dados.SequenciaProgramacao = sequenciaProgramacao;
                dados.TempoApresenacao = conteudoVO.TempoApresentacao;
                dados.Zona = conteudoVO.Zona;
                dados.Arquivo = arqRetorno;
                dados.TipoConteudo = (int)conteudoVO.Tipo;
                dadosPlayer.Add(dados);
            }
            else
            {
                LoggerApp.GeraLogBD(this.StringConexao, InformacoesMIT.LojaLogada, System.Reflection.MethodBase.GetCurrentMethod().Name, "Arquivo não encontrado: " + conteudoVO.Midia.Local, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);
            }
        }

        /// <summary>
        /// Makes the local copy match the database. With an IdArquivo of 0 or less nothing happens,
        /// and a file that exists with an MD5 equal to the stored one is left alone. A missing or
        /// differing file is extracted from the database into the file's own folder. The comparison
        /// is ordinal, so both MD5 strings must use the same letter case.
        /// </summary>
        private void VerificaSincronismoArquivo(string caminhoArquivo, int idArquivo)
        {
            if (idArquivo <= 0)
                return;

            string workfolder;
            if (File.Exists(caminhoArquivo))
            {
                string md5 = FuncoesGerais.CalculaMD5(caminhoArquivo);

                string md5DoBanco = string.Empty;
                using (ArquivoMidia arquivoBanco = new ArquivoMidia())
                {
                    md5DoBanco = arquivoBanco.ObtemMD5(this.StringConexao, idArquivo);
                }

                if (md5DoBanco.Equals(md5))
                    return;
            }

            workfolder = Path.GetDirectoryName(caminhoArquivo);

            //retorna o arquivo de volta do banco caso ele tenho sido alterado
            ArquivoMidia.ExtraiArquivoDoBanco(this.StringConexao, workfolder, idArquivo);
        }

        /// <summary>
        /// Records the price table and copies its background. The table is added to tabelaPreco
        /// before the file check, so its configuration and items are exported even when the
        /// background is missing. Only the DadosPlayerVO entry, named after the table code plus
        /// .TAB, depends on the file. The copy keeps the original file name and enters
        /// planoFundoTabelaPreco once.
        /// </summary>
        private void PreparaConteudoTabelaPreco(List<DadosPlayerVO> dadosPlayer, ConteudoVO conteudoVO, string workFolder, int sequenciaProgramacao, List<TabelaPrecoVO> tabelaPreco, List<string> planoFundoTabelaPreco)
        {
            TabelaPrecoVO tabela = new TabelaPrecoVO();
            tabela.Codigo = conteudoVO.TabelaPreco.Codigo;
            tabela.Descricao = conteudoVO.TabelaPreco.Descricao;
            tabela.ImagemFundo = conteudoVO.TabelaPreco.ImagemFundo;
            tabela.NumeroColunas = conteudoVO.TabelaPreco.NumeroColunas;
            tabela.Ordenacao = conteudoVO.TabelaPreco.Ordenacao;
            tabela.DestacaPromocao = conteudoVO.TabelaPreco.DestacaPromocao;
            tabela.CorDestaque = conteudoVO.TabelaPreco.CorDestaque;
            tabela.CorPadrao = conteudoVO.TabelaPreco.CorPadrao;
            tabela.CorCabecalho = conteudoVO.TabelaPreco.CorCabecalho;
            tabela.CorLinhaDegrade = conteudoVO.TabelaPreco.CorLinhaDegrade;
            tabela.ExibePrecoPromocional = conteudoVO.TabelaPreco.ExibePrecoPromocional;
            tabela.NumeroLinhas = conteudoVO.TabelaPreco.NumeroLinhas;
            tabela.ItensTabela = conteudoVO.TabelaPreco.ItensTabela;
            tabela.IdArquivo = conteudoVO.TabelaPreco.IdArquivo;
            tabelaPreco.Add(tabela);

            this.VerificaSincronismoArquivo(tabela.ImagemFundo, tabela.IdArquivo);
            if (File.Exists(tabela.ImagemFundo))
            {
                FileInfo fileInfo = new FileInfo(tabela.ImagemFundo);

                string arqRetorno = FuncoesGerais.RetiraAcentosString(workFolder + fileInfo.Name);
                File.Copy(fileInfo.FullName, arqRetorno, true);
                FileInfo fileInfo1 = new FileInfo(arqRetorno);
                fileInfo1.IsReadOnly = false;

                if (!planoFundoTabelaPreco.Contains(arqRetorno))
                    planoFundoTabelaPreco.Add(arqRetorno);

                DadosPlayerVO dados = new DadosPlayerVO();
                dados.SequenciaProgramacao = sequenciaProgramacao;
                dados.TempoApresenacao = conteudoVO.TempoApresentacao;
                dados.Zona = conteudoVO.Zona;
                dados.Arquivo = conteudoVO.TabelaPreco.Codigo + ".TAB";
                dados.TipoConteudo = (int)conteudoVO.Tipo;
                dadosPlayer.Add(dados);
            }
            else
            {
                LoggerApp.GeraLogBD(this.StringConexao, InformacoesMIT.LojaLogada, System.Reflection.MethodBase.GetCurrentMethod().Name, "Arquivo não encontrado: " + conteudoVO.TabelaPreco.ImagemFundo, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);

            }
        }

        /// <summary>
        /// Adds one entry for web content. A link entry carries the URL and is always added. Local
        /// content needs an IdArquivo above 0 and a successful zip from ManterConteudoWEBZip;
        /// otherwise nothing is added and the case is logged. Any exception is logged and the item
        /// is skipped, so one bad item does not stop the export.
        /// </summary>
        private void PreparaConteudoWEB(List<DadosPlayerVO> dadosPlayer, ConteudoVO conteudoVO, string workFolder, int sequenciaProgramacao, List<string> arquivosZip)
        {
            try
            {
                ConteudoWebNegocio conteudoWeb = new ConteudoWebNegocio();
                conteudoWeb.LinkCadastroMIT(this);
                conteudoWeb.Entidade = conteudoVO.ConteudoWeb;

                DadosPlayerVO dados = new DadosPlayerVO();
                dados.SequenciaProgramacao = sequenciaProgramacao;
                dados.TempoApresenacao = conteudoVO.TempoApresentacao;
                dados.Zona = conteudoVO.Zona;
                dados.TipoConteudo = (int)conteudoVO.Tipo;
                dados.Codigo = conteudoWeb.Entidade.Codigo;

                if (conteudoWeb.Entidade.Tipo == TipoConteudoWebEnum.Link)
                {
                    dados.Arquivo = conteudoWeb.Entidade.Link;
                    dadosPlayer.Add(dados);
                }
                else
                {
                    dados.Arquivo = conteudoWeb.Entidade.ArquivoPrincipal;
                    if (conteudoWeb.Entidade.IdArquivo > 0)
                    {
                        string zip = ManterConteudoWEBZip(workFolder, conteudoWeb, conteudoWeb.Entidade.ArquivoPrincipal, StringConexao);
                        if (!String.IsNullOrEmpty(zip))
                        {
                            arquivosZip.Add(zip);
                            dadosPlayer.Add(dados);
                        }
                    }
                    else
                    {
                        LoggerApp.GeraLogBD(this.StringConexao, InformacoesMIT.LojaLogada, System.Reflection.MethodBase.GetCurrentMethod().Name, "Não foi encontrado o conteúdo Web Local no banco de dados para o registro: " + conteudoWeb.Entidade.Codigo, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(this.StringConexao, InformacoesMIT.LojaLogada, System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("Erro: {0}", ex.Message), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);
            }
        }

        /// <summary>
        /// Hands the work folder, the store and the shared news and background lists to
        /// GeraNoticias. It then adds an entry named after the news sequencial plus .NOT, e.g.
        /// 8.NOT, carrying the news speed; the entry is added whatever GeraNoticias did.
        /// </summary>
        private void PreparaConteudoNoticia(List<DadosPlayerVO> dadosPlayer, ConteudoVO conteudoVO, string workFolder, int sequenciaProgramacao, int loja, List<NoticiaVO> listaNoticias, List<string> planoFundoNoticias)
        {
            using (Noticia noticia = new Noticia())
            {
                DadosPlayerVO dados = new DadosPlayerVO();
                noticia.LinkCadastroMIT(this);
                noticia.Entidade = conteudoVO.Noticia;
                noticia.GeraNoticias(workFolder, loja, listaNoticias, planoFundoNoticias);
                dados.SequenciaProgramacao = sequenciaProgramacao;
                dados.TempoApresenacao = conteudoVO.TempoApresentacao;
                dados.Zona = conteudoVO.Zona;
                dados.Arquivo = noticia.Entidade.Sequencial.ToString() + ".NOT";
                dados.TipoConteudo = (int)conteudoVO.Tipo;
                dados.Noticia = noticia.Entidade.Sequencial;
                dados.VelocidadeNoticia = (int)noticia.Entidade.Velocidade;
                dadosPlayer.Add(dados);
            }
        }

        /// <summary>
        /// Packs local web content into a zip named CW plus the content code inside
        /// workFolder\ConteudoWEB, e.g. code 15 gives CW15.zip. A leftover CW folder is deleted
        /// first because Directory.Move cannot move onto an existing directory. The extracted
        /// folder is then renamed, zipped and removed. Returns the zip path, or empty text after
        /// logging any error, which makes PreparaConteudoWEB skip the item.
        /// </summary>
        private static string ManterConteudoWEBZip(string workFolder, ConteudoWebNegocio conteudoWeb, string arquivoPrincipal, string StringConexao)
        {
            string retorno = string.Empty;
            try
            {
                string diretorioRaiz = Path.Combine(workFolder, "ConteudoWEB");
                string dirView = diretorioRaiz + "\\CW" + conteudoWeb.Entidade.Codigo;
                string zip = dirView + ".zip";

                if (Directory.Exists(diretorioRaiz))
                {
                    if (Directory.Exists(dirView))
                        FuncoesGerais.ExcluiDiretorio(dirView);
                }
                else
                    Directory.CreateDirectory(diretorioRaiz);

                string dirOrigem = ArquivoMidia.DescompactaArquivoParaPasta(conteudoWeb.Conexao, diretorioRaiz, conteudoWeb.Entidade.IdArquivo);

                Directory.Move(dirOrigem, dirView);

                ZipUtil.ZipFiles(dirView, zip, null);

                retorno = zip;

                if (Directory.Exists(dirView))
                    FuncoesGerais.ExcluiDiretorio(dirView);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(StringConexao, InformacoesMIT.LojaLogada, System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("Erro: {0}", ex.Message), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);
                retorno = string.Empty;
            }

            return retorno;
        }

        /// <summary>
        /// Sets MIT_CFG_ATUALIZADA on every tbMIT row, writing true as 1 and false as 0, over its
        /// own connection that the finally block closes even when the update fails.
        /// </summary>
        public static void AtualizaStatusCfgTodosMIT(bool status, string stringConexao)
        {
            SqlConnection db = new SqlConnection(stringConexao);
            try
            {
                string cmdText = "update tbMIT set MIT_CFG_ATUALIZADA = {0}";
                cmdText = string.Format(cmdText, Convert.ToInt32(status));
                SqlCommand cmd = new SqlCommand(cmdText, db);
                db.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                db.Close();
            }
        }

        /// <summary>
        /// Same as AtualizaStatusCfgTodosMIT, limited to the row with the given sequencial.
        /// </summary>
        public static void AtualizaStatusCfgMIT(bool status, string stringConexao, int codigoMit)
        {
            SqlConnection db = new SqlConnection(stringConexao);
            try
            {
                string cmdText = "update tbMIT set MIT_CFG_ATUALIZADA = {0} where MIT_SEQUENCIAL = {1}";
                cmdText = string.Format(cmdText, Convert.ToInt32(status), codigoMit);
                SqlCommand cmd = new SqlCommand(cmdText, db);
                db.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                db.Close();
            }
        }

        /// <summary>
        /// When dates are honoured and restarting is on, rolls the whole schedule forward until the
        /// last entry ends at or after now. Entidade.Programacao must hold at least one entry. Each
        /// pass chains the entries in list order from the last entry's old end, each keeping its
        /// own duration, and then saves the record, which rewrites and reloads the schedule.
        /// </summary>
        public void MonitoraReinicioProgramacao()
        {
            //reinicia a programacao
            if (!this.Entidade.DesconsideraDatasProgramacao
                && this.Entidade.ReiniciarProgramacaoPosTermino)
            {
                //verifica última programação
                ProgramacaoVO programacao = this.Entidade.Programacao[this.Entidade.Programacao.Count - 1];
                if (programacao.PossuiDataFim)
                {
                    while (programacao.DataFim < DateTime.Now)
                    {
                        // Worked example: two entries of 3 and 4 days, the last of which ended
                        // before now. The first now starts at that old end and lasts 3 days, the
                        // second starts where the first ends and lasts 4, and the loop checks the
                        // second's new end again.
                        DateTime dataIniciacaoPeriodoAtual = programacao.DataFim;

                        for (int j = 0; j < this.Entidade.Programacao.Count; j++)
                        {
                            TimeSpan diffOriginal = this.Entidade.Programacao[j].DataFim.Subtract(this.Entidade.Programacao[j].DataInicio);
                            this.Entidade.Programacao[j].DataInicio = dataIniciacaoPeriodoAtual;
                            this.Entidade.Programacao[j].DataFim = this.Entidade.Programacao[j].DataInicio.Add(diffOriginal);

                            dataIniciacaoPeriodoAtual = this.Entidade.Programacao[j].DataFim;
                        }

                        // Salva goes through SalvaProgramacao, which replaces the list with
                        // reloaded objects, so the last entry is fetched again for the next check.
                        this.Salva();
                        programacao = this.Entidade.Programacao[this.Entidade.Programacao.Count - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Returns every record linked to the given scale through tbMitBalancas, each mapped with
        /// one shared configuration. Unlike SelecionaMits, it returns an empty list, not null, when
        /// nothing matches. The connection is opened for the query and closed in the finally block.
        /// </summary>
        public List<MitVO> ListaMitPlayersPorBalanca(int bal_codigo)
        {
            try
            {
                AbreConexao();

                string stm = "select * from tbMit " +
                                "inner join tbMitbalancas  " +
                                    "on tbMitbalancas.mit_sequencial = tbMit.mit_sequencial " +
                                    "and tbMitBalancas.bal_codigo = {0}";
                stm = string.Format(stm, bal_codigo);
                using (SqlDataAdapter da = new SqlDataAdapter(stm, Conexao))
                {
                    DataTable dtt = new DataTable();
                    da.Fill(dtt);

                    List<MitVO> retorno = new List<MitVO>();

                    Configuracao cfg = new Configuracao();
                    cfg.StringConexao = StringConexao;
                    cfg.Primeiro();

                    if (dtt.Rows.Count > 0)
                        foreach (DataRow row in dtt.Rows)
                            retorno.Add(this.GetMitByDataRow(row, cfg));

                    return retorno;
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Stores the last password number for one sequencial, written into the statement as an
        /// integer literal.
        /// </summary>
        public void GravaSenha(int seqMit, int senha)
        {
            AbreConexao();
            try
            {
                string query = string.Format("update tbMIT set MIT_ULTIMA_SENHA = {0} where MIT_SEQUENCIAL = {1}", senha, seqMit);
                using (SqlCommand cmd = new SqlCommand(query, Conexao))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Resets MIT_ULTIMA_SENHA to 0 on every row of tbMIT.
        /// </summary>
        public void ZeraSenhas()
        {
            AbreConexao();
            try
            {
                string query = "UPDATE tbMIT set MIT_ULTIMA_SENHA = 0";
                using (SqlCommand cmd = new SqlCommand(query, Conexao))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                FechaConexao();
            }
        }                

        /// <summary>
        /// Writes the status text into MIT_VALIDACAO_SEGURANCA of every row whose stored IP equals
        /// ipDoPlayer, using parameters, and returns true when at least one row changed. The IP is
        /// matched as stored, without CorrigeIP.
        /// </summary>
        public bool AtualizaStatusDoPlayer(string status, string ipDoPlayer)
        {
            bool retorno = false;

            AbreConexao();
            try
            {
                string query = "UPDATE tbMIT set MIT_VALIDACAO_SEGURANCA = @MIT_VALIDACAO_SEGURANCA WHERE MIT_ENDERECO_IP = @MIT_ENDERECO_IP";
                using (SqlCommand cmd = new SqlCommand(query, Conexao))
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@MIT_VALIDACAO_SEGURANCA", status);
                    cmd.Parameters.AddWithValue("@MIT_ENDERECO_IP", ipDoPlayer);
                    retorno = cmd.ExecuteNonQuery() > 0;
                }
            }
            finally
            {
                FechaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Returns the stored last password as text, or empty text when the row is not found or the
        /// value is DBNull.
        /// </summary>
        public string GetSenha(int seqMit)
        {
            DataSet mitPlayer = this.ListaRegistros("MIT_ULTIMA_SENHA", this.Tabela, string.Format("MIT_SEQUENCIAL = {0}", seqMit), false);
            string senha = string.Empty;
            if (mitPlayer.Tables.Count > 0 && mitPlayer.Tables[0].Rows.Count > 0)
            {
                try
                {
                    senha = mitPlayer.Tables[0].Rows[0]["MIT_ULTIMA_SENHA"].ToString();
                }
                catch
                { }
            }
            return senha;
        }

        /// <summary>
        /// Same pattern as GetSenha, applied to MIT_NOME_DEPTO; DBNull becomes empty text.
        /// </summary>
        public string GetDescricaoDeptoMIT(int seqMit)
        {
            DataSet mitPlayer = this.ListaRegistros("MIT_NOME_DEPTO", this.Tabela, "MIT_SEQUENCIAL = " + seqMit.ToString(), false);
            string nomeDepto = string.Empty;
            if (mitPlayer.Tables.Count > 0 && mitPlayer.Tables[0].Rows.Count > 0)
            {
                try
                {
                    nomeDepto = Metodos.DBNullAsString(mitPlayer.Tables[0].Rows[0]["MIT_NOME_DEPTO"]);
                }
                catch
                { }
            }
            return nomeDepto;

        }
        /// <summary>
        /// Reports whether another record already has this IP. The record's own code, formatted as
        /// six digits (42 gives 000042), is excluded. Both sides go through CorrigeIP before the
        /// comparison, so differently written forms of one address can still match, and the first
        /// match returns true.
        /// </summary>
        public bool VerificaSeIpJaExiste(string ip, int codigoMit)
        {
            using (DataSet ds = this.ListaRegistros("mit_endereco_ip", this.Tabela, string.Format("MIT_CODIGO <> {0}", string.Format("{0:000000}", codigoMit)), false))
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        if (FuncoesGerais.CorrigeIP(ip).CompareTo(FuncoesGerais.CorrigeIP(row["mit_endereco_ip"].ToString())) == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the sequencial before base.Exclui runs, then, if the base deletion succeeds,
        /// removes the record's rows in tbMitBalancas. A failure at that stage stores the message,
        /// invokes the error event and returns false, and the base deletion is not undone. A failed
        /// base deletion returns false without touching the links.
        /// </summary>
        public override bool Exclui()
        {
            int seqMit = this.Entidade.Sequencial;
            if (base.Exclui())
            {
                try
                {
                    AbreConexao();
                    {
                        string query = "delete tbMitBalancas where mit_Sequencial = " + seqMit.ToString();

                        using (SqlCommand command = new SqlCommand(query, Conexao))
                        {
                            command.CommandType = CommandType.Text;
                            command.ExecuteNonQuery();
                        }

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    MensagemErroCadastro = ex.Message;
                    InvocaErroCadastro();
                }
                finally
                {
                    FechaConexao();
                }
            }

            return false;
        }

        /// <summary>
        /// Copies every music file in this player's music programming into the work folder and
        /// writes MIDIAS_MUSICA.LST. Each existing file overwrites any previous copy, enters the
        /// send list once, and gets a row with MID_DURACAO as presentation time, zone 0, the
        /// original file name and MID_SEQUENCIAL as code. Absent files are logged and skipped. The
        /// list file is always written and appended, even when it has no rows.
        /// </summary>
        private static void SalvaArquivoListaDeMusica(string workFolder, int CodigoMitPlayer, string ConString, List<string> lstArquivosParaEnviar)
        {
            string arqExportacao = workFolder + "MIDIAS_MUSICA.LST";

            using (DataSet ds = new DataSet("dsListaDeMusica"))
            {
                using (DataTable dt1 = ObtemEstruturaArquivoListaDeMusica())
                {
                    using (DataTable dt2 = MITListaDeMusicaNegocio.PreparaProgramacaoDeMusicaDoPlayer(CodigoMitPlayer, ConString))
                    {
                        foreach (DataRow item in dt2.Rows)
                        {
                            string caminhoArquivo = item["MID_LOCAL"].ToString();

                            if (File.Exists(caminhoArquivo))
                            {
                                FileInfo fileInfo = new FileInfo(item["MID_LOCAL"].ToString());

                                string arqRetorno = FuncoesGerais.RetiraAcentosString(workFolder + fileInfo.Name);
                                File.Copy(fileInfo.FullName, arqRetorno, true);
                                FileInfo fileInfo1 = new FileInfo(arqRetorno);
                                fileInfo1.IsReadOnly = false;

                                if (lstArquivosParaEnviar.IndexOf(arqRetorno) == -1)
                                    lstArquivosParaEnviar.Add(arqRetorno);

                                DataRow row = dt1.NewRow();
                                row["LST_SEQUENCIAL"] = Convert.ToInt32(item["LST_SEQUENCIAL"]);
                                row["MUS_TEMPO_APRESENTACAO"] = Convert.ToInt32(item["MID_DURACAO"]);
                                row["MUS_ZONA"] = 0;
                                row["MUS_ARQUIVO"] = fileInfo.Name;
                                row["MUS_CODIGO"] = Convert.ToInt32(item["MID_SEQUENCIAL"]);
                                dt1.Rows.Add(row);
                            }
                            else
                            {
                                LoggerApp.GeraLogBD(ConString, InformacoesMIT.LojaLogada, System.Reflection.MethodBase.GetCurrentMethod().Name, "Arquivo não encontrado: " + caminhoArquivo, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);
                            }
                        }
                    }

                    ds.Tables.Add(dt1);
                    ds.WriteXml(arqExportacao);
                }
            }

            lstArquivosParaEnviar.Add(arqExportacao);
        }

        /// <summary>
        /// Column layout of MIDIAS_MUSICA.LST; MUS_CODIGO is a String column, so the integer stored
        /// into it is kept as text.
        /// </summary>
        private static DataTable ObtemEstruturaArquivoListaDeMusica()
        {
            DataTable res = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "LST_SEQUENCIAL";
            res.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "MUS_TEMPO_APRESENTACAO";
            res.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "MUS_ZONA";
            res.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "MUS_ARQUIVO";
            res.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "MUS_CODIGO";
            res.Columns.Add(dc);

            return res;
        }


        #endregion

    }
}
