/*
 * Manages user records in tbUsuario. It turns a row into a UsuarioTO with the password and email
 * decrypted, and encrypts them again when writing parameters. Salva checks the ADM01 rule, opens a
 * connection and a TransactionFacade transaction, and records password history and audit logs for
 * changes to an existing user. It then saves the row and replaces all the user's profile links
 * before committing. FSenhaAtual holds the password as last loaded or saved, which lets Salva
 * detect a password change. The other public methods run single stored-procedure updates keyed by
 * FUsuarioTO.Login, and the interface region forwards ICadastro and IAcessoBanco members to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio referente à entidade Usuario
    /// </summary>
    public class UsuarioNegocio : AbstractNegocio, IUsuarioNegocio
    {
        #region Atributos

        /// <summary>
        /// Decrypted password as it was when the record was last loaded, imported or saved. Salva
        /// compares FUsuarioTO.Senha with it to decide whether to write password history and run
        /// the separate password update, so it must be refreshed whenever FUsuarioTO is replaced.
        /// </summary>
        private string FSenhaAtual = string.Empty;

        /// <summary>
        /// Shared setup for both constructors: it binds the base class to tbUsuario with
        /// USR_SEQUENCIAL as key and starts with an empty TO. It uses the head-office connection
        /// when either central mode flag is set.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbUsuario";
            Chave = "USR_SEQUENCIAL";
            FUsuarioTO = new UsuarioTO();
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
        }
        #endregion Atributos

        #region Propriedade
        /// <summary>
        /// The user being edited. MontaTo replaces it on load, ValorPadrao resets it in place, and
        /// ObtemParametros and the login-keyed update methods read it.
        /// </summary>
        public UsuarioTO FUsuarioTO { get; set; }

        /// <summary>
        /// Profiles the user should have after the next save; Salva deletes every existing link and
        /// inserts one per entry. Salva, ExistePerfilAdmin and the profile audit log all iterate
        /// it, so it must be assigned before saving.
        /// </summary>
        public List<PerfilUsuarioTO> FListaPerfisUsuario { get; set; }
        #endregion Propriedade

        #region Construtores
        public UsuarioNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Stores the business unit number in the base class. Salva passes that number to the
        /// helper objects it creates, and ConsultaPoliticasUsuarioLogado passes it to
        /// PoliticaSegurancaUserNegocio.
        /// </summary>
        public UsuarioNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion Construtores

        #region Métodos Públicos

        /// <summary>
        /// Imports a row matched by login. If a user with the same USR_LOGIN exists, the row
        /// becomes an update of that record; otherwise it is saved as new. MontaTo decrypts
        /// USR_SENHA, so the row must carry the password encrypted.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            var login = dados["USR_LOGIN"].ToString();
            // The login is placed in the filter as a quoted literal with single quotes doubled, so
            // a login ab'c becomes 'ab''c'. The query runs on the current Transaction.
            DataSet ds = ListaRegistros(Chave, Tabela, "USR_LOGIN = " + String.Format("'{0}'", login.Replace("'", "''")), Chave, Transaction);
            if (ds.Tables.Count > 0
                &&
                ds.Tables[0].Rows.Count > 0
                )
            {
                NovoRegistro = false;
                Codigo = ds.Tables[0].Rows[0][Chave].ToString();
                // Writes the existing key into the row, because MontaTo reads USR_SEQUENCIAL from
                // the row and would otherwise take the imported value.
                dados[Chave] = Codigo;
            }
            else
            {
                NovoRegistro = true;
                // MontaTo runs next and sets Codigo again from the row's own USR_SEQUENCIAL value.
                Codigo = String.Empty;
            }
            FUsuarioTO = MontaTo(dados);
            // Setting the remembered password to the imported one makes Salva see no password
            // change, so imports write no password history and skip the separate password update.
            FSenhaAtual = FUsuarioTO.Senha;
            Salva();
        }

        /// <summary>
        /// Refreshes this object from a query result: the first row becomes FUsuarioTO and the
        /// remembered password, and an empty table clears the fields. Either way the data-updated
        /// event is raised. Tables[0] is read directly, so the DataSet must contain at least one
        /// table.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linhaAtual = dados.Tables[0].Rows[0];
                FUsuarioTO = MontaTo(linhaAtual);
                FSenhaAtual = FUsuarioTO.Senha;
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Inserts through the base auto-increment path, so no USR_SEQUENCIAL value is chosen here.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        /// <summary>
        /// Scans the pending profile list for CodigoPerfil "ADM01". Salva uses the result to tell
        /// whether this save would remove that profile from its only holder.
        /// </summary>
        private bool ExistePerfilAdmin()
        {
            for (int i = 0; i < FListaPerfisUsuario.Count; i++)
            {
                if (FListaPerfisUsuario[i].CodigoPerfil.Equals("ADM01"))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Refuses the save when the user holds ADM01 in the database, is the only ADM01 holder,
        /// and the new list lacks ADM01. For example, the sole holder saved with list [X] returns
        /// false with an error code, while the same save returns true when two users hold ADM01.
        /// True means the row save succeeded and the commit ran. SqlException returns false through
        /// TrataErro. Other exceptions are rethrown unless the error event handles them.
        /// </summary>
        public override bool Salva()
        {
            if (ExistePerfilRelacionado("ADM01", FUsuarioTO.Login) && QuantidadeUsuarioPorPerfil("ADM01") == 1 && !ExistePerfilAdmin())
            {
                MensagemErroCadastro = 2002048.ToString();
                InvocaErroCadastro();
                return false;
            }

            // Each business object added to the facade takes part in its transaction. The helper
            // objects receive this object's Conexao so every write runs on one connection.
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
            var retorno = false;
            try
            {
                // Copied before any save step so every later check refers to the state at entry.
                var novoRegistro = NovoRegistro;
                AbreConexao();
                transacao.BeginTransaction();

                //Adiciona pra ele controlar a transação
                transacao.Adiciona(this);
                var perfilUsuarioNegocio = new PerfisDoUsuarioNegocio(NumeroUnidadeNegocio) { Conexao = Conexao };
                transacao.Adiciona(perfilUsuarioNegocio);

                // For an existing user whose password differs from the remembered one, the old
                // password is passed to the history before the row is written. New users skip this
                // step.
                if (!novoRegistro && FUsuarioTO.Senha != FSenhaAtual)
                {
                    var senhaNegocio = new SenhaNegocio(NumeroUnidadeNegocio) { Conexao = Conexao };
                    transacao.Adiciona(senhaNegocio);
                    senhaNegocio.Login = FUsuarioTO.Login;
                    senhaNegocio.SenhaAtual = FSenhaAtual;
                    senhaNegocio.AtualizaHistoricoSenhas(FUsuarioTO);
                }

                // Both audit methods compare database values with FUsuarioTO, so they must run
                // before base.Salva writes the new values.
                if (!novoRegistro)
                {
                    RealizaLogSePerfisDeAcessoUsuarioForamAlterados();
                    RealizaLogSePoliticaSegurancaAlterada();
                }

                if (base.Salva())
                {
                    // Same condition as above. The new password also goes through the dedicated
                    // password procedure, after the row save.
                    if (!novoRegistro && FUsuarioTO.Senha != FSenhaAtual)
                    {
                        AtualizaSenhaUsuario(FUsuarioTO.Senha);
                    }

                    // Updating the remembered password means a second Salva without edits writes
                    // no history again.
                    FSenhaAtual = FUsuarioTO.Senha;

                    ////////////////////////////
                    //Grava perfis do usuario//
                    ////////////////////////////
                    perfilUsuarioNegocio.ExcluirTodosPerfisDoUsuario(Convert.ToInt32(Codigo));
                    // Links are replaced wholesale: the delete runs, then one insert per list
                    // entry, so an empty list leaves the user with no profiles. A single TO
                    // instance is overwritten on each pass, and NovoRegistro is forced to true so
                    // each save is an insert. Codigo and each profile Codigo must parse as int.
                    var perfilTO = new PerfisDoUsuarioTO();
                    foreach (var perfilUsuario in FListaPerfisUsuario)
                    {
                        perfilTO.UserSequencial = Convert.ToInt32(Codigo);
                        perfilTO.PerfilSequencial = Convert.ToInt32(perfilUsuario.Codigo);
                        perfilUsuarioNegocio.FPerfisDoUsuarioTO = perfilTO;
                        perfilUsuarioNegocio.NovoRegistro = true;
                        perfilUsuarioNegocio.Salva();
                    }


                    // The commit comes only after the row and all links are saved. The creation
                    // audit entry is written after the commit, so a rolled-back insert is never
                    // logged as created.
                    transacao.CommitTransaction();
                    if (novoRegistro)
                    {
                        LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(123114), InformacoesMGV.CodigoUsuarioCorrente, IndiceAtual), Componentes.Logger.CategoriaLogAplicacao.Auditoria, usuario: InformacoesMGV.CodigoUsuarioCorrente);
                    }
                    retorno = true;
                }
                else
                    transacao.RollBackTransaction();

            }
            catch (SqlException ex)
            {
                // Rolls back, logs the exception under the Sistema category, and hands it to
                // TrataErro; retorno stays false.
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Sistema, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
            }
            catch (Exception ex)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Sistema, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // The message is exposed through MensagemErroCadastro. The exception is rethrown
                // only when ChamaErroEvento returns false.
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw ex;
            }
            finally
            { FinalizaConexao(); }

            return retorno;

        }

        /// <summary>
        /// Gera log caso o perfil tenha sido alterado
        /// </summary>
        private void RealizaLogSePerfisDeAcessoUsuarioForamAlterados()
        {
            // Logs only when the set of profile codes changed. Both sides are ordered by Codigo
            // and joined with ", ", so order does not matter: database [3, 1] and list [1, 3] both
            // give "1, 3" and nothing is logged. The log text lists the descriptions of the new
            // profiles.
            string mensagemLog;
            // The user's current profiles are those in the available list whose AcessoCalculado is
            // true.
            var perfisAtuaisDoUsuarioEmBanco = RetornaPerfisUsuarioDisponiveis().Where(p => p.AcessoCalculado == true)
                                                                                .OrderBy(p => p.Codigo)
                                                                                .Select(p => p.Codigo);

            var perfisAtuais = string.Join(", ", perfisAtuaisDoUsuarioEmBanco);
            var novosPerfisAdicionados = string.Join(", ", FListaPerfisUsuario.OrderBy(p => p.Codigo).Select(p => p.Codigo));
            var nomeCadaPerfis = string.Join(", ", FListaPerfisUsuario.OrderBy(p => p.Codigo).Select(p => p.DescricaoTO));

            if (perfisAtuais != novosPerfisAdicionados)
            {
                mensagemLog = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(123112), InformacoesMGV.CodigoUsuarioCorrente, FUsuarioTO.Codigo, nomeCadaPerfis);
                LoggerApp.GeraLog(mensagemLog, Componentes.Logger.CategoriaLogAplicacao.Auditoria, usuario: InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private List<PerfilUsuarioTO> RetornaPerfisUsuarioDisponiveis()
        {
            // Built with CodigoLojaOuMatriz rather than this object's NumeroUnidadeNegocio. The
            // user code is converted with TryConvert and a fallback of 0.
            var perfilUsuarioNegocio = new PerfilUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            var ret = perfilUsuarioNegocio.SelecionaPerfisDisponiveis(FUsuarioTO.Codigo.TryConvert(0));
            return ret;
        }

        private void RealizaLogSePoliticaSegurancaAlterada()
        {
            // A NULL policy on both sides counts as unchanged. The new policy's name is looked up
            // before the comparison, even when nothing will be logged.
            var codigoBanco = ConsultaPoliticaSegurancaUsuarioPorCodigo(FUsuarioTO.Codigo.TryConvert(0));
            var nomePolitica = RetornaNomePoliticaSeguranca();
            if (codigoBanco != FUsuarioTO.CodigoPoliticaSeguranca)
            {
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(123113), 
                                  InformacoesMGV.CodigoUsuarioCorrente, 
                                  FUsuarioTO.Codigo,
                                  nomePolitica),
                                  Componentes.Logger.CategoriaLogAplicacao.Auditoria,
                                  usuario: InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private string RetornaNomePoliticaSeguranca()
        {
            var PSN = new PoliticaSegurancaUserNegocio( InformacoesMGV.CodigoLojaOuMatriz());
            // GetValueOrDefault turns a null pending policy into 0 for the lookup.
            return PSN.ConsultaPorCodigoNoLock(FUsuarioTO.CodigoPoliticaSeguranca.GetValueOrDefault()).DescricaoTO;
        }

        /// <summary>
        /// Monta o Transfer Object a partir de um data row
        /// </summary>
        /// <param name="drAtual">DataRow atual</param>
        /// <returns>Retorno um UsuarioTO do DataRow passado no parametro</returns>
        private UsuarioTO MontaTo(DataRow drAtual)
        {
            // As a side effect this sets this object's Codigo to the row's key, so callers that
            // only read rows must restore Codigo afterwards. Nullable text columns become empty
            // strings and nullable ints or dates become null. USR_ESTADO, USR_DATA and
            // USR_DATA_TROCA_SENHA go through Convert directly, which throws InvalidCastException
            // on DBNull.
            var usuarioTO = new UsuarioTO();

            Codigo = drAtual["USR_SEQUENCIAL"].ToString();
            usuarioTO.Codigo = Codigo;
            usuarioTO.Login = Convert.ToString(drAtual["USR_LOGIN"]);
            usuarioTO.Senha = Convert.ToString(drAtual["USR_SENHA"]);
            // The stored password is encrypted, so the TO always holds the decrypted form;
            // ObtemParametros encrypts it again on save.
            usuarioTO.Senha = CriptografiaMGV7.Descriptografa(usuarioTO.Senha);
            usuarioTO.Informacao = drAtual["USR_INFORMACAO"].DBNullAsString();
            usuarioTO.Estado = Convert.ToInt32(drAtual["USR_ESTADO"]);
            usuarioTO.Data = Convert.ToDateTime(drAtual["USR_DATA"]);
            usuarioTO.Nome = drAtual["USR_NOME"].DBNullAsString();
            usuarioTO.CodigoPoliticaSeguranca = (int?)drAtual["PSU_CODIGO"].DBNullAsNull();
            usuarioTO.DataUltimoAcesso = (DateTime?)drAtual["USR_DATA_ULTIMO_ACESSO"].DBNullAsNull();
            usuarioTO.DataTrocaSenha = Convert.ToDateTime(drAtual["USR_DATA_TROCA_SENHA"]);
            usuarioTO.Email = drAtual["USR_EMAIL"].DBNullAsString();

            // An empty or null email is kept as it is and not passed to decryption.
            if (!string.IsNullOrEmpty(usuarioTO.Email))
                usuarioTO.Email = CriptografiaMGV7.Descriptografa(usuarioTO.Email);

            // The attempt counter is read only when the result set has the column; otherwise the
            // TO keeps its default. When DBNullAsNull yields null, Convert.ToInt32 gives 0.
            if (drAtual.Table.Columns.Contains("USR_QTDE_TENTATIVAS"))
                usuarioTO.ContadorTentativas = Convert.ToInt32(drAtual["USR_QTDE_TENTATIVAS"].DBNullAsNull());

            return usuarioTO;
        }

        /// <summary>
        /// Clears the key, resets the TO fields, then raises the empty-record event for listeners.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }
        public UsuarioTO ValorPadrao()
        {
            // Resets the existing TO instance in place, so any holder of that reference sees the
            // cleared values. The two dates become the current local time, not null.
            FUsuarioTO.Codigo = String.Empty;
            FUsuarioTO.Login = String.Empty;
            FUsuarioTO.Senha = String.Empty;
            FUsuarioTO.Informacao = String.Empty;
            FUsuarioTO.Estado = 0;
            FUsuarioTO.Data = DateTime.Now;
            FUsuarioTO.Nome = String.Empty;
            FUsuarioTO.CodigoPoliticaSeguranca = null;
            FUsuarioTO.DataUltimoAcesso = null;
            FUsuarioTO.DataTrocaSenha = DateTime.Now;
            FUsuarioTO.Email = string.Empty;
            return FUsuarioTO;
        }

        /// <summary>
        /// Obtem os parametros que serao utilizados pela propriedade Atributos
        /// </summary>
        /// <returns>Um array do tipo sqlparameter com os parametros de pesquisa</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameters for the base insert and update. Password and email are encrypted here,
            // and a null policy or last-access date is sent as DBNull.
            return new[] {
                             new SqlParameter("@USR_SEQUENCIAL", FUsuarioTO.Codigo),
                             new SqlParameter("@USR_LOGIN",FUsuarioTO.Login),
                             new SqlParameter("@USR_SENHA",CriptografiaMGV7.Criptografa(FUsuarioTO.Senha)),
                             new SqlParameter("@USR_INFORMACAO",FUsuarioTO.Informacao),
                             new SqlParameter("@USR_ESTADO",FUsuarioTO.Estado),
                             new SqlParameter("@USR_DATA",FUsuarioTO.Data),
                             new SqlParameter("@USR_NOME",FUsuarioTO.Nome),
                             new SqlParameter("@PSU_CODIGO",FUsuarioTO.CodigoPoliticaSeguranca.NullAsDBNull()),
                             new SqlParameter("@USR_DATA_ULTIMO_ACESSO",FUsuarioTO.DataUltimoAcesso.NullAsDBNull()),
                             new SqlParameter("@USR_DATA_TROCA_SENHA",FUsuarioTO.DataTrocaSenha),
                             new SqlParameter("@USR_QTDE_TENTATIVAS",FUsuarioTO.ContadorTentativas),
                             new SqlParameter("@USR_EMAIL",CriptografiaMGV7.Criptografa(FUsuarioTO.Email)),
               };
        }

        public override void ValidaSalvar()
        {
            // USR_DATA is stamped with the current time on every save, before the base validation
            // runs.
            FUsuarioTO.Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Atualiza a senha do usuario na tabela tbUsuario
        /// </summary>
        /// <param name="senha">Senha do usuario</param>
        public void AtualizaSenhaUsuario(string senha)
        {
            // Keyed by login, not by code, so FUsuarioTO.Login must identify the user. The given
            // plaintext password is encrypted before it is sent.
            var parametrosSenha = new[] {
                new SqlParameter("@USR_LOGIN", FUsuarioTO.Login),
                new SqlParameter("@USR_SENHA", CriptografiaMGV7.Criptografa(senha))
            };

            Executa("atualizarSenhaEDataTrocaSenha", parametrosSenha, false);
        }

        /// <summary>
        /// Atualiza a data e hora do ultimo acesso do usuario na tabela tbUsuario
        /// </summary>
        public void AtualizaDataUltimoAcesso()
        {
            // Only the login is sent, so the stored timestamp is produced by the procedure, not by
            // this process.
            var parametrosSenha = new[] {
                new SqlParameter("@USR_LOGIN", FUsuarioTO.Login)
            };

            Executa("atualizarDataUltimoAcessoUsuario", parametrosSenha, false);
        }

        /// <summary>
        /// Consulta o usuario a partir de um login
        /// </summary>
        /// <param name="login">Login do usuario</param>
        /// <returns>UsuarioTO com base do login da pesquisa. Caso nao encontre o login retornara nulo</returns>
        public UsuarioTO ConsultaUsuarioPorLogin(string login)
        {
            // Returns null when no row matches. When a row is found, AtualizaDados also loads that
            // user into this object and raises its update event, and the caller gets a separate TO
            // built from the same row.
            UsuarioTO usuario = null;

            DataSet ds = Seleciona("selecionarPorLogin", new SqlParameter("@USR_LOGIN", login));
            if (ds.Tables.Count > 0
                &&
                ds.Tables[0].Rows.Count > 0
                )
            {
                AtualizaDados(ds);
                usuario = MontaTo(ds.Tables[0].Rows[0]);
            }
            return usuario;
        }

        /// <summary>
        /// Consulta o codigo da politica de seguranca do usuario a partir do codigo
        /// </summary>
        /// <param name="codigo">Codigo do usuario</param>
        /// <returns>Codigo politica de seguranca</returns>
        public int? ConsultaPoliticaSegurancaUsuarioPorCodigo(int codigo)
        {
            // Returns null both when no user has that code and when the user's PSU_CODIGO is NULL.
            int? politicaDeSegurancaCodigo = null;

            DataSet ds = Seleciona("selecionarCodigoPoliticaSegurancaUsuario", new SqlParameter("@USR_SEQUENCIAL", codigo));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                politicaDeSegurancaCodigo = (int?)ds.Tables[0].Rows[0]["PSU_CODIGO"].DBNullAsNull();
            }

            return politicaDeSegurancaCodigo;
        }

        /// <summary>
        /// Consulta as politicas do usuario logado
        /// </summary>
        public PoliticaSegurancaUserTO ConsultaPoliticasUsuarioLogado(string login)
        {
            UsuarioTO usuarioTO;
            // An empty login means the logged-in user. The login must not be null, because Equals
            // is called on it.
            if (login.Equals(string.Empty))
            {
                usuarioTO = ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogado);
            }
            else
            {
                // Either path loads the user into this object as a side effect of
                // ConsultaUsuarioPorLogin.
                usuarioTO = ConsultaUsuarioPorLogin(login);
            }

            if (usuarioTO == null)
            {
                // No user matched the login.
                throw new NegocioException("40999");
            }

            if (!usuarioTO.CodigoPoliticaSeguranca.HasValue)
            {
                //996 - Não foi possível concluir a operação. O usuario informado não tem política de segurança vinculada.
                throw new NegocioException("996");
            }

            // Uses NumeroUnidadeNegocio, while RetornaNomePoliticaSeguranca uses
            // CodigoLojaOuMatriz.
            PoliticaSegurancaUserNegocio psuNegocio = new PoliticaSegurancaUserNegocio(NumeroUnidadeNegocio);

            return psuNegocio.ConsultaPorCodigo(usuarioTO.CodigoPoliticaSeguranca.Value);
        }

        /// <summary>
        /// Bloqueia o usuario
        /// </summary>
        /// <param name="motivoBloqueio">Motivo do bloqueio</param>
        public void BloqueaUsuario(string motivoBloqueio)
        {
            // The audit entry is written before the update runs. Both use FUsuarioTO.Login, so the
            // user must already be loaded.
            Alnolor.MGV7.Comuns.LoggerApp.GeraLog(String.Format(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(2002300), FUsuarioTO.Login, motivoBloqueio), Componentes.Logger.CategoriaLogAplicacao.Auditoria, usuario: InformacoesMGV.CodigoUsuarioCorrente);

            var parametrosUsuario = new[] {
                            new SqlParameter("@USR_ESTADO", 2), //Status 2 recebe status de bloqueado
                            new SqlParameter("@USR_LOGIN", FUsuarioTO.Login)
                    };

            Executa("atualizarEstadoUsuario", parametrosUsuario, false);
        }

        /// <summary>
        /// Atualiza o contador de tentativas de acesso do usuario
        /// </summary>
        /// <param name="quantidade">Quantidade de tentativas</param>
        public void AtualizaContadorTentativas(int quantidade)
        {
            // Stores the given value as the new count; it does not add to the stored one.
            var parametrosUsuario = new[] {
                new SqlParameter("@USR_QTDE_TENTATIVAS", quantidade),
                new SqlParameter("@USR_LOGIN", FUsuarioTO.Login)
            };

            Executa("atualizarContadorTentativaAcessoUsuario", parametrosUsuario, false);
        }

        /// <summary>
        /// Retorna a quantidade de usuario com um determinado perfil
        /// </summary>
        /// <param name="perfilCodigo">Código do perfil</param>
        /// <returns>Quantidade de usuarios que tem determinado perfil</returns>
        public int QuantidadeUsuarioPorPerfil(string perfilCodigo)
        {
            var parametrosUsuario = new[] {
                            new SqlParameter("@PRF_CODIGO", perfilCodigo)
                    };

            // A null scalar result becomes 0. Unboxing with (int) needs the procedure to return an
            // int value, or it throws InvalidCastException.
            var retorno = ExecutaEscalar("quantidadeUsuarioPorPerfil", parametrosUsuario, false, false);

            return (int)(retorno ?? 0);
        }

        /// <summary>
        /// Verifica se um determinado perfil esta relacionado a um usuario
        /// </summary>
        public bool ExistePerfilRelacionado(string perfilCodigo, string login)
        {
            var parametrosUsuario = new[] {
                            new SqlParameter("@PRF_CODIGO", perfilCodigo),
                            new SqlParameter("@USR_LOGIN", login)
                    };

            var retorno = ExecutaEscalar("existePerfilRelacionadoComUsuario", parametrosUsuario, false, false);

            // Any nonzero scalar counts as related; null or 0 means not related.
            return (int)(retorno ?? 0) != 0;

        }

        #endregion Métodos Públicos

        #region Métodos Sobreescritos
        /// <summary>
        /// Guards run in order: deleting the current user, the default login or the last remaining
        /// record, then the sole ADM01 holder. Each refusal sets its own error code, raises the
        /// error event and returns false. For example, Codigo "7" with current user 7 stops at the
        /// first guard.
        /// </summary>
        public override bool Exclui()
        {
            int cod;
            // A non-numeric Codigo leaves cod at 0, which never matches here and skips the sync
            // below.
            if (int.TryParse(Codigo, out cod) && cod == InformacoesMGV.CodigoUsuarioCorrente)
            {
                MensagemErroCadastro = 115256.ToString();
                InvocaErroCadastro();
                return false;
            }

            if (cod > 0)
            {
                // Copies the current record's code into the TO so the checks and the audit entry
                // refer to it.
                FUsuarioTO.Codigo = cod.ToString();
            }

            //Não deixa excluir o usuário ADMING que é o usuário default do sistema e nem excluir o último registro
            if (FUsuarioTO.Login.Equals("ADMING") ||  ContaRegistros() == 1)
            {
                MensagemErroCadastro = 115253.ToString();
                InvocaErroCadastro();
                return false;
            }

            // Unlike Salva, this check does not consult the pending profile list: deleting the
            // only ADM01 holder is always refused.
            if (ExistePerfilRelacionado("ADM01", FUsuarioTO.Login) && QuantidadeUsuarioPorPerfil("ADM01") == 1)
            {
                MensagemErroCadastro = 2002047.ToString();
                InvocaErroCadastro();
                return false;
            }


            // Logged before base.Exclui, so the entry exists even if the delete then fails.
            LoggerApp.GeraLog(string.Format(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(123115), InformacoesMGV.CodigoUsuarioCorrente, FUsuarioTO.Codigo), Componentes.Logger.CategoriaLogAplicacao.Auditoria, usuario: InformacoesMGV.CodigoUsuarioCorrente);

            return base.Exclui();
        }

        #endregion Métodos Sobreescritos



        #region Métodos para Web
        /// <summary>
        /// Returns true only when at least one user has the policy. usuarios is never null on
        /// return. A non-numeric code gives an empty list and false without querying.
        /// </summary>
        public bool SelecionaTOsPelaPoliticaDeSeguranca(string codigoDaPoliticaDeSeguranca, out IEnumerable<UsuarioTO> usuarios)
        {
            bool ret = false;
            usuarios = null;
            var lista = new List<UsuarioTO>();

            int codigoPolitica;
            if (!int.TryParse(codigoDaPoliticaDeSeguranca, out codigoPolitica))
            {
                usuarios = lista;
                return ret;
            }

            string condicao = "{0} = {1}";
            // The parsed int is formatted into the filter, so "12" becomes "PSU_CODIGO = 12".
            condicao = string.Format(condicao, "PSU_CODIGO", codigoPolitica);

            DataSet tabelaUsuarios = ListaRegistros(Tabela, condicao);

            if (tabelaUsuarios != null && tabelaUsuarios.Tables != null && tabelaUsuarios.Tables.Count > 0 && tabelaUsuarios.Tables[0].Rows.Count > 0)
            {
                // Saved and restored because MontaTo overwrites Codigo for every row read.
                string codigoAtual = Codigo;
                foreach (DataRow registroAtual in tabelaUsuarios.Tables[0].Rows)
                {
                    var usuario = MontaTo(registroAtual);
                    lista.Add(usuario);
                }
                Codigo = codigoAtual;
                ret = true;
            }
            usuarios = lista;
            return ret;
        }


        #endregion


        #region Métodos de interface
        #region ICadastro

        /// <summary>
        /// The ICadastro members are implemented explicitly and each one forwards to the base
        /// class, so a call through the interface behaves like the same call on AbstractNegocio.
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
        /// Navigation and listing methods pass the given transaction and the isolation flag through
        /// unchanged.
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

        #region IAcessoBanco

        /// <summary>
        /// The IAcessoBanco members likewise forward to the base class; Salva's helper objects are
        /// given this object's Conexao through such a property.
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
        /// Opening the connection through the interface uses the same base logic that Salva calls
        /// directly.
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

        #endregion
    }
}
