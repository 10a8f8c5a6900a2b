/*
 * Maintains user records in tbUsuario through UsuarioTO objects. Rows are turned into a TO with
 * the password decrypted, and the password is encrypted again when parameters are built. Salva
 * stores the user, a password-history entry and the user's profile links inside one
 * TransactionFacade transaction. FSenhaAtual keeps the password as it was loaded, so a change can
 * be detected. Saving and deletion enforce rules that keep the ADMING login, the current user, the
 * last record and the last ADM01 administrator in place. Other members run named database
 * operations that update the password, last access, state and attempt counter for the login held
 * in FUsuarioTO.
 */
using System;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Criptografia;
using System.Collections.Generic;

namespace Alnolor.MGV6.Negocio.Persistencia {
    public class UsuarioNegocio : AbstractNegocio, IUsuarioNegocio {

        /// <summary>
        /// The user currently loaded or being edited; most commands read its Login or Codigo.
        /// </summary>
        public UsuarioTO FUsuarioTO;
        /// <summary>
        /// Profiles to link to the user on save; Salva reads it with no null check, so it must be
        /// set before saving.
        /// </summary>
        public List<PerfilUsuarioTO> FListaPerfisUsuario;
        /// <summary>
        /// Plain-text password as last loaded or saved; comparing it with FUsuarioTO.Senha shows
        /// whether the password changed.
        /// </summary>
        private string FSenhaAtual = string.Empty;

        private void ConstroiClasse() {
            this.Tabela = "tbUsuario";
            this.Chave = "USR_SEQUENCIAL";
            FUsuarioTO = new UsuarioTO();
            // Connects to the central database when the application runs in central or
            // central-store mode.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
        }
        public UsuarioNegocio() {
            ConstroiClasse();
        }
        public UsuarioNegocio(int unidadeNegocio)
            : base(unidadeNegocio) {
            ConstroiClasse();
        }

        /// <summary>
        /// Upserts a user from an imported row, with the row's login deciding between update and
        /// insert.
        /// </summary>
        public void ImportaDataRow(DataRow dados) {
            //verifica se já existe usuário com esse login
            string login = dados["USR_LOGIN"].ToString();
            // Single quotes in the login are doubled so the value stays inside its SQL string
            // literal; for example O'Neil becomes 'O''Neil'.
            DataSet ds = this.ListaRegistros(this.Chave, this.Tabela,
                "USR_LOGIN = " + String.Format("'{0}'", login.Replace("'", "''")), this.Chave,
                this.Transaction, false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                NovoRegistro = false;
                Codigo = ds.Tables[0].Rows[0][this.Chave].ToString();
                // Writes the existing key into the row because MontaTo reads Codigo from
                // USR_SEQUENCIAL.
                dados[this.Chave] = Codigo;
            } else {
                NovoRegistro = true;
                Codigo = String.Empty;
            }
            FUsuarioTO = MontaTo(dados);
            // Setting the baseline to the imported password means Salva sees no change, so no
            // history entry and no separate password update occur.
            FSenhaAtual = FUsuarioTO.Senha;
            Salva();
        }

        /// <summary>
        /// Atualiza os componentes visuais de cadastro com a collection de parâmetros passada.
        /// </summary>
        /// <param name="dados">DataSet.</param>
        public override void AtualizaDados(DataSet dados) {
            // Only the first row is used; an empty result clears the fields instead.
            if (dados.Tables[0].Rows.Count > 0) {
                DataRow row = dados.Tables[0].Rows[0];
                FUsuarioTO = MontaTo(row);
                FSenhaAtual = FUsuarioTO.Senha;
            } else {
                this.LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }

        internal override void Insere() {
            InsereComAutoincremento();
        }

        /// <summary>
        /// Looks for ADM01 in the pending profile list, not in the database.
        /// </summary>
        private bool ExistePerfilAdmin() {
            for (int i = 0; i < FListaPerfisUsuario.Count; i++) {
                if (FListaPerfisUsuario[i].CodigoPerfil.Equals("ADM01"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Refuses to save when the user is in the database as the only ADM01 holder and the
        /// pending profiles drop ADM01, which would leave no administrator.
        /// </summary>
        public override bool Salva() {
            // Verifica a quantidade de usuários com o perfil ADM
            if (ExistePerfilRelacionado("ADM01", FUsuarioTO.Login) && QuantidadeUsuarioPorPerfil("ADM01") == 1 && !ExistePerfilAdmin()) {
                this.MensagemErroCadastro = 2002048.ToString();
                this.InvocaErroCadastro();

                return false;
            }

            // Gets or joins the transaction shared through this object's connection, so work
            // started elsewhere on it is included.
            TransactionFacade Transacao = TransactionFacade.ObtemInstancia(this);
            bool retorno = false;

            try {
                // Keeps the new-record flag as it was before base.Salva runs, for the password
                // check that follows the save.
                bool Novo = this.NovoRegistro;
                this.AbreConexao();
                Transacao.BeginTransaction();
                Transacao.Adiciona(this);

                // The profile-link object shares this connection and is enlisted, so its deletes
                // and inserts belong to the same transaction.
                PerfisDoUsuarioNegocio Perfis = new PerfisDoUsuarioNegocio(this.NumeroUnidadeNegocio);
                Perfis.Conexao = this.Conexao;
                Transacao.Adiciona(Perfis);

                //gravar o historico de senha mesmo sem logar novamente
                if (NovoRegistro == false && FUsuarioTO.Senha != FSenhaAtual) {
                    // An edited user whose password changed gets the old password recorded in the
                    // history before the user row is written.
                    SenhaNegocio senha = new SenhaNegocio(this.NumeroUnidadeNegocio);
                    senha.Conexao = this.Conexao;
                    Transacao.Adiciona(senha);
                    senha.Login = FUsuarioTO.Login;
                    senha.SenhaAtual = FSenhaAtual;
                    senha.AtualizaHistoricoSenhas(FUsuarioTO);
                }

                if (base.Salva()) {
                    // New users skip this step, since the insert already stored the password.
                    if (!Novo && FUsuarioTO.Senha != FSenhaAtual) {
                        AtualizaSenhaUsuario(FUsuarioTO.Senha);
                    }
                    FSenhaAtual = FUsuarioTO.Senha;
                    // Profile links are replaced outright: every existing link is deleted, then
                    // one link is inserted per entry in FListaPerfisUsuario.
                    Perfis.ExcluirTodosPerfisDoUsuario(Convert.ToInt32(Codigo));
                    // One TO is reused for every profile, with its fields overwritten before each
                    // insert.
                    PerfisDoUsuarioTO perfis = new PerfisDoUsuarioTO();
                    foreach (var p in FListaPerfisUsuario) {
                        perfis.UserSequencial = Convert.ToInt32(Codigo);
                        perfis.PerfilSequencial = Convert.ToInt32(p.Codigo);
                        Perfis.FPerfisDoUsuarioTO = perfis;
                        Perfis.NovoRegistro = true;
                        Perfis.Salva();
                    }

                    // Commits only if this call holds the outermost transaction level.
                    Transacao.CommitTransaction();
                    retorno = true;
                } else {
                    // A false return from base.Salva discards the history entry written above.
                    Transacao.RollBackTransaction();
                }
            } catch (SqlException ex) {
                // Database errors roll back and go to TrataErro, so Salva returns false rather
                // than throwing.
                Transacao.RollBackTransaction();

                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
            } catch (Exception exx) {
                Transacao.RollBackTransaction();

                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exception, exx, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                // Other errors are reported through the error event and rethrown only if no
                // handler takes them.
                this.MensagemErroCadastro = exx.Message;
                if (!this.ChamaErroEvento())
                    throw exx;
            } finally {
                // Runs on success and failure alike, after the commit or rollback.
                this.FinalizaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Monta o TO do usuário a partir da linha de dados.
        /// </summary>
        /// <param name="drAtual">DataRow.</param>
        /// <returns>UsuarioTO.</returns>
        private UsuarioTO MontaTo(DataRow drAtual) {
            // Besides building the TO, this sets this.Codigo from the row, which callers reading
            // several rows must save and restore.
            var user = new UsuarioTO();

            Codigo = drAtual["USR_SEQUENCIAL"].ToString();
            user.Codigo = Codigo;
            user.Login = Convert.ToString(drAtual["USR_LOGIN"]);
            user.Senha = Convert.ToString(drAtual["USR_SENHA"]);
            // The stored password is encrypted; the TO holds the plain text.
            user.Senha = CriptografiaMGV6.Descriptografa(user.Senha);
            user.Informacao = Metodos.DBNullAsString(drAtual["USR_INFORMACAO"]);
            user.Estado = Convert.ToInt32(drAtual["USR_ESTADO"]);
            user.Data = Convert.ToDateTime(drAtual["USR_DATA"]);
            user.Nome = Metodos.DBNullAsString(drAtual["USR_NOME"]);
            // DBNull becomes null for the nullable policy code and last-access date.
            user.CodigoPoliticaSeguranca = (int?)Metodos.DBNullAsNull(drAtual["PSU_CODIGO"]);
            user.DataUltimoAcesso = (DateTime?)Metodos.DBNullAsNull(drAtual["USR_DATA_ULTIMO_ACESSO"]);
            user.DataTrocaSenha = Convert.ToDateTime(drAtual["USR_DATA_TROCA_SENHA"]);
            // Some queries return no attempt-count column, and in that case ContadorTentativas is
            // left at its default. When the column is present, a DBNull value reads as 0.
            if (drAtual.Table.Columns.Contains("USR_QTDE_TENTATIVAS"))
                user.ContadorTentativas = Convert.ToInt32(Metodos.DBNullAsNull(drAtual["USR_QTDE_TENTATIVAS"]));

            return user;
        }

        /// <summary>
        ///  Limpa os campos do componetes da aplicação.
        /// </summary>
        public override void LimpaCampos() {
            Codigo = String.Empty;
            ValorPadrao();
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Resets FUsuarioTO in place and returns it; both dates are set to the current time.
        /// </summary>
        public UsuarioTO ValorPadrao() {
            FUsuarioTO.Codigo = string.Empty;
            FUsuarioTO.Login = string.Empty;
            FUsuarioTO.Senha= string.Empty;
            FUsuarioTO.Informacao= string.Empty;
            FUsuarioTO.Estado= 0;
            FUsuarioTO.Data= System.DateTime.Now;
            FUsuarioTO.Nome = string.Empty;
            FUsuarioTO.CodigoPoliticaSeguranca= null;
            FUsuarioTO.DataUltimoAcesso= null;
            FUsuarioTO.DataTrocaSenha = System.DateTime.Now;
            return FUsuarioTO;
        }

        /// <summary>
        /// Obtém os parâmetros do SqlCommand.
        /// </summary>
        /// <returns>Lista de Parâmetros.</returns>
        protected override SqlParameter[] ObtemParametros() {
            // Builds the 11 parameters for the table's save commands, in column order.
            SqlParameter[] parametros = new SqlParameter[11];
            parametros[0] = new SqlParameter("@USR_SEQUENCIAL", this.FUsuarioTO.Codigo);
            parametros[1] = new SqlParameter("@USR_LOGIN", FUsuarioTO.Login);
            // Encrypts the password here, so the stored value never holds plain text.
            parametros[2] = new SqlParameter("@USR_SENHA", CriptografiaMGV6.Criptografa(FUsuarioTO.Senha));
            parametros[3] = new SqlParameter("@USR_INFORMACAO", FUsuarioTO.Informacao);
            parametros[4] = new SqlParameter("@USR_ESTADO", FUsuarioTO.Estado);
            parametros[5] = new SqlParameter("@USR_DATA", FUsuarioTO.Data);
            parametros[6] = new SqlParameter("@USR_NOME", FUsuarioTO.Nome);
            // Null policy code and null last-access date are sent as DBNull.
            parametros[7] = new SqlParameter("@PSU_CODIGO", Alnolor.Componentes.Metodos.NullAsDBNull(FUsuarioTO.CodigoPoliticaSeguranca));
            parametros[8] = new SqlParameter("@USR_DATA_ULTIMO_ACESSO", Alnolor.Componentes.Metodos.NullAsDBNull(FUsuarioTO.DataUltimoAcesso));
            parametros[9] = new SqlParameter("@USR_DATA_TROCA_SENHA", FUsuarioTO.DataTrocaSenha);
            parametros[10] = new SqlParameter("@USR_QTDE_TENTATIVAS", FUsuarioTO.ContadorTentativas);


            return parametros;
        }

        /// <summary>
        /// Atualiza a data do usuário e chama o método de
        /// validação da classe mãe.
        /// </summary>
        public override void ValidaSalvar() {
            // Stamps the record date with the current time on every save.
            FUsuarioTO.Data = System.DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Looks up the user by FUsuarioTO.Login, not by the key, and stores the encrypted password
        /// through the operation that also sets the password-change date.
        /// </summary>
        public void AtualizaSenhaUsuario(String senha) {

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@USR_LOGIN", FUsuarioTO.Login);
            parametros[1] = new SqlParameter("@USR_SENHA", CriptografiaMGV6.Criptografa(senha));

            this.Executa("atualizarSenhaEDataTrocaSenha", parametros, false);
        }
        public void AtualizaDataUltimoAcesso() {

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@USR_LOGIN", FUsuarioTO.Login);

            this.Executa("atualizarDataUltimoAcessoUsuario", parametros, false);
        }

        /// <summary>
        /// Loads the user into this object, raising its data-updated event, and also returns a
        /// separate TO; returns null when the login is unknown.
        /// </summary>
        public UsuarioTO ConsultaUsuarioPorLogin(string login) {
            UsuarioTO usuario = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@USR_LOGIN", login);
            DataSet ds = this.Seleciona("selecionarPorLogin", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                this.AtualizaDados(ds);
                usuario = this.MontaTo(ds.Tables[0].Rows[0]);
            }
            return usuario;
        }


        /*Retorna as políticas de segurança do usuário informado ou, se vazio, do usuário logado.
        */
        public PoliticaSegurancaUserTO ConsultaPoliticasUsuarioLogado(string login) {
            // An empty login means the logged-in user. If no user is found, it is treated as a
            // user with no security policy.
            var user = login.Equals(string.Empty) ? ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogado) : ConsultaUsuarioPorLogin(login);
            // A missing user and a user without a policy both give error code 996.
            if (user == null || user.CodigoPoliticaSeguranca == null) {
                throw new NegocioException("996");
            }
            // Reads the policy from the same business unit as this object.
            PoliticaSegurancaUserNegocio psun = new PoliticaSegurancaUserNegocio(this.NumeroUnidadeNegocio);
            PoliticaSegurancaUserTO psu = psun.ConsultaPorCodigo((int)user.CodigoPoliticaSeguranca);
            return psu;
        }

        /// <summary>
        /// Atualiza o estado do usuário.
        /// </summary>
        public void BloqueaUsuario() {

            SqlParameter[] parametros = new SqlParameter[2];
            // Blocks the user named by FUsuarioTO.Login by setting its state.
            parametros[0] = new SqlParameter("@USR_ESTADO", (int)EstadoUsuario.Bloqueado);
            parametros[1] = new SqlParameter("@USR_LOGIN", FUsuarioTO.Login);

            this.Executa("atualizarEstadoUsuario", parametros, false);
        }

        /// <summary>
        /// Atualiza o contador de tentativas.
        /// </summary>
        /// <param name="quantidade">Quantidade de tentativas.</param>
        public void AtualizaContadorTentativas(int quantidade) {

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@USR_QTDE_TENTATIVAS", quantidade);
            parametros[1] = new SqlParameter("@USR_LOGIN", FUsuarioTO.Login);

            this.Executa("atualizarContadorTentativaAcessoUsuario", parametros, false);
        }

        /// <summary>
        /// Counts the users linked to a profile; a null scalar counts as 0, and any other result
        /// must be a boxed int.
        /// </summary>
        public int QuantidadeUsuarioPorPerfil(string perfilCodigo) {

            int cont = 0;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@PRF_CODIGO", perfilCodigo);
            object quantidade = this.ExecutaEscalar("quantidadeUsuarioPorPerfil", parametros, false, false);
            cont = quantidade == null ? 0 : (int)quantidade;

            return cont;
        }

        public bool ExistePerfilRelacionado(string perfilCodigo, string login) {
            bool existe = false;
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@PRF_CODIGO", perfilCodigo);
            parametros[1] = new SqlParameter("@USR_LOGIN", login);
            object quantidade = this.ExecutaEscalar("existePerfilRelacionadoComUsuario", parametros, false, false);
            // Any nonzero count from the query means the login holds the profile.
            existe = ((quantidade == null ? 0 : (int)quantidade) != 0);

            return existe;
        }

        /// <summary>
        /// Exclui o usuário, exceto o usuário corrente, o ADMING, o último registro
        /// ou o último usuário com perfil de administrador.
        /// </summary>
        public override bool Exclui() {
            // Rules are checked in order: the current user, then the ADMING login or a single
            // remaining record, then the last ADM01 holder.
            int codUsuario;
            if (Int32.TryParse(Codigo, out codUsuario) && codUsuario == InformacoesMGV.CodigoUsuarioCorrente) {
                this.MensagemErroCadastro = 115256.ToString();
                this.InvocaErroCadastro();
                return false;
            }
            else {

                // A Codigo that is not a number leaves codUsuario at 0, and FUsuarioTO.Codigo is
                // then left unchanged.
                if (codUsuario > 0)
                    FUsuarioTO.Codigo = codUsuario.ToString();

                // ContaRegistros() == 1 blocks deleting the only user left.
                if (FUsuarioTO.Login.Equals("ADMING") || this.ContaRegistros() == 1) {
                    this.MensagemErroCadastro = 115253.ToString();
                    this.InvocaErroCadastro();

                    return false;
                } else if (ExistePerfilRelacionado("ADM01", FUsuarioTO.Login) && QuantidadeUsuarioPorPerfil("ADM01") == 1) {
                    this.MensagemErroCadastro = 2002047.ToString();
                    this.InvocaErroCadastro();

                    return false;
                } else

                    return base.Exclui();
            }
        }

        /// <summary>
        /// Coloca os usuarios de uma politica especifca em uma lista de usuarios
        /// que e retornada como parametro.
        /// </summary>
        /// <param name="codigoDaPoliticaDeSeguranca"> codigo da politica de segurança.</param>
        /// <returns>Retorna um bool com indicando se achou os usuários ou não. Mais importante é a lista de usuários.</returns>
        public bool SelecionaTOsPelaPoliticaDeSeguranca(string codigoDaPoliticaDeSeguranca, out IEnumerable<UsuarioTO> usuarios) {
            // usuarios is never null on return; the result is true only when at least one user
            // matches.
            bool retorno = false;
            usuarios = null;
            List<UsuarioTO> listaTemp = new List<UsuarioTO>();
            int codigoPolitica;
            // A non-numeric code returns an empty list without querying.
            if (!int.TryParse(codigoDaPoliticaDeSeguranca, out codigoPolitica)) {
                usuarios = listaTemp;
                return retorno;
            }
            string sqlWhere = "{0} = {1}";
            // The filter is built from the parsed integer, so only digits reach the SQL text; for
            // example "7" gives PSU_CODIGO = 7.
            sqlWhere = string.Format(sqlWhere, "PSU_CODIGO", codigoPolitica);
            var dsUsuarios = this.ListaRegistros(Tabela, sqlWhere, false);
            if (dsUsuarios != null && dsUsuarios.Tables != null && dsUsuarios.Tables.Count > 0 && dsUsuarios.Tables[0].Rows.Count > 0) {
                // MontaTo overwrites Codigo for each row, so the loaded user's code is saved here
                // and restored after the loop.
                string codigoAtual = Codigo;
                foreach (DataRow dr in dsUsuarios.Tables[0].Rows) {
                    UsuarioTO to = this.MontaTo(dr);
                    listaTemp.Add(to);
                }
                Codigo = codigoAtual;
                retorno = true;
            }
            usuarios = listaTemp;
            return retorno;
        }
    }//Final da classe
}
