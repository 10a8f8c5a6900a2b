/*
 * Handles a user's password change, holding the login, current password, new password and
 * confirmation in plain properties rather than loading them from a DataSet. ValidaSalvar looks up
 * the user, checks the required fields, checks the current password the way the login does, and
 * then asks ValidaSenha to test the new password against the user's security policy and recent
 * history. Atualiza then writes the new password and records the previous one in the history, each
 * step run through TransactionFacade with rollback, logging and rethrow on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Regras de Negócios para Usuário
    /// </summary>
    public class SenhaNegocio : AbstractNegocio
    {

        #region Propriedades


        private string FConfirmacaoNovaSenha;

        public string ConfirmacaoNovaSenha
        {
            get { return FConfirmacaoNovaSenha; }
            set { FConfirmacaoNovaSenha = value; }
        }

        private string FLogin;

        public string Login
        {
            get { return FLogin; }
            set { FLogin = value; }
        }

        private string FLoja;

        public string Loja
        {
            get { return FLoja; }
            set { FLoja = value; }
        }

        private string FNovaSenha;

        public string NovaSenha
        {
            get { return FNovaSenha; }
            set { FNovaSenha = value; }
        }

        private string FSenhaAtual;

        public string SenhaAtual
        {
            get { return FSenhaAtual; }
            set { FSenhaAtual = value; }
        }

        private int FTamanhoMinimo;

        public int TamanhoMinimo
        {
            get { return FTamanhoMinimo; }
            set { FTamanhoMinimo = value; }
        }

        private int FNumeroSenhas;

        public int NumeroSenhas
        {
            get { return FNumeroSenhas; }
            set { FNumeroSenhas = value; }
        }

        #endregion

        #region Construtores

        private void ConstroiClasse()
        {
            // Works on tbUsuario keyed and ordered by USR_SEQUENCIAL, and uses the central
            // connection under the same mode flags as the security policy.
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
            Chave = "USR_SEQUENCIAL";
            Tabela = "tbUsuario";
            Ordem = "USR_SEQUENCIAL";
        }

        public SenhaNegocio()
        {
            ConstroiClasse();
        }

        public SenhaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion Construtores

        #region Métodos Abstratos

        /// <summary>
        /// Nothing is loaded from a DataSet; all state comes from the properties the caller sets.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
        }

        /// <summary>
        /// Limpa os campos da tela
        /// </summary>
        public override void LimpaCampos()
        {
            // Only the three password fields are cleared; Login and Loja keep their values.
            SenhaAtual = string.Empty;
            NovaSenha = string.Empty;
            ConfirmacaoNovaSenha = string.Empty;
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Obtém os parametros para gravação/inserção no banco
        /// </summary>
        /// <returns>Lista de parametros para pesquisa</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The single parameter is the login of InformacoesMGV.UsuarioLogado as found by the
            // lookup, not the Login property.
            UsuarioNegocio usuarioNegocio = new UsuarioNegocio(NumeroUnidadeNegocio);
            usuarioNegocio.ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogado);
            SqlParameter[] parametros = new SqlParameter[]
            {
              new SqlParameter("@USR_LOGIN", usuarioNegocio.FUsuarioTO.Login)
            };

            return parametros;

        }

        private bool ValidaCamposObrigatorios()
        {
            // All four properties must be non-null. Only Login is trimmed, so a login of spaces
            // fails, while a password made only of spaces passes.
            return !Login.Trim().Equals(string.Empty)
                && !SenhaAtual.Equals(string.Empty)
                && !NovaSenha.Equals(string.Empty)
                && !ConfirmacaoNovaSenha.Equals(string.Empty);
        }

        /// <summary>
        /// Returns true only when ValidaPoliticaDeSeguranca returns 0; that code is also returned
        /// in tag, which ValidaSalvar translates into the error message.
        /// </summary>
        public bool ValidaSenha(string senhaNova, string senhaConfirmacao, string login, int CodigoPolitica, string nome, out int tag)
        {
            bool senhaValida = false;
            int numeroSenhas = 1;
            tag = 0;

            using (HistoricoSenhasUsuarioNegocio historico = new HistoricoSenhasUsuarioNegocio(NumeroUnidadeNegocio))
            using (PoliticaSegurancaUserNegocio politicaUsuario = new PoliticaSegurancaUserNegocio(NumeroUnidadeNegocio))
            {
                PoliticaSegurancaUserTO politica = politicaUsuario.ConsultaPorCodigo(CodigoPolitica);

                List<HistoricoSenhasUsuarioTO> ultimasSenhas = historico.ConsultaHistorico(politica.NumeroSenhas, login);

				// History depth is 1 unless the policy uses password history; for example, a
				// policy with history on and NumeroSenhas 5 checks the last 5 former passwords.
				if (politica.UtilizaHistoricoSenha)
					numeroSenhas = politica.NumeroSenhas;

                ultimasSenhas = historico.ConsultaHistorico(numeroSenhas, login);

                string senhasAntigas = string.Empty;

                if (ultimasSenhas != null && ultimasSenhas.Count > 0)
                {
                    // Former passwords are joined with a form-feed character into one string; for
                    // example, entries a, b and c become "a\fb\fc".
                    string separador = '\f'.ToString();

                    senhasAntigas = string.Join(separador, ultimasSenhas.Select(p => p.SenhaAnterior).ToArray());
                }

                // With no history, the typed current password is passed as the only former
                // password.
                if (string.IsNullOrEmpty(senhasAntigas) && !string.IsNullOrEmpty(SenhaAtual))
                    senhasAntigas = SenhaAtual;

                tag = politicaUsuario.ValidaPoliticaDeSeguranca(senhaNova, Convert.ToInt32(politica.Codigo),
                                                                login, nome, senhasAntigas, senhaConfirmacao);

                // Any nonzero code from the policy check makes the password invalid.
                if (tag == 0)
                {
                    senhaValida = true;
                }
                else
                    senhaValida = false;
            }

            return senhaValida;
        }

        public override void ValidaSalvar()
        {
            // The user is looked up before the required-field check, and the result supplies the
            // stored data for the password check, the policy code and the name;
            // CodigoPoliticaSeguranca must have a value or .Value throws.
            UsuarioNegocio negocioUsuario = new UsuarioNegocio(NumeroUnidadeNegocio);
            Alnolor.MGV7.Comuns.TOs.UsuarioTO to = negocioUsuario.ConsultaUsuarioPorLogin(Login);
            string senhaAntiga = to.Senha;

            if (!ValidaCamposObrigatorios())
                throw new CampoObrigatorioException("998");

            // The current password is checked as the login checks it.
            using (AcessoSistemaNegocio acessoSistema = new AcessoSistemaNegocio(NumeroUnidadeNegocio))
            {
                if (!acessoSistema.VerificaSenha(Login, SenhaAtual, to))
                    throw new SenhaInvalidaException(TraducaoAlnolor.ObtemInstancia().TraduzTag(40998));
            }

            int tag;

            // The policy check runs only after the required fields and the current password have
            // passed.
            if (!ValidaSenha(NovaSenha, ConfirmacaoNovaSenha, Login, to.CodigoPoliticaSeguranca.Value, to.Nome, out tag))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                string mensagemTraduzida = traducao.TraduzTag(tag);
                // The translated message is formatted with the new password as its argument.
                throw new SenhaInvalidaException(string.Format(mensagemTraduzida, NovaSenha));
            }
        }

        internal override void Atualiza()
        {
            AtualizaSenhaEHistorico();
        }

        /// <summary>
        /// The user object comes from the transaction factory, so its password update and the
        /// history insert run under the facade obtained for this object; any exception rolls back,
        /// is logged and rethrown, and the connection is always finalized.
        /// </summary>
        private void AtualizaSenhaEHistorico()
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            UsuarioNegocio usuario = transaction.Fabrica<UsuarioNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                transaction.BeginTransaction();

                string login = Login;

                usuario.FUsuarioTO.Login = Login;
                usuario.FUsuarioTO = usuario.ConsultaUsuarioPorLogin(login);
                usuario.AtualizaSenhaUsuario(NovaSenha);

                AtualizaHistoricoSenhas(usuario.FUsuarioTO);

                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.DAO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Inserts a history row holding the typed current password, the current time and the
        /// user's code; NovoRegistro marks it as new, and the code must convert to an int.
        /// </summary>
        public void AtualizaHistoricoSenhas(UsuarioTO usuario)
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            HistoricoSenhasUsuarioNegocio negocioHistoricoSenhas = transaction.Fabrica<HistoricoSenhasUsuarioNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                transaction.BeginTransaction();

                negocioHistoricoSenhas.NovoRegistro = true;
                negocioHistoricoSenhas.FHistoricoSenhasUsuarioTO.Data = DateTime.Now;
                negocioHistoricoSenhas.FHistoricoSenhasUsuarioTO.SenhaAnterior = SenhaAtual;
                negocioHistoricoSenhas.FHistoricoSenhasUsuarioTO.CodigoUsuario = Convert.ToInt32(usuario.Codigo);
                negocioHistoricoSenhas.Salva();
                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.DAO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        #endregion

    }


}
