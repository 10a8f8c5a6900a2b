/*
 * Loads, validates, saves and deletes one email account record in table tbContaEmail, keyed by
 * CNT_CODIGO. AtualizaDados copies the first row of a query result into the properties, and
 * ObtemParametros turns the properties back into SQL parameters for Insere and Atualiza. The
 * password is decrypted on every read and encrypted on every write, so in memory it is always
 * plain text. ValidaSalvar checks the record before a save and stamps Data. Exclui removes the
 * account's alerts and then the account inside one transaction, and SelecionaTOs maps every stored
 * account into ContaEmailTO objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Criptografia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ContaEmailNegocio : AbstractNegocio
    {
        private bool _Autenticacao;
        private bool _CredenciaisUsuario;
        private string _Dominio;
        private int _PortaSMTP;
        private bool _SSL;

        /// <summary>
        /// Backing fields start as empty strings, so the Trim calls in
        /// CamposObrigatoriosPreenchidos work on a new instance that was never loaded.
        /// </summary>
        private string FContaUsuario = string.Empty;

        /// <summary>
        /// Set to the construction time. ValidaSalvar later replaces it with the time of the last
        /// successful validation.
        /// </summary>
        private DateTime FData = DateTime.Now;

        private string FDescricao = string.Empty;

        private string FEmailDestinatario = string.Empty;

        private string FEmailRemetente = string.Empty;
        private bool _NotificaEntrega;

        private string FSenhaUsuario = string.Empty;

        private string FServidorEmail = string.Empty;

        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        public string ServidorEmail
        {
            get { return FServidorEmail; }
            set { FServidorEmail = value; }
        }

        public string ContaUsuario
        {
            get { return FContaUsuario; }
            set { FContaUsuario = value; }
        }

        public string SenhaUsuario
        {
            get { return FSenhaUsuario; }
            set { FSenhaUsuario = value; }
        }

        public string EmailRemetente
        {
            get { return FEmailRemetente; }
            set { FEmailRemetente = value; }
        }

        public string EmailDestinatario
        {
            get { return FEmailDestinatario; }
            set { FEmailDestinatario = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int PortaSMTP
        {
            get { return _PortaSMTP; }
            set { _PortaSMTP = value; }
        }

        public string Dominio
        {
            get { return _Dominio; }
            set { _Dominio = value; }
        }

        public bool Autenticacao
        {
            get { return _Autenticacao; }
            set { _Autenticacao = value; }
        }

        public bool SSL
        {
            get { return _SSL; }
            set { _SSL = value; }
        }

        public bool CredenciaisUsuario
        {
            get { return _CredenciaisUsuario; }
            set { _CredenciaisUsuario = value; }
        }

        public bool NotificaEntrega
        {
            get { return _NotificaEntrega; }
            set { _NotificaEntrega = value; }
        }

        /// <summary>
        /// Both constructors call this, so the base class's generic operations always target
        /// tbContaEmail and its CNT_CODIGO key.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbContaEmail";
            Chave = "CNT_CODIGO";
        }

        public ContaEmailNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public ContaEmailNegocio()
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read. An empty result clears every field through LimpaCampos,
            // which raises the empty-record event. The data-updated event is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linhaAtual = dados.Tables[0].Rows[0];

                // A DBNull value becomes an empty string here and in the Convert.ToString calls
                // below. Convert.ToDateTime on a DBNull CNT_DATA_HORA throws InvalidCastException
                // instead.
                Codigo = linhaAtual["CNT_CODIGO"].ToString();
                Descricao = Convert.ToString(linhaAtual["CNT_DESCRICAO"]);
                ServidorEmail = Convert.ToString(linhaAtual["CNT_SERVIDOR_EMAIL"]);
                ContaUsuario = Convert.ToString(linhaAtual["CNT_USUARIO"]);
                // The column holds encrypted text. ObtemParametros applies the reverse step when
                // saving.
                SenhaUsuario = CriptografiaMGV6.Descriptografa(Convert.ToString(linhaAtual["CNT_SENHA_USUARIO"]));
                EmailRemetente = Convert.ToString(linhaAtual["CNT_EMAIL_REMETENTE"]);
                EmailDestinatario = Convert.ToString(linhaAtual["CNT_EMAIL_DESTINATARIO"]);
                Data = Convert.ToDateTime(linhaAtual["CNT_DATA_HORA"]);
                PortaSMTP = Metodos.DBNullAsInt(linhaAtual["CNT_PORTA_SMTP"]);
                Dominio = Convert.ToString(linhaAtual["CNT_EMAIL_DOMINIO"]);
                Autenticacao = Metodos.DBNullAsBoolean(linhaAtual["CNT_AUTENTICACAO_ENVIO"]);
                SSL = Metodos.DBNullAsBoolean(linhaAtual["CNT_SSL"]);
                CredenciaisUsuario = Metodos.DBNullAsBoolean(linhaAtual["CNT_CREDENCIAIS_DEFAULT"]);
                NotificaEntrega = Metodos.DBNullAsBoolean(linhaAtual["CNT_NOTIFICA_ENTREGA"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Descricao = string.Empty;
            ServidorEmail = string.Empty;
            ContaUsuario = string.Empty;
            SenhaUsuario = string.Empty;
            EmailRemetente = string.Empty;
            EmailDestinatario = string.Empty;
            Data = DateTime.Now;
            // A cleared record defaults to port 25, not 0.
            PortaSMTP = 25;
            Dominio = string.Empty;
            Autenticacao = false;
            SSL = false;
            CredenciaisUsuario = false;
            NotificaEntrega = false;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            var parametrosBd = new[]
                                   {
                                       new SqlParameter("@CNT_CODIGO", Codigo),
                                       new SqlParameter("@CNT_DESCRICAO", Descricao),
                                       new SqlParameter("@CNT_SERVIDOR_EMAIL", ServidorEmail),
                                       new SqlParameter("@CNT_USUARIO", ContaUsuario),
                                       new SqlParameter("@CNT_SENHA_USUARIO", CriptografiaMGV6.Criptografa(SenhaUsuario)),
                                       new SqlParameter("@CNT_EMAIL_REMETENTE", EmailRemetente),
                                       new SqlParameter("@CNT_EMAIL_DESTINATARIO", EmailDestinatario.Replace(";",",")),
                                       new SqlParameter("@CNT_DATA_HORA", Data),
                                       new SqlParameter("@CNT_PORTA_SMTP", PortaSMTP),
                                       new SqlParameter("@CNT_EMAIL_DOMINIO", Dominio),
                                       new SqlParameter("@CNT_AUTENTICACAO_ENVIO", Autenticacao),
                                       new SqlParameter("@CNT_SSL", SSL),
                                       new SqlParameter("@CNT_CREDENCIAIS_DEFAULT", CredenciaisUsuario),
                                       new SqlParameter("@CNT_NOTIFICA_ENTREGA", NotificaEntrega)
                                   };
            return parametrosBd;
        }

        internal override void Insere()
        {
            SqlParameter[] parametrosBd = ObtemParametros();
            // The third argument is false for both insert and update, and also in
            // ExcluiTodosAlertas.
            Executa("inserir", parametrosBd, false);
        }

        internal override void Atualiza()
        {
            SqlParameter[] parametrosBd = ObtemParametros();
            Executa("atualizar", parametrosBd, false);
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure throws with its message code:
        /// required fields (998), code range 1 to 9999 (45500), sender address (45501), then each
        /// recipient (45502).
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");

            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("45500");

            if(!ValidaEmailRemetente())
                throw new DadosInvalidosException("45501");

            // A non-null result is the first recipient that failed the pattern. Only null lets the
            // save continue.
            var emailDestinatarioInvalido = ValidaEmailDestinatario();
            if (emailDestinatarioInvalido != null)
                throw new DadosInvalidosException("45502");
            // Runs only after every check has passed. The saved timestamp is therefore the moment
            // of validation, not any value the caller set.
            Data = DateTime.Now;
        }

        private bool ValidaEmailRemetente()
        {
            var verificador = new System.Text.RegularExpressions.Regex("^(([^<>()[\\]\\\\.,;:\\s@\\\"\"]+" + "(\\.[^<>()[\\]\\\\.,;:\\s@\\\"\"]+)*)|(\\\"\".+\\\"\"))@((\\[[0-9]{1,3}" + "\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+" + "[a-zA-Z]{2,}))$");
            if (verificador.IsMatch(EmailRemetente))
                return true;

            return false;
        }

        private String ValidaEmailDestinatario()
        {
            var verificador = new System.Text.RegularExpressions.Regex("^(([^<>()[\\]\\\\.,;:\\s@\\\"\"]+" + "(\\.[^<>()[\\]\\\\.,;:\\s@\\\"\"]+)*)|(\\\"\".+\\\"\"))@((\\[[0-9]{1,3}" + "\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+" + "[a-zA-Z]{2,}))$");
            // Semicolons and commas are both accepted as separators by converting one into the
            // other, the same way ObtemParametros does.
            var emailDestinatarios = EmailDestinatario.Replace(";",",");
            var emails = emailDestinatarios.Split(',');

            foreach (var email in emails)
            {
                if (!verificador.IsMatch(email.Trim()))
                {
                    // The untrimmed piece is returned. ValidaSalvar uses it only as a failure
                    // signal.
                    return email;
                }
            }
            return null;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // A value made only of whitespace counts as empty. Port, domain and the flags are not
            // required.
            return !Codigo.Trim().Equals(string.Empty)
                   && !Descricao.Trim().Equals(string.Empty)
                   && !ServidorEmail.Trim().Equals(string.Empty)
                   && !ContaUsuario.Trim().Equals(string.Empty)
                   && !EmailRemetente.Trim().Equals(string.Empty)
                   && !EmailDestinatario.Trim().Equals(string.Empty)
                   && Data != null;
        }
        
        public override bool Exclui()
        {
            // The transaction helper is bound to this object, so the alert deletion and the base
            // delete share the connection opened by AbreConexao.
            TransactionFacade tranFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                tranFacade.BeginTransaction();
                // Alerts linked to this account code are deleted first, inside the same
                // transaction, so they are kept if the account delete fails and is rolled back.
                ExcluiTodosAlertas();
                // A false result from the base delete undoes the alert deletion as well. The
                // finally block still closes the connection on this early return.
                if (!base.Exclui())
                {
                    tranFacade.RollBackTransaction();
                    return false;
                }
                tranFacade.CommitTransaction();
            }
            catch (SqlException sqlException)
            {
                // Database errors are rolled back, logged and passed to TrataErro. Any other
                // exception is rolled back and logged too, but its message is stored in
                // MensagemErroCadastro and the error event is raised instead. Both paths return
                // false, not rethrow.
                tranFacade.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Mensagens, sqlException, GetType().ToString(),
                                  MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlException);
                return false;
            }
            catch (Exception ex)
            {
                tranFacade.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Mensagens, ex, GetType().ToString(),
                                            MethodInfo.GetCurrentMethod().Name,
                                            InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // Runs on every path, including the returns inside try and catch.
                FinalizaConexao();
            }
            return true;
        }

        private void ExcluiTodosAlertas()
        {
            // Only the account code is needed to find the alerts to remove.
            var parametrosBd = new[] { new SqlParameter("@CNT_CODIGO", Codigo) };
            Executa("excluirAlertas", parametrosBd, false);

        }

        public override List<AbstractTO> SelecionaTOs()
        {
            var tos = new List<AbstractTO>();

            // When the query returns no table, an empty list comes back. When the table has no
            // rows, the list is also empty.
            DataSet resultado = Seleciona("selecionarTodos");
            if (resultado.Tables.Count > 0)
            {
                foreach (DataRow row in resultado.Tables[0].Rows)
                {
                    // Each row is mapped with the same conversions as AtualizaDados, so each TO
                    // holds a decrypted password and the recipient list in the comma-separated
                    // form it was stored in.
                    var to = new ContaEmailTO
                                 {
                                     Codigo = row["CNT_CODIGO"].ToString(),
                                     Descricao = Convert.ToString(row["CNT_DESCRICAO"]),
                                     ServidorEmail = Convert.ToString(row["CNT_SERVIDOR_EMAIL"]),
                                     ContaUsuario = Convert.ToString(row["CNT_USUARIO"]),
                                     SenhaUsuario = CriptografiaMGV6.Descriptografa(Convert.ToString(row["CNT_SENHA_USUARIO"])),
                                     EmailRemetente = Convert.ToString(row["CNT_EMAIL_REMETENTE"]),
                                     EmailDestinatario = Convert.ToString(row["CNT_EMAIL_DESTINATARIO"]),
                                     Data = Convert.ToDateTime(row["CNT_DATA_HORA"]),
                                     PortaSMTP = Metodos.DBNullAsInt(row["CNT_PORTA_SMTP"]),
                                     Dominio = Convert.ToString(row["CNT_EMAIL_DOMINIO"]),
                                     Autenticacao = Metodos.DBNullAsBoolean(row["CNT_AUTENTICACAO_ENVIO"]),
                                     SSL = Metodos.DBNullAsBoolean(row["CNT_SSL"]),
                                     CredenciaisUsuario = Metodos.DBNullAsBoolean(row["CNT_CREDENCIAIS_DEFAULT"]),
                                     NotificaEntrega = Metodos.DBNullAsBoolean(row["CNT_NOTIFICA_ENTREGA"])
                                 };
                    tos.Add(to);
                }
            }

            return tos;
        }
    }
}
