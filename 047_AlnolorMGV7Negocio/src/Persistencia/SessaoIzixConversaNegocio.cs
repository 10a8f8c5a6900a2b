/*
 * Stores and maintains chat-session rows through the AbstractNegocio base, with
 * FSessaoIzixConversaTO as the current record: AtualizaDados and LimpaCampos set it,
 * ObtemParametros turns it into SQL parameters for Salva, and MontaTO turns rows back into
 * transfer objects. A user's session is found by taking that user's active conversations and
 * keeping the one whose stored label set equals the requested labels, read through
 * SessaoIzixConversaRotulosNegocio. CriarNovaSessaoIzix writes the session row and its label rows
 * inside one TransactionScope. Maintenance methods work in batches of at most limiteDados rows:
 * they list unsent conversations, deactivate idle ones and delete inactive, already-sent ones that
 * have no messages. The explicit interface members forward to the base class.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using static Alnolor.Componentes.TabelaBase;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class SessaoIzixConversaNegocio : AbstractNegocio, ISessaoIzixConversaNegocio
    {
        /// <summary>
        /// Current record. AtualizaDados and LimpaCampos replace it, CriarNovaSessaoIzix fills it
        /// before Salva, and ObtemParametros reads it, so its contents at save time are what gets
        /// written.
        /// </summary>
        public SessaoIzixConversaTO FSessaoIzixConversaTO { get; set; }

        private void ConstroiClasse()
        {
            // True when either central mode flag is on. The flag is stored on the base class and
            // exposed again through IAcessoBanco.UtilizaConexaoMatriz.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            FSessaoIzixConversaTO = new SessaoIzixConversaTO();
            SQLObj = new tbSessaoIzixConversa();
            // Most queries below concatenate Tabela into their SQL text, so the constructor must
            // run this before any of them. AtualizarSessao, DeleteSessionAndMessages and
            // DesativarConversa name tbSessaoIzixConversa directly instead.
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public SessaoIzixConversaNegocio()
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. With no rows LimpaCampos raises the
            // empty-record event, and the data-updated event below is raised on both paths.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                Codigo = drAtual["SIC_CODIGO"].ToString();
                FSessaoIzixConversaTO = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public SessaoIzixConversaTO SelecionaPorIdentificadorUsuario(string guidUsuario, List<int> rotulos)
        {
            // The local shares its type's name. C# still resolves SessaoIzixConversaTO.eTags to
            // the nested type in this case, so the tag lookups below work while the variable is
            // null.
            SessaoIzixConversaTO SessaoIzixConversaTO = null;

           SqlParameter[] parameters = new SqlParameter[1];
            // The query's placeholder is "@" plus the tag name, so this value only binds if
            // GetParametro yields that same parameter name. The same pairing holds for every query
            // in this class.
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_IDENT_USUARIO.ToString()), guidUsuario);

            // Selecionando todas as conversas ativas pelo identificador do usuario
            DataSet ds = Seleciona("Select " + "SIC_GUID_CONVERSA" + " from " + Tabela +
            " where " + "SIC_CONVERSA_ATIVA" + " = 1 AND " + "SIC_IDENT_USUARIO" + " = @" + SessaoIzixConversaTO.eTags.SIC_IDENT_USUARIO, parameters);



            // An empty DataSet or a user with no active conversations skips the label checks, and
            // the method returns null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {

                // Percorrendo cada conversa e vendo se ela possui os mesmos ids dos roteis 
                using (SessaoIzixConversaRotulosNegocio sessaoIzixConversaRotulosNegocio = new SessaoIzixConversaRotulosNegocio())
                {
                    // The helper's connection is opened once, before the per-conversation label
                    // queries. The using block disposes the helper after the loop.
                    sessaoIzixConversaRotulosNegocio.AbreConexao();

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string guidConversa = dr["SIC_GUID_CONVERSA"].ToString();
                        // A conversation with no label rows fails the check below and is skipped.
                        // For that reason an empty rotulos list never matches, including sessions
                        // created with no labels.
                        List<SessaoIzixConversaRotulosTO> sessaoIzixConversaRotulosTOs = sessaoIzixConversaRotulosNegocio.SelecionaPorGuidConversa(guidConversa);

                        if (sessaoIzixConversaRotulosTOs != null && sessaoIzixConversaRotulosTOs.Count > 0)
                        {
                            // The equal-count check rejects sets of different size. It also keeps
                            // the index loop below inside both lists.
                            if (sessaoIzixConversaRotulosTOs.Count == rotulos.Count)
                            {
                                // Both sides are sorted so that order does not matter but repeats
                                // do. Requested [3,1] against stored [1,3] gives [1,3] on both
                                // sides and matches; [1,1,2] against [1,2,2] fails at index 1.
                                var rotulosOrdenados = rotulos.OrderBy(r => r).ToList();
                                var sessaoIzixOrdenados = sessaoIzixConversaRotulosTOs.Select(x => x.CodRotulo).OrderBy(r => r).ToList();

                                bool conjuntosIguais = true;
                                for (int i = 0; i < rotulosOrdenados.Count; i++)
                                {
                                    if (rotulosOrdenados[i] != sessaoIzixOrdenados[i])
                                    {
                                        conjuntosIguais = false;
                                        break;
                                    }
                                }
                                // The loop does not stop at a match. If several active
                                // conversations have the same label set, the last one returned by
                                // the query is kept.
                                if (conjuntosIguais)
                                {
                                    // Se os ids dos rótulos coincidirem, é a conversa desejada
                                    SessaoIzixConversaTO = SelecionaPorGuid(guidConversa, false);
                                }

                            }
                        }
                    }
                }
            }

            if (SessaoIzixConversaTO != null)
            {
                // Rotulos holds the requested labels in the caller's order, comma-joined. For
                // example [3,1] gives "3,1".
                SessaoIzixConversaTO.Rotulos = string.Join(",", rotulos);
            }

            return SessaoIzixConversaTO;
        }

        /// <summary>
        /// Returns null when no row has this GUID. With retornaRotulos the label codes are read
        /// through a separate helper and joined in the order that call returns them, for example
        /// "1,3". When there are no label rows, Rotulos keeps whatever MontaTO left.
        /// </summary>
        public SessaoIzixConversaTO SelecionaPorGuid(string guidConversa, bool retornaRotulos = true)
        {
            SessaoIzixConversaTO SessaoIzixConversaTO = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), guidConversa);
            // "Select *" is used so that MontaTO finds every column it reads. A narrower column
            // list would make those lookups throw.
            DataSet ds = Seleciona("Select *" + " from " + Tabela + " where " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA + " = @" + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA, parametros);
            

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                SessaoIzixConversaTO = MontaTO(ds.Tables[0].Rows[0]);

            }


            if (SessaoIzixConversaTO != null && retornaRotulos)
            {
                using (SessaoIzixConversaRotulosNegocio sessaoIzixConversaRotulosNegocio = new SessaoIzixConversaRotulosNegocio())
                {

                    sessaoIzixConversaRotulosNegocio.AbreConexao();
                    List<SessaoIzixConversaRotulosTO> sessaoIzixConversaRotulosTOs = sessaoIzixConversaRotulosNegocio.SelecionaPorGuidConversa(guidConversa);
                    if (sessaoIzixConversaRotulosTOs != null && sessaoIzixConversaRotulosTOs.Count > 0)
                    {
                        List<int> rotulosIds = sessaoIzixConversaRotulosTOs.Select(x => x.CodRotulo).ToList();
                        SessaoIzixConversaTO.Rotulos = string.Join(",", rotulosIds);
                    }
                }
            }

            return SessaoIzixConversaTO;

        }

        /// <summary>
        /// Returns at most limiteDados rows whose sent flag is 0; an empty list means none are
        /// pending. The limit is concatenated into the SQL text, so 50 gives "Select top 50 * ...".
        /// Without an ORDER BY, which rows come back is up to the server.
        /// </summary>
        public List<SessaoIzixConversaTO> SelecionaConversasNaoEnviadasParaCloud(int limiteDados = 50)
        {
            List<SessaoIzixConversaTO> lstConversas = new List<SessaoIzixConversaTO>();

            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR.ToString()), false);

            DataSet ds = Seleciona("Select top " + limiteDados + " * from " + Tabela + " where " +SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR + " = 0", parameters);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows){
                    // Full TOs are built here because the caller gets every column, not just the
                    // GUID.
                    lstConversas.Add(MontaTO(drAtual));

                }

                return lstConversas;
            }

            return lstConversas;
        }

        /// <summary>
        /// Returns the GUID strings of at most limiteDados conversations whose active flag is 0, or
        /// an empty list when there are none.
        /// </summary>
        public List<string> SelecionarGuidConversasNaoAtivas(int limiteDados = 50)
        {
            List<string> lstConversas = new List<string>();

            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA.ToString()), false);

            DataSet ds = Seleciona("Select top " + limiteDados + " " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA +" from " + Tabela + " where " + SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA + " = 0", parameters);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // The column is read by the same tag name that the query selects, so the two
                    // names must stay in step.
                    lstConversas.Add(drAtual[SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()].ToString());

                }

                return lstConversas;
            }

            return lstConversas;
        }

        /// <summary>
        /// Deletes inactive sessions already sent to the cloud that have no messages left. Only
        /// the first limiteDados such sessions are examined per call. One that still has messages
        /// stays, and can take up a place in each later batch.
        /// </summary>
        public void ApagarSessoesJaEnviadasSemMensagensNoBanco(int limiteDados = 50)
        {
            // The GUIDs are gathered first; messages are checked and rows deleted afterwards, one
            // conversation at a time.
            List<string> lstConversas = new List<string>();

            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA.ToString()), false);
            parameters[1] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR.ToString()), true);

            // Only inactive rows whose sent flag equals the bound true value are candidates.
            // Active or unsent sessions are never removed here.
            DataSet ds = Seleciona("Select top " + limiteDados + " " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA +" from " + Tabela + " where " + SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA + " = 0" +
                " AND " + SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR + " = @" + SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR, parameters);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lstConversas.Add(drAtual[SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()].ToString());

                }


            }

            // Verifica se há mensagens junto a cada uma das conversas

            if(lstConversas.Count > 0)
            {

                // The messages helper is disposed when the loop ends. For each GUID, a null or
                // empty message list counts as "no messages".
                using (SessaoIzixMensagensNegocio SessaoIzixMensagensNegocio = new SessaoIzixMensagensNegocio())
                {
                    foreach (string convAtual in lstConversas)
                    {
                        List<SessaoIzixMensagensTO> lstMensagens = SessaoIzixMensagensNegocio.SelecionaPorGuidConversa(convAtual, true);
                        if(lstMensagens == null || lstMensagens.Count <= 0)
                        {
                            // Each deletion is a separate statement keyed by GUID. A GUID with
                            // messages is left in place, and the next call examines it again.
                            string query = "delete from " + Tabela + " where " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA + " = @" + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA;
                            SqlParameter[] parametersDelete = new SqlParameter[1];
                            parametersDelete[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), convAtual);
                            Executa(query, parametersDelete);
                        }


                    }
                }
               
            }
        }

        public void DesativarConversasSemInteracao(int qtDiasSemInteracao, int limiteDados = 50)
        {
            // The cutoff is in UTC to match how CriarNovaSessaoIzix stores dates. With
            // qtDiasSemInteracao 30, a conversation last touched 31 days ago qualifies and one
            // touched 29 days ago does not. With 0, every active conversation whose last
            // interaction is at or before now qualifies.
            DateTime data = DateTime.UtcNow.AddDays(-qtDiasSemInteracao);
            List<string> lstConversas = new List<string>();
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA.ToString()), true);
            parameters[1] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_DATA_ULTIMA_INTERACAO.ToString()), data);


            // Up to limiteDados active conversations at or before the cutoff are selected; the
            // rest wait for later calls.
            DataSet ds = Seleciona("Select top " + limiteDados + " " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA +" from " + Tabela + " where " + SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA + " = 1 " +
                "AND " + SessaoIzixConversaTO.eTags.SIC_DATA_ULTIMA_INTERACAO + "<= @"+ SessaoIzixConversaTO.eTags.SIC_DATA_ULTIMA_INTERACAO + "", parameters);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lstConversas.Add(drAtual[SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()].ToString());

                }

            }

            if (lstConversas.Count > 0)
            {
                foreach(string convAtual in lstConversas)
                {
                    // The flag is cleared by GUID, one statement per conversation. After that the
                    // conversation drops out of SelecionaPorIdentificadorUsuario and becomes a
                    // candidate for ApagarSessoesJaEnviadasSemMensagensNoBanco once it has been
                    // sent.
                    string query = "UPDATE "+ Tabela+ " SET "+ SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA + " = 0 " + " where " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA + " = @" + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA;
                    SqlParameter[] parametersDelete = new SqlParameter[1];
                    parametersDelete[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), convAtual);
                    Executa(query, parametersDelete);
                }
            }
        }

        /// <summary>
        /// Sets the sent flag for one GUID, and changes nothing if the GUID is absent. This removes
        /// the conversation from SelecionaConversasNaoEnviadasParaCloud and lets the delete routine
        /// consider it once it is inactive.
        /// </summary>
        public void MarcarComoEnviadoFenleLor(string guidConversa)
        {
            string query = "UPDATE " + Tabela + " SET " + SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR + " = @" + SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR + " WHERE " + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA + " = @" + SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA;
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), guidConversa);
            parameters[1] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR.ToString()), true);

            Executa(query, parameters);
        }

        public override void LimpaCampos()
        {
            // Resets the record to an empty TO and clears Codigo, then raises the empty-record
            // event.
            FSessaoIzixConversaTO = new SessaoIzixConversaTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Supplies the twelve values the base class writes for the current record. An empty or
        /// null Usuario becomes DBNull, and MontaTO reads that NULL back as an empty string. All
        /// other values are passed as they stand on the TO.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            object valIdUsuario = System.DBNull.Value;
            if (!string.IsNullOrEmpty(FSessaoIzixConversaTO.Usuario))
            {
                valIdUsuario = FSessaoIzixConversaTO.Usuario;
            }

            SqlParameter[] parameters = new SqlParameter[12];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_CODIGO.ToString()), FSessaoIzixConversaTO.Codigo);
            parameters[1] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), FSessaoIzixConversaTO.GuidSessao);
            parameters[2] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_IDENT_USUARIO.ToString()), FSessaoIzixConversaTO.IdentificadorUsuario);
            parameters[3] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_USUARIO.ToString()), valIdUsuario);
            parameters[4] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_DATA_CRIACAO.ToString()), FSessaoIzixConversaTO.DataHoraInicio);
            parameters[5] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_DATA_ULTIMA_INTERACAO.ToString()), FSessaoIzixConversaTO.DataUltimaAlteracao);
            parameters[6] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_DEVICEID.ToString()), FSessaoIzixConversaTO.DeviceID);
            parameters[7] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_SHAREDKEY.ToString()), FSessaoIzixConversaTO.SharedKey);
            parameters[8] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_TOTAL_INPUT_TOKENS.ToString()), FSessaoIzixConversaTO.TotalInputTokens);
            parameters[9] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_TOTAL_OUTPUT_TOKENS.ToString()), FSessaoIzixConversaTO.TotalOutputTokens);
            parameters[10] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR.ToString()), FSessaoIzixConversaTO.JaEnviadoFenleLor); 
            parameters[11] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA.ToString()), FSessaoIzixConversaTO.ConversaAtiva); 

            return parameters;
        }

        public override void ValidaSalvar()
        {
            // Returns at once, so this class adds no checks before a save.
            return;
        }

        /// <summary>
        /// Reads every row through the table object's select-all query, with no limit. An empty
        /// DataSet yields an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> _Colecao = new List<AbstractTO>();

            DataSet dsEntrada = Seleciona(SQLObj.QuerySelecionaTodos);

            if (dsEntrada.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsEntrada.Tables[0].Rows)
                {
                    _Colecao.Add(MontaTO(drAtual));
                }
            }

            return _Colecao;
        }

        internal SessaoIzixConversaTO MontaTO(DataRow drAtual)
        {
            SessaoIzixConversaTO SessaoIzixConversaTO = new SessaoIzixConversaTO();
            // Columns are read by tag name, so each tag must match a column in the result. Rotulos
            // is not set here; SelecionaPorGuid and SelecionaPorIdentificadorUsuario fill it.
            SessaoIzixConversaTO.Codigo = drAtual[SessaoIzixConversaTO.eTags.SIC_CODIGO.ToString()].ToString();

            // Convert.ToString turns a DBNull into an empty string, so null text columns come back
            // as "".
            SessaoIzixConversaTO.GuidSessao = Convert.ToString(drAtual[SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()]);
            SessaoIzixConversaTO.IdentificadorUsuario = Convert.ToString(drAtual[SessaoIzixConversaTO.eTags.SIC_IDENT_USUARIO.ToString()]);
            SessaoIzixConversaTO.Usuario = Convert.ToString(drAtual[SessaoIzixConversaTO.eTags.SIC_USUARIO.ToString()]);
            // Convert.ToDateTime throws on a DBNull, so rows with a null creation or
            // last-interaction date cannot be mapped.
            SessaoIzixConversaTO.DataHoraInicio = Convert.ToDateTime(drAtual[SessaoIzixConversaTO.eTags.SIC_DATA_CRIACAO.ToString()]);
            SessaoIzixConversaTO.DataUltimaAlteracao = Convert.ToDateTime(drAtual[SessaoIzixConversaTO.eTags.SIC_DATA_ULTIMA_INTERACAO.ToString()]);
            SessaoIzixConversaTO.DeviceID = Convert.ToString(drAtual[SessaoIzixConversaTO.eTags.SIC_DEVICEID.ToString()]);
            SessaoIzixConversaTO.SharedKey = Convert.ToString(drAtual[SessaoIzixConversaTO.eTags.SIC_SHAREDKEY.ToString()]);
            // Token totals and the two flags go through the Metodos helpers rather than plain
            // Convert calls.
            SessaoIzixConversaTO.TotalInputTokens = Metodos.DBNullAsInt(drAtual[SessaoIzixConversaTO.eTags.SIC_TOTAL_INPUT_TOKENS.ToString()]);
            SessaoIzixConversaTO.TotalOutputTokens = Metodos.DBNullAsInt(drAtual[SessaoIzixConversaTO.eTags.SIC_TOTAL_OUTPUT_TOKENS.ToString()]);
            SessaoIzixConversaTO.JaEnviadoFenleLor = Metodos.DBNullAsBoolean(drAtual[SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR.ToString()]);
            SessaoIzixConversaTO.ConversaAtiva = Metodos.DBNullAsBoolean(drAtual[SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA.ToString()]);
            return SessaoIzixConversaTO;
        }

        /// <summary>
        /// Updates the last-interaction date and the token totals by GUID, and always resets the
        /// sent flag to false, whatever sessao.JaEnviadoFenleLor holds. An updated conversation is
        /// therefore listed again by SelecionaConversasNaoEnviadasParaCloud.
        /// </summary>
        public void AtualizarSessao(SessaoIzixConversaTO sessao)
        {
            string query = @"UPDATE tbSessaoIzixConversa SET SIC_DATA_ULTIMA_INTERACAO = @SIC_DATA_ULTIMA_INTERACAO,  " +
                "SIC_TOTAL_INPUT_TOKENS = @SIC_TOTAL_INPUT_TOKENS, SIC_TOTAL_OUTPUT_TOKENS = @SIC_TOTAL_OUTPUT_TOKENS, SIC_ENVIADOFENLELOR = @SIC_ENVIADOFENLELOR WHERE SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";
            SqlParameter[] parameters = new SqlParameter[5];
            // DesativarConversasSemInteracao compares this column with a UTC cutoff, so the value
            // given here is measured against UTC.
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_DATA_ULTIMA_INTERACAO.ToString()), sessao.DataUltimaAlteracao);
            parameters[1] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), sessao.GuidSessao);
            parameters[2] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_ENVIADOFENLELOR.ToString()), false);
            parameters[3] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_TOTAL_INPUT_TOKENS.ToString()), sessao.TotalInputTokens);
            parameters[4] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_TOTAL_OUTPUT_TOKENS.ToString()), sessao.TotalOutputTokens);
            Executa(query, parameters);
        }

        public void DeleteSessionAndMessages(SessaoIzixConversaTO sessao)
        {

            // Removes the session row whose GUID matches sessao.GuidSessao; this statement touches
            // only tbSessaoIzixConversa.
            string query = "DELETE FROM tbSessaoIzixConversa WHERE SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), sessao.GuidSessao);

            Executa(query, parameters);
        }

        public void DesativarConversa(string guidConversa)
        {
            // Clears the active flag for one GUID. The conversation is no longer found by
            // SelecionaPorIdentificadorUsuario and can later be deleted once sent and empty of
            // messages.
            string query = "UPDATE tbSessaoIzixConversa SET SIC_CONVERSA_ATIVA = @SIC_CONVERSA_ATIVA WHERE SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_GUID_CONVERSA.ToString()), guidConversa);
            parameters[1] = new SqlParameter(GetParametro(SessaoIzixConversaTO.eTags.SIC_CONVERSA_ATIVA.ToString()), false);
            Executa(query, parameters);
        }

        /// <summary>
        /// Reads the device identifier and key from the same licensing source that
        /// CriarNovaSessaoIzix copies into new sessions.
        /// </summary>
        public static (string DeviceId, string SharedKey) GetDeviceIDAndSharedKey()
        {
            var licLmp = Licenciamento.GetLicenciamento();

            DispositivoIoT dispositivoIoT = licLmp.ObtemDispositivoAssinatura();

            return (dispositivoIoT.DeviceId, dispositivoIoT.Chave);
        }

        /// <summary>
        /// Opens a session for the user under a new identifier and returns it; null when the session could not be saved.
        /// </summary>
        public string CriarSessaoUsuario(string usuarioLogado, List<int> rotulos)
        {
            return CriarNovaSessaoIzix(usuarioLogado, Guid.NewGuid().ToString(), rotulos)?.GuidSessao;
        }

        /// <summary>
        /// Returns null when any step fails, because the catch below leaves the result unset. On
        /// success it returns a TO built in memory, not re-read from the database: Codigo, Usuario
        /// and Rotulos are not filled, and the timestamps are taken again, so they can differ
        /// slightly from the stored ones.
        /// </summary>
        public SessaoIzixConversaTO CriarNovaSessaoIzix(string identificadorUsuario, string sessionId, List<int> rotulos)
        {
            SessaoIzixConversaTO SessaoIzixConversaTO = null;

            try
            {
                // Both this record's connection and the label helper's are opened inside the
                // scope. The session row and its labels are committed together only when Complete
                // is reached.
                using (TransactionScope ts = new TransactionScope())
                {
                    AbreConexao();
                    // Novo prepares the current record for insertion, so the fields set below are
                    // saved as a new row.
                    Novo();
                    var licLmp = Licenciamento.GetLicenciamento();

                    DispositivoIoT dispositivoIoT = licLmp.ObtemDispositivoAssinatura();

                    FSessaoIzixConversaTO.IdentificadorUsuario = identificadorUsuario;
                    // Usuario comes from the logged-in user setting, while IdentificadorUsuario is
                    // the caller's value. CriarSessaoUsuario passes its usuarioLogado as the
                    // latter.
                    FSessaoIzixConversaTO.Usuario = InformacoesMGV.UsuarioLogado;
                    FSessaoIzixConversaTO.GuidSessao = sessionId;
                    FSessaoIzixConversaTO.DataHoraInicio = DateTime.UtcNow; // Todos devem ser salvos como UTC no banco
                    FSessaoIzixConversaTO.DataUltimaAlteracao = DateTime.UtcNow;
                    FSessaoIzixConversaTO.DeviceID = dispositivoIoT.DeviceId;
                    FSessaoIzixConversaTO.SharedKey = dispositivoIoT.Chave;
                    FSessaoIzixConversaTO.JaEnviadoFenleLor = false;
                    FSessaoIzixConversaTO.ConversaAtiva = true;
                    // A failed save throws, so the scope is disposed without Complete and nothing
                    // from this call is committed.
                    if (!Salva())
                        throw new Exception("Erro ao salvar a sessão Izix");

                    using(SessaoIzixConversaRotulosNegocio sessaoIzixConversaRotulosNegocio = new SessaoIzixConversaRotulosNegocio())
                    {
                        sessaoIzixConversaRotulosNegocio.AbreConexao();

                        // Each label becomes its own row tied to sessionId. An empty list creates
                        // a session with no labels, and a null list throws here, which rolls back
                        // the session row too.
                        foreach (var rotulo in rotulos)
                        {
                            sessaoIzixConversaRotulosNegocio.Novo();
                            sessaoIzixConversaRotulosNegocio.FSessaoIzixConversaRotulosTO.CodRotulo = rotulo;
                            sessaoIzixConversaRotulosNegocio.FSessaoIzixConversaRotulosTO.GuidSessao = sessionId;
                            if (!sessaoIzixConversaRotulosNegocio.Salva())
                                throw new Exception("Erro ao salvar os rótulos da sessão Izix");

                        }


                    }

                    // Without this call, disposing the scope rolls back every write made inside
                    // it.
                    ts.Complete();
                }

                SessaoIzixConversaTO = new SessaoIzixConversaTO();
                SessaoIzixConversaTO.IdentificadorUsuario = identificadorUsuario;
                SessaoIzixConversaTO.GuidSessao = sessionId;
                SessaoIzixConversaTO.DataHoraInicio = DateTime.UtcNow; // Todos devem ser salvos como UTC no banco
                SessaoIzixConversaTO.DataUltimaAlteracao = DateTime.UtcNow;
                SessaoIzixConversaTO.DeviceID = FSessaoIzixConversaTO.DeviceID;
                SessaoIzixConversaTO.SharedKey = FSessaoIzixConversaTO.SharedKey;
                SessaoIzixConversaTO.JaEnviadoFenleLor = false;
                SessaoIzixConversaTO.ConversaAtiva = true;

            }
            catch (Exception lErro)
            {
                // TrataErro receives the exception and the method returns null; callers such as
                // CriarSessaoUsuario turn that into a null GUID.
                TrataErro(lErro);
             
            }
            finally
            {
                // Runs on success and on failure, after the scope is already disposed.
                FinalizaConexao();
            }

            return SessaoIzixConversaTO;
        }

        /// <summary>
        /// Returns true when opening the connection and committing through the facade both succeed.
        /// Any exception rolls back through the facade, is passed to TrataErro, and gives false.
        /// The connection is finalized either way.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                transactionFacade.CommitTransaction();
                return true;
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
        }

        #region Interface ICadastro

        /// <summary>
        /// Each explicit ICadastro member reads or writes the base member of the same name, so
        /// callers using the interface see exactly the base state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// Record navigation, listing and counting through ICadastro forward to the base methods
        /// with the caller's transaction unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region Interface IAcessoBanco

        /// <summary>
        /// The IAcessoBanco members forward connection settings to the base class, including the
        /// UtilizaConexaoMatriz value that ConstroiClasse sets.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// Opening a connection through the interface is the same as the AbreConexao calls used
        /// throughout this class.
        /// </summary>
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

        /// <summary>
        /// Commands and queries run through the interface go to the base implementations with their
        /// arguments unchanged.
        /// </summary>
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
