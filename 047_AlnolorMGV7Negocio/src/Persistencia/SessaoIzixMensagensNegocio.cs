/*
 * Stores and reads the chat messages of a conversation in the table named by
 * tbSessaoIzixMensagens, turning each row into a SessaoIzixMensagensTO through MontaTO and turning
 * that TO back into SQL parameters through ObtemParametros. FSessaoIzixMensagemTO is the current
 * record: AtualizaDados fills it from a row, LimpaCampos resets it, and ObtemParametros reads
 * every value from it. The SIM_ENVIADOFENLELOR flag drives a cycle.
 * SelecionaMensagensNaoEnviadasParaCloud picks rows where it is 0, MarcarComoEnviadoFenleLor sets
 * it, AvaliarMensagem clears it again, and ApagarMensagensJaEnviadasDeConversasNaoAtivas deletes
 * only rows where it is set. Both cleanup methods get conversation GUIDs from
 * SessaoIzixConversaNegocio and run one delete per GUID, while the explicit ICadastro and
 * IAcessoBanco members forward straight to AbstractNegocio.
 */
using System;
using Alnolor.Componentes;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using static Alnolor.Componentes.TabelaBase;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class SessaoIzixMensagensNegocio : AbstractNegocio, ISessaoIzixMensagensNegocio
    {
        /// <summary>
        /// Called from the constructor, so Tabela and Chave are set before any query in this class
        /// builds its SQL text from them. The matrix connection is chosen when either central mode
        /// flag is on.
        /// </summary>
        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            FSessaoIzixMensagemTO = new SessaoIzixMensagensTO();
            SQLObj = new tbSessaoIzixMensagens();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        /// <summary>
        /// Current record. It is replaced, not mutated, by AtualizaDados and LimpaCampos, so a
        /// reference taken earlier keeps the old values.
        /// </summary>
        public SessaoIzixMensagensTO FSessaoIzixMensagemTO { get; set; }

        public SessaoIzixMensagensNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read; extra rows are ignored. An empty table
        /// clears the record instead. In both cases ChamaEventoDadoAtualizado is raised last, so on
        /// empty input listeners get the empty-record event from LimpaCampos and then the updated
        /// event.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];

                // Codigo is taken from the SIM_CODIGO column of the row passed in.
                Codigo = linha["SIM_CODIGO"].ToString();
                FSessaoIzixMensagemTO = MontaTO(linha);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// With mensagensUsuario true (the default), the query adds SIM_TIPO_MENSAGEM_IZIX = 1.
        /// With false, every row of the conversation is returned whatever its type. A conversation
        /// with no rows gives an empty list, never null.
        /// </summary>
        public List<SessaoIzixMensagensTO> SelecionaPorGuidConversa(string guidConversa, bool mensagensUsuario = true)
        {
            List<SessaoIzixMensagensTO> listaMensagens = new List<SessaoIzixMensagensTO>();
            DataSet conjDDos = new DataSet();

            if (!mensagensUsuario)
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("SIC_GUID_CONVERSA", guidConversa);
                conjDDos = Seleciona("Select * from " + Tabela + " where SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA", parametros);
            }
            else
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("SIC_GUID_CONVERSA", guidConversa);
                parametros[1] = new SqlParameter("SIM_TIPO_MENSAGEM_IZIX", 1);

                conjDDos = Seleciona("Select * from " + Tabela + " where SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA" +
                                                                   " AND SIM_TIPO_MENSAGEM_IZIX = @SIM_TIPO_MENSAGEM_IZIX", parametros);
            }

            // The Tables.Count check lets an empty DataSet pass through as an empty list instead
            // of throwing on Tables[0].
            if (conjDDos.Tables.Count > 0 && conjDDos.Tables[0].Rows.Count > 0)
                foreach (DataRow linha in conjDDos.Tables[0].Rows)
                    listaMensagens.Add(MontaTO(linha));

            return listaMensagens;
        }

        /// <summary>
        /// Returns null when no row matches. TOP 1 means that if several rows share the GUID, only
        /// one is returned, with no ORDER BY to say which.
        /// </summary>
        public SessaoIzixMensagensTO SelecionaPorGuidMensagem(string guidMensagem)
        {
            SessaoIzixMensagensTO mensagem = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("SIM_GUID_MENSAGEM", guidMensagem);

            DataSet conjDDos = Seleciona("Select top 1 * from " + Tabela + " where SIM_GUID_MENSAGEM = @SIM_GUID_MENSAGEM", parametros);

            if (conjDDos.Tables.Count > 0 && conjDDos.Tables[0].Rows.Count > 0)
                mensagem = MontaTO(conjDDos.Tables[0].Rows[0]);

            return mensagem;
        }

        /// <summary>
        /// Returns an empty string both when no row matches and when the column is NULL, since
        /// DBNull.ToString() yields an empty string. A caller cannot tell the two cases apart.
        /// </summary>
        public string GetDocumentoUtilizadoMensagem(string guidMensagem)
        {
            string retorno = "";
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("SIM_GUID_MENSAGEM", guidMensagem);

            DataSet conjDDos = Seleciona("Select top 1 SIM_DOCUMENTOS_UTILIZADOS from " + Tabela + " where SIM_GUID_MENSAGEM = @SIM_GUID_MENSAGEM", parametros);

            if (conjDDos.Tables.Count > 0 && conjDDos.Tables[0].Rows.Count > 0)
                retorno = conjDDos.Tables[0].Rows[0]["SIM_DOCUMENTOS_UTILIZADOS"].ToString();

            return retorno;
        }

        /// <summary>
        /// limiteDados is formatted straight into the SQL text as the TOP count. The default of 50
        /// gives "Select top 50 * from &lt;table&gt; where SIM_ENVIADOFENLELOR = 0". No ORDER BY is
        /// given, so the server decides which unsent rows fill the limit.
        /// </summary>
        public List<SessaoIzixMensagensTO> SelecionaMensagensNaoEnviadasParaCloud(int limiteDados = 50)
        {
            List<SessaoIzixMensagensTO> listaMensagens = new List<SessaoIzixMensagensTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter(GetParametro("SIM_ENVIADOFENLELOR"), false);

            DataSet conjDDos = Seleciona(string.Format("Select top {0} * from {1} where {2} = 0", limiteDados, Tabela, "SIM_ENVIADOFENLELOR"), parametros);

            if (conjDDos.Tables.Count > 0 && conjDDos.Tables[0].Rows.Count > 0)
                foreach (DataRow linha in conjDDos.Tables[0].Rows)
                    listaMensagens.Add(MontaTO(linha));
            else
                return listaMensagens;

            return listaMensagens;
        }

        /// <summary>
        /// The argument is matched against SIM_GUID_MENSAGEM and the flag is set to true. That
        /// takes the row out of the set read by SelecionaMensagensNaoEnviadasParaCloud until
        /// AvaliarMensagem resets it.
        /// </summary>
        public void MarcarComoEnviadoFenleLor(string guidConversa)
        {
            string query = @"UPDATE " + Tabela + " SET SIM_ENVIADOFENLELOR = @SIM_ENVIADOFENLELOR WHERE SIM_GUID_MENSAGEM = @SIM_GUID_MENSAGEM";

            SqlParameter[] parametro = new SqlParameter[2];
            parametro[0] = new SqlParameter(GetParametro("SIM_GUID_MENSAGEM"), guidConversa);
            parametro[1] = new SqlParameter(GetParametro("SIM_ENVIADOFENLELOR"), true);

            Executa(query, parametro);
        }

        /// <summary>
        /// A null or empty motivo or feedback is written as SQL NULL, so passing "" clears the
        /// stored value rather than keeping it. Unlike AvaliarMensagem, this leaves SIM_AVALIACAO
        /// and the sent flag untouched.
        /// </summary>
        public void AtualizarMotivoEFeedbackMensagem(string guidMensagem, string motivo, string feedback)
        {
            string query = @"UPDATE " + Tabela + " SET SIM_MOTIVO_AVALIACAO = @SIM_MOTIVO_AVALIACAO, " +
                             " SIM_FEEDBACK_AVALIACAO = @SIM_FEEDBACK_AVALIACAO WHERE SIM_GUID_MENSAGEM = @SIM_GUID_MENSAGEM";

            SqlParameter[] parametro = new SqlParameter[3];

            object paramSimFeedbackAvaliacao = DBNull.Value;

            if (!string.IsNullOrEmpty(feedback))
                paramSimFeedbackAvaliacao = feedback;

            object paramSimMotivoAvaliacao = DBNull.Value;

            if (!string.IsNullOrEmpty(motivo))
                paramSimMotivoAvaliacao = motivo;

            parametro[0] = new SqlParameter(GetParametro("SIM_GUID_MENSAGEM"), guidMensagem);
            parametro[1] = new SqlParameter(GetParametro("SIM_FEEDBACK_AVALIACAO"), paramSimFeedbackAvaliacao);
            parametro[2] = new SqlParameter(GetParametro("SIM_MOTIVO_AVALIACAO"), paramSimMotivoAvaliacao);

            Executa(query, parametro);
        }

        /// <summary>
        /// The using block disposes the conversation object after the loop. For each GUID it
        /// returns, only rows already flagged as sent are deleted. Unsent rows of the same
        /// conversation stay until they are marked, so nothing is removed before it has been picked
        /// up.
        /// </summary>
        public void ApagarMensagensJaEnviadasDeConversasNaoAtivas()
        {
            using (SessaoIzixConversaNegocio sessaoIzixConversaNegocio = new SessaoIzixConversaNegocio())
            {
                // The GUID list comes from SelecionarGuidConversasNaoAtivas called with 50. This
                // method deletes only for the GUIDs in that list.
                var listaGuidSessaoNaoAtivaNegocio = sessaoIzixConversaNegocio.SelecionarGuidConversasNaoAtivas(50);

                foreach (string guid in listaGuidSessaoNaoAtivaNegocio)
                {
                    string query = "delete from " + Tabela + " where SIM_ENVIADOFENLELOR = @SIM_ENVIADOFENLELOR and SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";

                    SqlParameter[] parametro = new SqlParameter[2];
                    parametro[0] = new SqlParameter(GetParametro("SIC_GUID_CONVERSA"), guid);
                    parametro[1] = new SqlParameter(GetParametro("SIM_ENVIADOFENLELOR"), true);

                    Executa(query, parametro);
                }
            }
        }

        /// <summary>
        /// Uses the same conversation list as ApagarMensagensJaEnviadasDeConversasNaoAtivas, but
        /// filters by age instead of the sent flag, so unsent rows that are old enough are deleted
        /// too.
        /// </summary>
        public void ApagarMensagensMuitoAntigas(int qtDias) 
        {
            using (SessaoIzixConversaNegocio sessaoIzixConversaNegocio = new SessaoIzixConversaNegocio())
            {
                var listaGuidSessaoNaoAtivaNegocio = sessaoIzixConversaNegocio.SelecionarGuidConversasNaoAtivas(50);

                // Cutoff is the current UTC time minus qtDias days. With qtDias = 30 at 10:00 UTC,
                // rows whose SIM_DATA_USUARIO_UTC is at or before 10:00 UTC thirty days earlier
                // are deleted. A qtDias of 0 makes the cutoff now, and a negative value moves it
                // into the future.
                DateTime dataLimiteApagar = DateTime.UtcNow.AddDays(-qtDias);

                foreach (string guid in listaGuidSessaoNaoAtivaNegocio)
                {
                    string query = "delete from " + Tabela + " where SIM_DATA_USUARIO_UTC <= @SIM_DATA_USUARIO_UTC AND " +
                        " SIC_GUID_CONVERSA=@SIC_GUID_CONVERSA";

                    SqlParameter[] parametro = new SqlParameter[2];
                    parametro[0] = new SqlParameter(GetParametro("SIM_DATA_USUARIO_UTC"), dataLimiteApagar);
                    parametro[1] = new SqlParameter(GetParametro("SIC_GUID_CONVERSA"), guid);

                    Executa(query, parametro);
                }
            }
        }


        /// <summary>
        /// Opens the connection before calling the base Salva.
        /// </summary>
        public void ArmazenarMensagemSessao()
        {
            AbreConexao();
            Salva();
        }

        /// <summary>
        /// Resets the record to a fresh TO and an empty Codigo, then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            FSessaoIzixMensagemTO = new SessaoIzixMensagensTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the 17 parameters from FSessaoIzixMensagemTO, one per column, so that property
        /// must hold the record before this is called.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[17];

            parametros[0] = new SqlParameter(GetParametro("SIM_CODIGO"), FSessaoIzixMensagemTO.Codigo);
            parametros[1] = new SqlParameter(GetParametro("SIM_GUID_MENSAGEM"), FSessaoIzixMensagemTO.GuidMensagem);
            parametros[2] = new SqlParameter(GetParametro("SIC_GUID_CONVERSA"), FSessaoIzixMensagemTO.GuidSessao);
            parametros[3] = new SqlParameter(GetParametro("SIM_MENSAGEM_USUARIO"), FSessaoIzixMensagemTO.InputUsuario);
            parametros[4] = new SqlParameter(GetParametro("SIM_RESPOSTA_IZIX"), FSessaoIzixMensagemTO.RespostaIzix);
            // Dates outside 1753-01-01 to 9999-12-31, the SQL Server datetime range, are sent as
            // NULL. For example, an unset DateTime (0001-01-01) becomes NULL instead of causing an
            // out-of-range error. A date inside the range is passed through ToUniversalTime, which
            // treats a value of Unspecified kind as local time.
            parametros[5] = new SqlParameter(GetParametro("SIM_DATA_USUARIO_UTC"), (FSessaoIzixMensagemTO.DataHoraUsuarioUTC < new DateTime(1753, 1, 1) || FSessaoIzixMensagemTO.DataHoraUsuarioUTC > new DateTime(9999, 12, 31)) ? (object)DBNull.Value : FSessaoIzixMensagemTO.DataHoraUsuarioUTC.ToUniversalTime());
            parametros[6] = new SqlParameter(GetParametro("SIM_DATA_IZIX_UTC"), (FSessaoIzixMensagemTO.DataHoraIzixUTC < new DateTime(1753, 1, 1) || FSessaoIzixMensagemTO.DataHoraIzixUTC > new DateTime(9999, 12, 31)) ? (object)DBNull.Value : FSessaoIzixMensagemTO.DataHoraIzixUTC.ToUniversalTime());
            // Nullable rating, reason and feedback map null to SQL NULL. An empty
            // FeedbackAvaliacao string is still sent as an empty string, not NULL.
            parametros[7] = new SqlParameter(GetParametro("SIM_AVALIACAO"), FSessaoIzixMensagemTO.Avaliacao ?? (object)DBNull.Value);
            parametros[8] = new SqlParameter(GetParametro("SIM_MOTIVO_AVALIACAO"), FSessaoIzixMensagemTO.MotivoAvaliacao ?? (object)DBNull.Value);
            parametros[9] = new SqlParameter(GetParametro("SIM_FEEDBACK_AVALIACAO"), FSessaoIzixMensagemTO.FeedbackAvaliacao ?? (object)DBNull.Value);
            parametros[10] = new SqlParameter(GetParametro("SIM_FUNCTION_CALLING"), FSessaoIzixMensagemTO.FunctionCalling);
            parametros[11] = new SqlParameter(GetParametro("SIM_UTILIZOU_RAG"), FSessaoIzixMensagemTO.UtilizouRag);
            parametros[12] = new SqlParameter(GetParametro("SIM_INPUT_TOKENS"), FSessaoIzixMensagemTO.InputTokens);
            parametros[13] = new SqlParameter(GetParametro("SIM_OUTPUT_TOKENS"), FSessaoIzixMensagemTO.OutputTokens);
            parametros[14] = new SqlParameter(GetParametro("SIM_DOCUMENTOS_UTILIZADOS"), FSessaoIzixMensagemTO.DocumentosUtilizados);
            parametros[15] = new SqlParameter(GetParametro("SIM_ENVIADOFENLELOR"), FSessaoIzixMensagemTO.JaEnviadoParaFenleLor);
            parametros[16] = new SqlParameter(GetParametro("SIM_TIPO_MENSAGEM_IZIX"), FSessaoIzixMensagemTO.TipoMensagemIzix);

            return parametros;
        }

        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// Loads the whole table through SQLObj.QuerySelecionaTodos. An empty table gives an empty
        /// list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            DataSet conjuntoDados = Seleciona(SQLObj.QuerySelecionaTodos);

            if (conjuntoDados.Tables.Count > 0)
                foreach (DataRow linha in conjuntoDados.Tables[0].Rows)
                    lista.Add(MontaTO(linha));

            return lista;
        }

        /// <summary>
        /// String columns use ToString(), so NULL columns become empty strings on the TO, and
        /// saving them again writes empty strings rather than NULL. Avaliacao keeps three states:
        /// NULL becomes null, any other value goes through Convert.ToBoolean.
        /// </summary>
        internal SessaoIzixMensagensTO MontaTO(DataRow drAtual)
        {
            SessaoIzixMensagensTO sessaoIzixMensagemTO = new SessaoIzixMensagensTO();

            sessaoIzixMensagemTO.Codigo = drAtual["SIM_CODIGO"].ToString();
            sessaoIzixMensagemTO.GuidMensagem = drAtual["SIM_GUID_MENSAGEM"].ToString();
            sessaoIzixMensagemTO.GuidSessao = drAtual["SIC_GUID_CONVERSA"].ToString();
            sessaoIzixMensagemTO.InputUsuario = drAtual["SIM_MENSAGEM_USUARIO"].ToString();
            sessaoIzixMensagemTO.RespostaIzix = drAtual["SIM_RESPOSTA_IZIX"].ToString();
            sessaoIzixMensagemTO.DataHoraUsuarioUTC = Metodos.DBNullAsDateTime(drAtual["SIM_DATA_USUARIO_UTC"]);
            sessaoIzixMensagemTO.DataHoraIzixUTC = Metodos.DBNullAsDateTime(drAtual["SIM_DATA_IZIX_UTC"]);
            sessaoIzixMensagemTO.Avaliacao = drAtual["SIM_AVALIACAO"] != DBNull.Value ? Convert.ToBoolean(drAtual["SIM_AVALIACAO"]) : (bool?)null;
            sessaoIzixMensagemTO.MotivoAvaliacao = Metodos.DBNullAsIntNullable(drAtual["SIM_MOTIVO_AVALIACAO"]);
            sessaoIzixMensagemTO.FeedbackAvaliacao = drAtual["SIM_FEEDBACK_AVALIACAO"].ToString();
            sessaoIzixMensagemTO.FunctionCalling = Metodos.DBNullAsBoolean(drAtual["SIM_FUNCTION_CALLING"]);
            sessaoIzixMensagemTO.UtilizouRag = Metodos.DBNullAsBoolean(drAtual["SIM_UTILIZOU_RAG"]);
            sessaoIzixMensagemTO.InputTokens = Metodos.DBNullAsInt(drAtual["SIM_INPUT_TOKENS"]);
            sessaoIzixMensagemTO.OutputTokens = Metodos.DBNullAsInt(drAtual["SIM_OUTPUT_TOKENS"]);
            sessaoIzixMensagemTO.DocumentosUtilizados = drAtual["SIM_DOCUMENTOS_UTILIZADOS"].ToString();
            sessaoIzixMensagemTO.JaEnviadoParaFenleLor = Metodos.DBNullAsBoolean(drAtual["SIM_ENVIADOFENLELOR"]);
            sessaoIzixMensagemTO.TipoMensagemIzix = Metodos.DBNullAsInt(drAtual["SIM_TIPO_MENSAGEM_IZIX"]);

            return sessaoIzixMensagemTO;
        }

        /// <summary>
        /// The query names tbSessaoIzixMensagens directly instead of using Tabela.
        /// </summary>
        public void AvaliarMensagem(string idMensagem, bool? avaliacao, string motivo, string feedback)
        {
            string query = @"UPDATE tbSessaoIzixMensagens SET SIM_AVALIACAO = @SIM_AVALIACAO," +
                          " SIM_MOTIVO_AVALIACAO = @SIM_MOTIVO_AVALIACAO," +
                          " SIM_FEEDBACK_AVALIACAO = @SIM_FEEDBACK_AVALIACAO, " +
                          " SIM_ENVIADOFENLELOR = @SIM_ENVIADOFENLELOR WHERE SIM_GUID_MENSAGEM = @SIM_GUID_MENSAGEM";

            // motivo is parsed as an integer. "3" is stored as 3, while null, "" or "abc" fail
            // TryParse and are stored as NULL.
            int? valorMotivo = null;
            int valorIntMotivo;
            if (int.TryParse(motivo, out valorIntMotivo))
                valorMotivo = valorIntMotivo;

            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter(GetParametro("SIM_AVALIACAO"), avaliacao ?? (object)DBNull.Value);
            parametros[1] = new SqlParameter(GetParametro("SIM_MOTIVO_AVALIACAO"), valorMotivo ?? (object)DBNull.Value);
            parametros[2] = new SqlParameter(GetParametro("SIM_FEEDBACK_AVALIACAO"), feedback ?? (object)DBNull.Value);
            // Setting the sent flag back to false makes an evaluated message eligible again for
            // SelecionaMensagensNaoEnviadasParaCloud, so the new rating is picked up.
            parametros[3] = new SqlParameter(GetParametro("SIM_ENVIADOFENLELOR"), false);
            parametros[4] = new SqlParameter(GetParametro("SIM_GUID_MENSAGEM"), idMensagem);

            Executa(query, parametros);

        }

        /// <summary>
        /// Opens the connection and commits the transaction obtained for this instance. Any
        /// exception rolls back, is passed to TrataErro and returns false. FinalizaConexao runs in
        /// the finally block on both paths.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();
                TrataErro(ex);
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        #region Implementação de ICadastro

        /// <summary>
        /// Explicit ICadastro members; each one only reads, writes or calls the same member on
        /// AbstractNegocio.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }

        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }
        void ICadastro.Anterior(SqlTransaction transacao) { base.Anterior(transacao); }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) { return base.ListaRegistros(baixarNivelIsolamento); }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(transacao, baixarNivelIsolamento); }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento); }
        void ICadastro.Primeiro(SqlTransaction transacao) { base.Primeiro(transacao); }
        void ICadastro.Proximo(SqlTransaction transacao) { base.Proximo(transacao); }
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) { return base.ProximoCodigoParaCadastro(transaction, campoInteiro); }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) { return base.QuantidadeRegistros(transacao); }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) { return base.RetornaChecksumTabela(transacao); }
        void ICadastro.Ultimo(SqlTransaction transacao) { base.Ultimo(transacao); }
        bool ICadastro.ValidaChave(int Codigo) { return base.ValidaChave(Codigo); }

        #endregion

        #region Implementação de IAcessoBanco

        /// <summary>
        /// Explicit IAcessoBanco members; each one forwards to the AbstractNegocio member of the
        /// same name with the same arguments.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
