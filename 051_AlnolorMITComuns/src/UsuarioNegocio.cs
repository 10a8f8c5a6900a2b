/*
 * Handles the user table: it loads, saves and deletes users, checks logins against the user's
 * security policy, and validates password changes. Rows become UsuarioVO objects in MontaTo, which
 * also sets the inherited Codigo and decrypts the stored password. ObtemParametros encrypts the
 * password again on the way back. Salva runs the base save and a rebuild of the user's profile
 * links in one transaction, then records the old password in the history if it changed.
 * ValidaDadosAcesso checks the lockout state, the password, first access and expiry in a fixed
 * order. Only on success does it publish the user and permissions into the shared InformacoesMIT
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns {
    public class UsuarioNegocio : CadastroBaseMIT {
        #region Atributos

        /// <summary>
        /// The record being edited. It is replaced by AtualizaDados, LimpaCampos and MontaTo, and
        /// its fields are what ObtemParametros binds when saving.
        /// </summary>
        public UsuarioVO Entidade;
        /// <summary>
        /// Profiles that Salva writes as the user's full set of profile links. It must be non-null
        /// before Salva, because the foreach over it throws otherwise, and that exception rolls the
        /// transaction back.
        /// </summary>
        public List<PerfilUsuarioVO> ListaPerfisUsuario;

        /// <summary>
        /// The decrypted password as last loaded or saved. Salva compares Entidade.Senha against it
        /// to detect a password change, so it must be refreshed after every load and every
        /// successful save.
        /// </summary>
        private string _SenhaAtual = string.Empty;

        #endregion
        public UsuarioNegocio() {
            Entidade = new UsuarioVO();
            SQLOBJ = new BD_SQL.Tabela.tbUsuario();

            Tabela = SQLOBJ.Nome;
            Chave = "USR_SEQUENCIAL";
        }

        #region Métodos
        public override void LimpaCampos() {
            Codigo = string.Empty;
            Entidade = ValorPadrao();

            // Resets Codigo before raising the empty-record event, so handlers see a cleared key.
            InvocaCadastroVazio();
        }

        public UsuarioVO ValorPadrao() {
            var to = new UsuarioVO();

            to.Sequencial = 0;
            to.Login = string.Empty;
            to.Senha = string.Empty;
            to.Informacao = string.Empty;
            to.Estado = SimNaoEnum.Nao;
            to.Data = DateTime.Now;
            to.Nome = string.Empty;
            to.CodigoPoliticaSeguranca = null;
            to.DataUltimoAcesso = null;
            to.DataTrocaSenha = DateTime.Now;
            to.QuantidadeAcessosInvalidos = 0;

            return to;
        }

        /// <summary>
        /// Binds one parameter per column. The password is encrypted here, and the nullable policy
        /// code, last-access date and e-mail become DBNull when they are null.
        /// </summary>
        protected override SqlParameter[] ObtemParametros() {
            var paramS = new SqlParameter[12];

            paramS[0] = new SqlParameter("USR_SEQUENCIAL", Entidade.Sequencial);
            paramS[1] = new SqlParameter("USR_LOGIN", Entidade.Login);
            paramS[2] = new SqlParameter("USR_SENHA", CriptografiaHelper.CriptografaSenha(Entidade.Senha));
            paramS[3] = new SqlParameter("USR_INFORMACAO", Entidade.Informacao);
            paramS[4] = new SqlParameter("USR_ESTADO", (int)Entidade.Estado);
            paramS[5] = new SqlParameter("USR_DATA", Entidade.Data);
            paramS[6] = new SqlParameter("USR_NOME", Entidade.Nome);
            paramS[7] = new SqlParameter("PSU_CODIGO", (Entidade.CodigoPoliticaSeguranca).NullAsDBNull());
            paramS[8] = new SqlParameter("USR_DATA_ULTIMO_ACESSO", (Entidade.DataUltimoAcesso).NullAsDBNull());
            paramS[9] = new SqlParameter("USR_DATA_TROCA_SENHA", (Entidade.DataTrocaSenha));
            paramS[10] = new SqlParameter("USR_QTDE_TENTATIVAS", Entidade.QuantidadeAcessosInvalidos);
            paramS[11] = new SqlParameter("USR_EMAIL", (Entidade.Email).NullAsDBNull());

            return paramS;
        }

        public override void AtualizaDados(DataSet dados) {
            if (dados.Tables[0].Rows.Count > 0) {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Entidade = MontaTo(drAtual);
                // Caches the loaded password so a later Salva can tell whether the user typed a
                // new one.
                _SenhaAtual = Entidade.Senha;
            }
            else {
                // No row clears the record, which raises the empty-record event before the
                // updated-data event below.
                LimpaCampos();
            }

            InvocaDadoAtualizado();
        }

        private UsuarioVO MontaTo(DataRow drAtual) {
            var to = new UsuarioVO();

            // Side effect: Codigo takes this row's key. SelecionaTodos and ConsultaUsuarioPorLogin
            // go through here too, so they also change the current Codigo.
            Codigo = drAtual["USR_SEQUENCIAL"].ToString();
            to.Sequencial = Convert.ToInt32(Codigo);
            to.Login = Convert.ToString(drAtual["USR_LOGIN"]);
            to.Senha = Convert.ToString(drAtual["USR_SENHA"]);
            // The column holds the encrypted form. It is decrypted with the connection string, so
            // Entidade.Senha and VerificaSenha work on plain text.
            to.Senha = CriptografiaHelper.DescriptografaSenha(to.Senha, StringConexao);
            to.Informacao = (drAtual["USR_INFORMACAO"]).DBNullAsString();
            to.Estado = (SimNaoEnum)Convert.ToInt32(drAtual["USR_ESTADO"]);
            to.Data = Convert.ToDateTime(drAtual["USR_DATA"]);
            to.Nome = (drAtual["USR_NOME"]).DBNullAsString();
            to.Email = (drAtual["USR_EMAIL"]).DBNullAsString();
            to.CodigoPoliticaSeguranca = (int?)(drAtual["PSU_CODIGO"]).DBNullAsNull();
            to.DataUltimoAcesso = (DateTime?)(drAtual["USR_DATA_ULTIMO_ACESSO"]).DBNullAsNull();
            to.DataTrocaSenha = Convert.ToDateTime(drAtual["USR_DATA_TROCA_SENHA"]);
            to.QuantidadeAcessosInvalidos = Convert.ToInt32(drAtual["USR_QTDE_TENTATIVAS"]);

            return to;
        }

        public List<UsuarioVO> SelecionaTodos() {

            var dsTabelas = Seleciona(SQLOBJ.QuerySelecionaTodos);
            var lista = new List<UsuarioVO>();

            // With no result table the list comes back empty. Otherwise there is one VO per row,
            // and Codigo ends up with the last row's key.
            if (dsTabelas.Tables.Count > 0) {
                foreach (DataRow drAtual in dsTabelas.Tables[0].Rows) {
                    lista.Add(MontaTo(drAtual));
                }
            }

            return lista;
        }

        public void AtualizaSenhaUsuario(UsuarioVO usuario, string senhaAtual, string novaSenha) {
            var paramS = new SqlParameter[2];

            paramS[0] = new SqlParameter("USR_LOGIN", usuario.Login);
            paramS[1] = new SqlParameter("USR_SENHA", CriptografiaHelper.CriptografaSenha(novaSenha));

            // Only the encrypted new password and the server-side change date are written. The
            // date restarts the expiry count that ValidaDadosAcesso reads from DataTrocaSenha.
            Executa("Update tbusuario set USR_DATA_TROCA_SENHA = getDate(), USR_SENHA = @USR_SENHA where (usr_login = @USR_LOGIN)", paramS);

            // The caller's current password goes into the history after the update, so ValidaSenha
            // can reject it later.
            RegistraHistoricoSenha(senhaAtual, usuario.Sequencial);
        }

        public void AtualizaAcessoInvalido(string strLogin) {
            var paramS = new SqlParameter[1];

            paramS[0] = new SqlParameter("USR_LOGIN", strLogin);

            // The counter is incremented in SQL, so the in-memory VO still holds the value from
            // before the increment.
            Executa("Update tbusuario set USR_QTDE_TENTATIVAS = USR_QTDE_TENTATIVAS + 1 where usr_login = @USR_LOGIN", paramS);
        }

        public void ZerarAcessoInvalido(string strLogin) {
            var paramS = new SqlParameter[1];

            paramS[0] = new SqlParameter("USR_LOGIN", strLogin);

            Executa("Update tbusuario set USR_QTDE_TENTATIVAS = 0 where usr_login = @USR_LOGIN", paramS);
        }

        public void AtualizaDataUltimoAcesso(string strlogin) {
            var paramS = new SqlParameter[1];

            paramS[0] = new SqlParameter("USR_LOGIN", strlogin);

            Executa("Update tbusuario set USR_DATA_ULTIMO_ACESSO = getDate() where usr_login = @USR_LOGIN", paramS);
        }

        public UsuarioVO ConsultaUsuarioPorLogin(string login) {
            UsuarioVO to = null;
            DataSet dsTabelas;
            SqlParameter[] paramS = new SqlParameter[1];

            paramS[0] = new SqlParameter("USR_LOGIN", login);

            dsTabelas = Seleciona("Select * from tbUsuario where USR_LOGIN = @USR_LOGIN", paramS);

            // Returns null when the login is absent or no table comes back, and callers test for
            // that null.
            if (dsTabelas.Tables.Count > 0 && dsTabelas.Tables[0].Rows.Count > 0) {
                to = MontaTo(dsTabelas.Tables[0].Rows[0]);
            }
            return to;
        }

        private void RegistraHistoricoSenha(string senha, int CodigoUsuario) {
            using (HistoricoSenhasUsuarioNegocio bo = new HistoricoSenhasUsuarioNegocio()) {
                // Links the history object to this instance before the connection is opened. A
                // failed history update is rethrown as the history object's own exception, and the
                // connection is closed even then.
                bo.LinkCadastroMIT(this);
                AbreConexao();
                try {
                    if (!bo.AtualizaHistoricoSenhas(senha, CodigoUsuario)) throw (bo.UltimaExcecao);
                }
                finally {
                    FechaConexao();
                }
            }
        }

        /// <summary>
        /// Returns true only when the base save, the removal of old profile links and the insert of
        /// every listed profile all succeed and commit. Any exception is turned into
        /// MensagemErroCadastro plus the error event, and false is returned.
        /// </summary>
        public override bool Salva() {
            UltimaExcecao = null;
            bool retorno = false;
            Transacao = null;

            try {
                AbreConexao();
                // The base save and the profile object share this open connection and transaction,
                // and the finally block sets the disconnected mode back.
                TrabalharDesconectado = false;
                Transacao = Conexao.BeginTransaction();

                // Read before base.Salva so the password-history check below knows whether the
                // save started as an insert.
                bool novoCadastro = NovoRegistro;

                if (base.Salva()) {
                    using (PerfisDoUsuarioNegocio bo = new PerfisDoUsuarioNegocio()) {
                        bo.Conexao = Conexao;
                        bo.Transacao = Transacao;

                        // The links are deleted and then re-inserted from ListaPerfisUsuario, so
                        // the list replaces the stored set instead of being merged with it.
                        bo.ExcluirTodosPerfisDoUsuario(Convert.ToInt32(Codigo));

                        //Alimenta o vo dos perfis do usuário com o codigo da tela
                        var entidadeAtual = new PerfisDoUsuarioVO();
                        // One PerfisDoUsuarioVO instance is reused, with its fields overwritten on
                        // each pass. NovoRegistro is set again on each pass so every profile is
                        // inserted, and the first failure aborts the transaction.
                        foreach (PerfilUsuarioVO perfilAtual in ListaPerfisUsuario) {
                            entidadeAtual.UserSequencial = Convert.ToInt32(Codigo);
                            entidadeAtual.PerfilSequencial = Convert.ToInt32(perfilAtual.Sequencial);
                            bo.Entidade = entidadeAtual;
                            bo.NovoRegistro = true;
                            if (!bo.Salva()) throw bo.UltimaExcecao;
                        }
                    }
                    Transacao.Commit();
                    // Nulling the transaction after the commit keeps the catch block from rolling
                    // back committed work if the history step then fails.
                    Transacao = null;
                    // History is written only for existing users whose password differs from the
                    // one loaded. It runs after the commit, so it is outside the transaction.
                    if (!novoCadastro && Entidade.Senha != _SenhaAtual) {
                        RegistraHistoricoSenha(_SenhaAtual, Entidade.Sequencial);
                    }
                    _SenhaAtual = Entidade.Senha;
                    retorno = true;
                }
                else {
                    // A base failure carrying an exception is rethrown so the catch reports it.
                    // Otherwise the transaction is simply rolled back and false is returned.
                    if (UltimaExcecao != null) throw UltimaExcecao;
                    Transacao.Rollback();
                }
            }
            catch (System.Exception ex) {
                MensagemErroCadastro = ex.Message;
                if (Transacao != null) Transacao.Rollback();
                InvocaErroCadastro();
            }
            finally {
                TrabalharDesconectado = true;
                FechaConexao();
            }
            return retorno;
        }

        public override bool Exclui() {
            using (Configuracao configuracaoBo = new Configuracao()) {
                configuracaoBo.Primeiro(null);
                // When access control is on and exactly one user record exists, deletion is
                // refused, so the table is never left empty.
                if (configuracaoBo.Entidade.ControleAcessoAtivado && QuantidadeRegistros(null) == 1) {
                    MensagemErroCadastro = "Com o controle de acesso ativo, não é possível eliminar todos os usuários.";
                    InvocaErroCadastro();
                    return false;
                }
            }

            // Deleting the currently logged-in user is refused as well. Only when both checks pass
            // does the base delete run.
            if (Convert.ToInt32(Entidade.Sequencial) ==
                InformacoesMIT.ObtemIdUserLogado()) {
                MensagemErroCadastro = "Não é possível excluir o usuário logado.";
                InvocaErroCadastro();
                return false;
            }


            return base.Exclui();
        }

        public PoliticaSegurancaUserVO ConsultaPoliticasUsuarioLogado(string login) {
            var usuarioTO = ConsultaUsuarioPorLogin(login);
            // A user without a policy code cannot be checked, so an exception naming the login is
            // thrown.
            if (!usuarioTO.CodigoPoliticaSeguranca.HasValue) {
                throw new System.Exception("Políticas de segurança não cadastradas para o login "
                    + login);
            }
            using (PoliticaSegurancaUserNegocio politicasBO = new PoliticaSegurancaUserNegocio()) {
                politicasBO.StringConexao = StringConexao;

                var politicasTO = politicasBO.ConsultaPorCodigo(usuarioTO.CodigoPoliticaSeguranca.Value);

                return politicasTO;
            }
        }

        public void BloqueaUsuario(string login) {
            var paramS = new SqlParameter[2];

            // SimNaoEnum.Sim in USR_ESTADO marks the login as blocked, which is the value
            // ValidaDadosAcesso treats as loginBloqueado.
            paramS[0] = new SqlParameter("USR_ESTADO", (int)SimNaoEnum.Sim);
            paramS[1] = new SqlParameter("USR_LOGIN", login);


            Executa("Update tbusuario set usr_estado = @USR_ESTADO where usr_login = @USR_LOGIN",
                paramS);
        }

        public void DesbloqueaUsuario(string login) {
            var paramS = new SqlParameter[2];

            paramS[0] = new SqlParameter("USR_ESTADO", (int)SimNaoEnum.Nao);
            paramS[1] = new SqlParameter("USR_LOGIN", login);

            Executa("Update tbusuario set usr_estado = @USR_ESTADO where usr_login = @USR_LOGIN",
                paramS);

            // Unblocking also resets the failed-attempt counter, so the user gets the policy's
            // full number of tries again.
            ZerarAcessoInvalido(login);
        }

        public static bool UsuarioUnicoConfigurado() {
            using (UsuarioNegocio usrBO = new UsuarioNegocio()) {
                // True for zero or one user records.
                return usrBO.QuantidadeRegistros(null) <= 1;
            }
        }

        /// <summary>
        /// Returns true when the date is not after today and either it falls on another day with an
        /// hour not later than the current hour, or it is before yesterday. Otherwise it returns
        /// false.
        /// </summary>
        private bool ValidaData(DateTime data) {
            var dataAtual = DateTime.Now;

            if (data.Hour - dataAtual.Hour <= 0
                && !data.Date.Equals(dataAtual.Date) || data.Date < dataAtual.Date.AddDays(-1))
                return !(data.Date > dataAtual.Date);

            return false;
        }

        /// <summary>
        /// retorna vazio caso senha valida, caso contrario caso senha invalida retorna explicando o motivo 
        /// </summary>
        public string ValidaSenha(string senhaAnterior, string senhaNova, string senhaConfirmacao, string login, int CodigoPolitica, bool trocaSenha = true) {
            // Checks run in order and the first failing rule's message is returned. An empty
            // string means every rule passed.
            bool validarTrocaSenha = trocaSenha;
            var politicasBO = new PoliticaSegurancaUserNegocio();
            politicasBO.StringConexao = StringConexao;

            var politicasTO = politicasBO.ConsultaPorCodigo(CodigoPolitica);

            if (senhaAnterior.Equals(senhaNova)) {
                // A new password equal to the old one skips the history and minimum-interval
                // checks, but the length, confirmation and current-password checks still apply.
                validarTrocaSenha = false;
            }

            if (senhaNova.Length < politicasTO.TamanhoMinimo) {
                return string.Format("Senha é menor que o tamanho mínimo requerido de {0} dígitos.",
                                         politicasTO.TamanhoMinimo);
            }

            // A blank confirmation skips the match check. Otherwise the match is case-sensitive
            // only when the policy demands it.
            if (senhaConfirmacao.Trim().Length > 0) {
                if (!politicasTO.CaractereMaisculoMinusculo) {
                    if (!senhaNova.ToUpper().Equals(senhaConfirmacao.ToUpper()))
                        return "Senha e confirmação de senha não são iguais.";
                }
                else {
                    if (!senhaNova.Equals(senhaConfirmacao))
                        return "Senha e confirmação de senha não são iguais.";
                }
            }

            // When the policy disallows letters, the new password must pass
            // FuncoesGerais.IsNumeric.
            if (!politicasTO.SenhaAlfa) {
                if (!FuncoesGerais.IsNumeric(senhaNova)) {
                    return "Não são permitidos caracteres alfanuméricos na senha.";
                }
            }

            // The current password is verified only when the login exists; an unknown login skips
            // this check.
            if (trocaSenha) {
                using (var usuarioBO = new UsuarioNegocio()) {
                    usuarioBO.StringConexao = StringConexao;
                    UsuarioVO usuarioTO = usuarioBO.ConsultaUsuarioPorLogin(login);
                    if (usuarioTO != null) {
                        if (!VerificaSenha(senhaAnterior, usuarioTO, politicasTO)) return "A senha atual informada não é valida.";
                    }
                }
            }

            if (validarTrocaSenha) {
                var histBO = new HistoricoSenhasUsuarioNegocio();
                histBO.StringConexao = StringConexao;
                // Only the last NumeroSenhas history entries are compared, and a match is rejected
                // only when UtilizaHistoricoSenha is set.
                var historicoTO = histBO.ConsultaHistorico(politicasTO.NumeroSenhas, login);

                if (historicoTO.Count > 0)
                    foreach (var to in historicoTO) {
                        if (to.SenhaAnterior.Equals(senhaNova) && (politicasTO.UtilizaHistoricoSenha))
                            return "Esta senha já foi utilizada anteriormente.";
                    }
                if (politicasTO.NaoPermitirRecadastroDia) {

                    // The first entry of a broad history query supplies the change date that
                    // ValidaData judges.
                    var histTO = histBO.ConsultaHistorico(999, login);
                    if (histTO.Count > 0) {
                        var ultimaAlteracao = histTO[0].Data;
                        if (!(ValidaData(ultimaAlteracao))) return "Tempo mínimo para uma nova alteração de senha, não foi ultrapassado.";
                    }
                }
            }
            return string.Empty;
        }

        public bool VerificaSenha(string senha, UsuarioVO usuario, PoliticaSegurancaUserVO politicasTO) {
            var senhaValida = false;

            // The comparison is exact when the policy sets case sensitivity, and otherwise ignores
            // case by upper-casing both sides.
            if (politicasTO.CaractereMaisculoMinusculo)
                senhaValida = usuario.Senha.Equals(senha);
            else
                senhaValida = usuario.Senha.ToUpper().Equals(senha.ToUpper());
            return senhaValida;
        }

        public enum RetornoValidacaoLoginEnum {
            valido,
            loginInvalido,
            loginBloqueado,
            senhaInvalida,
            senhaInvalidaLoginSeraBloqueado,
            primeiroAcesso,
            senhaExpirada
        }

        /// <summary>
        /// Checks run in order: unknown login, blocked, wrong password, first access, expiry. Any
        /// of them except valido leaves InformacoesMIT.UsuarioLogado null.
        /// </summary>
        public RetornoValidacaoLoginEnum ValidaDadosAcesso(string login, string senha, out int diasParaExpirarSenha) {
            InformacoesMIT.UsuarioLogado = null;
            diasParaExpirarSenha = 0;
            var usuarioTO = ConsultaUsuarioPorLogin(login);

            if (usuarioTO == null)
                return RetornoValidacaoLoginEnum.loginInvalido;

            if (usuarioTO.Estado == SimNaoEnum.Sim)
                return RetornoValidacaoLoginEnum.loginBloqueado;

            // Throws when the user has no policy code, so a login without a policy ends in an
            // exception rather than a result code.
            var politicasTO = ConsultaPoliticasUsuarioLogado(login);

            var senhaValida = VerificaSenha(senha, usuarioTO, politicasTO);

            if (!senhaValida) {
                AtualizaAcessoInvalido(login);
                // The counter was read before the increment, hence the +1. For example, with
                // NumeroTentativas 3, a stored count of 1 gives 2 < 3 and returns senhaInvalida. A
                // stored count of 2 gives 3, which blocks the login.
                if ((usuarioTO.QuantidadeAcessosInvalidos + 1) < politicasTO.NumeroTentativas) {
                    return RetornoValidacaoLoginEnum.senhaInvalida;
                }
                else {
                    BloqueaUsuario(login);
                    return RetornoValidacaoLoginEnum.senhaInvalidaLoginSeraBloqueado;
                }
            }

            // A login never used before is stopped only when the policy asks for a new password
            // after first access.
            if (!usuarioTO.DataUltimoAcesso.HasValue && politicasTO.RecadastrarAposPrimeiroAcesso)
                return RetornoValidacaoLoginEnum.primeiroAcesso;

            if (politicasTO.ExpirarSenha) {
                DateTime dataRecadastro = usuarioTO.DataTrocaSenha;
                DateTime dataHoje = DateTime.Now;
                // Example: changed on day 1 with DiasExpirar 30 gives an expiry date of day 31, so
                // the password has expired on day 31 and later. On day 25, tsExpirar is 6 days,
                // and the out value becomes 6 if DiasAntecedencia is at least 6 and AvisaExpiracao
                // is set.
                if (dataRecadastro.Date.AddDays(politicasTO.DiasExpirar) <= dataHoje.Date) {
                    return RetornoValidacaoLoginEnum.senhaExpirada;
                }
                var dataExpiracao = dataRecadastro.Date.AddDays(politicasTO.DiasExpirar);
                var tsExpirar = dataExpiracao.Subtract(dataHoje.Date);
                if (tsExpirar.TotalDays <= politicasTO.DiasAntecedencia && politicasTO.AvisaExpiracao) {
                    diasParaExpirarSenha = (int)tsExpirar.TotalDays;
                }
            }

            DefiniAcessoUsuario(usuarioTO);
            return RetornoValidacaoLoginEnum.valido;

        }

        /// <summary>
        /// Sets the logged-in user, reloads permissions, stamps the last access and clears the
        /// failed-attempt count.
        /// </summary>
        public void DefiniAcessoUsuario(UsuarioVO usuario) {
            InformacoesMIT.UsuarioLogado = usuario;
            RecarregaPermissoes(usuario);
            AtualizaDataUltimoAcesso(usuario.Login);
            ZerarAcessoInvalido(usuario.Login);
        }

        public void RecarregaPermissoes(UsuarioVO usuario) {
            using (TipoAcessoNegocio acessoBO = new TipoAcessoNegocio()) {
                acessoBO.StringConexao = StringConexao;
                List<TipoAcessoVO> listaAcessos =
                    acessoBO.SelecionaPorCodigoUsuario(usuario.Sequencial);

                // The shared list is cleared first, so it holds only this user's access types.
                // Each type's Sequencial is converted to Int16 and cast to TipoAcessoEnum.
                InformacoesMIT.ListaAcessosUsuario.Clear();

                foreach (TipoAcessoVO acessoAtual in listaAcessos) {
                    TipoAcessoEnum tae = (TipoAcessoEnum)Convert.ToInt16(acessoAtual.Sequencial);
                    InformacoesMIT.ListaAcessosUsuario.Add(tae);
                }
            }
        }

        #endregion

    }

}
