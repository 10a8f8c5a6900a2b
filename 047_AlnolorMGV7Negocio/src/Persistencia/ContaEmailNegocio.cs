/*
 * Holds one e-mail account record (server, login, password, sender, recipients, SMTP port, domain
 * and four send flags) as properties, and maps them to and from a database table through
 * base-class helpers. AtualizaDados and SelecionaTOs read rows and decrypt the stored password,
 * while ObtemParametros encrypts it and builds the parameter set that Insere and Atualiza pass to
 * Executa. ValidaSalvar is meant to run before saving: it checks required fields, the code range
 * and every address, then stamps the date. Exclui deletes the account's alerts and the account
 * itself inside one transaction, so a failure in either step rolls back both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text.RegularExpressions;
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
    /// The mutable fields below back the public properties one-to-one and are shared by the load,
    /// clear, save and validation methods, so an instance reflects whichever record was last loaded
    /// or cleared.
    /// </summary>
    public class ContaEmailNegocio : AbstractNegocio, IContaEmailNegocio
    {
        string FDescricao = string.Empty;
        string FServidorEmail = string.Empty;
        string FContaUsuario = string.Empty;
        string FSenhaUsuario = string.Empty;
        string FEmailRemetente = string.Empty;
        string FEmailDestinatario = string.Empty;
        /// <summary>
        /// Set once when the instance is created; ValidaSalvar later overwrites it with the save
        /// time.
        /// </summary>
        DateTime FData = DateTime.Now;
        /// <summary>
        /// The fields below start at their type defaults (0, null, false) until LimpaCampos or
        /// AtualizaDados assigns them.
        /// </summary>
        int _PortaSMTP;
        string _Dominio;
        bool _Autenticacao;
        bool _SSL;
        bool _CredenciaisUsuario;
        bool _NotificaEntrega;
        #region Atributos
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
        /// <summary>
        /// Informa ou Retorn o valor do campo pela propriedade
        /// </summary>
        public string ServidorEmail
        {
            get { return FServidorEmail; }
            set { FServidorEmail = value; }
        }
        /// <summary>
        /// Informa ou Retorn o valor do campo pela propriedade
        /// </summary>
        public string ContaUsuario
        {
            get { return FContaUsuario; }
            set { FContaUsuario = value; }
        }
        /// <summary>
        /// Informa ou Retorn o valor do campo pela propriedade
        /// </summary>
        public string SenhaUsuario
        {
            get { return FSenhaUsuario; }
            set { FSenhaUsuario = value; }
        }
        /// <summary>
        /// Informa ou Retorn o valor do campo pela propriedade
        /// </summary>
        public string EmailRemetente
        {
            get { return FEmailRemetente; }
            set { FEmailRemetente = value; }
        }
        /// <summary>
        /// Informa ou Retorn o valor do campo pela propriedade
        /// </summary>
        public string EmailDestinatario
        {
            get { return FEmailDestinatario; }
            set { FEmailDestinatario = value; }
        }
        /// <summary>
        /// Informa ou Retorn o valor do campo pela propriedade
        /// </summary>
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

        #endregion
        #region Construtores da classe
        /// <summary>
        /// Construtor da classe de Negócio
        /// </summary>       
        /// <param name="numeroUnidade">NroUnidade</param>
        public ContaEmailNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            // Both constructors call ConstroiClasse so the table name and key column are set
            // before any base-class query runs.
            ConstroiClasse();
        }
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ContaEmailNegocio() : base()
        {
            ConstroiClasse();
        }

        #endregion
        #region Members
        /// <summary>
        /// Específica para a entidade
        /// </summary>
        void ConstroiClasse()
        {
            //Nome da tabela a ser manipulada
            this.Tabela = "tbContaEmail";

            //Definição do campo chave
            this.Chave = "CNT_CODIGO";
        }

        #region Métodos da AbstractCadastro
        /// <summary>
        /// Atualiza os atributos a partir dos valores em um DataSet
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read; any further rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                this.Codigo = row["CNT_CODIGO"].ToString();
                this.Descricao = Convert.ToString(row["CNT_DESCRICAO"]);
                this.ServidorEmail = Convert.ToString(row["CNT_SERVIDOR_EMAIL"]);
                this.ContaUsuario = Convert.ToString(row["CNT_USUARIO"]);
                // The password is stored encrypted, so it is decrypted here on load;
                // ObtemParametros encrypts it again on save.
                this.SenhaUsuario = CriptografiaMGV7.Descriptografa(Convert.ToString(row["CNT_SENHA_USUARIO"]));
                this.EmailRemetente = Convert.ToString(row["CNT_EMAIL_REMETENTE"]);
                this.EmailDestinatario = Convert.ToString(row["CNT_EMAIL_DESTINATARIO"]);
                this.Data = Convert.ToDateTime(row["CNT_DATA_HORA"]);
                // The port and the four flags go through DBNull-aware conversions, while the date
                // uses Convert.ToDateTime directly.
                this.PortaSMTP = Metodos.DBNullAsInt(row["CNT_PORTA_SMTP"]);
                this.Dominio = Convert.ToString(row["CNT_EMAIL_DOMINIO"]);
                this.Autenticacao = Metodos.DBNullAsBoolean(row["CNT_AUTENTICACAO_ENVIO"]);
                this.SSL = Metodos.DBNullAsBoolean(row["CNT_SSL"]);
                // The CNT_CREDENCIAIS_DEFAULT column feeds the CredenciaisUsuario property, and
                // ObtemParametros writes it back to the same column.
                this.CredenciaisUsuario = Metodos.DBNullAsBoolean(row["CNT_CREDENCIAIS_DEFAULT"]);
                this.NotificaEntrega = Metodos.DBNullAsBoolean(row["CNT_NOTIFICA_ENTREGA"]);
            }
            else
            {
                // With no row, the entity is reset to empty values, which also raises the
                // empty-record event before the update event below.
                LimpaCampos();
            }
            // Raised in both branches, so listeners see an update after a successful load and
            // after a reset alike.
            ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// Limpa os campos da entidade
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.Descricao = string.Empty;
            this.ServidorEmail = string.Empty;
            this.ContaUsuario = string.Empty;
            this.SenhaUsuario = string.Empty;
            this.EmailRemetente = string.Empty;
            this.EmailDestinatario = string.Empty;
            // After clearing, the date is the current time and the port is 25, not the zero the
            // field would hold by default.
            this.Data = DateTime.Now;
            this.PortaSMTP = 25;
            this.Dominio = string.Empty;
            this.Autenticacao = false;
            this.SSL = false;
            this.CredenciaisUsuario = false;
            this.NotificaEntrega = false;

            // Signals that the entity now holds no record; AtualizaDados reaches this through its
            // empty branch.
            ChamaEventoCadastroVazio();
        }
        /// <summary>
        /// Retorna um vetor de parâmetros para a inserção/atualização na procedure utilizada
        /// </summary>
        /// <returns>Vetor de parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The same parameter set serves both Insere and Atualiza, so each column must appear
            // here to be saved by either.
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@CNT_CODIGO", Codigo),
                new SqlParameter("@CNT_DESCRICAO", Descricao),
                new SqlParameter("@CNT_SERVIDOR_EMAIL", ServidorEmail),
                new SqlParameter("@CNT_USUARIO", ContaUsuario),
                new SqlParameter("@CNT_SENHA_USUARIO", CriptografiaMGV7.Criptografa(SenhaUsuario)),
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

            return parametros;
        }
        /// <summary>
        /// Realiza a inserção no banco de dados
        /// </summary>
        internal override void Insere()
        {
            SqlParameter[] parametros = ObtemParametros();

            // Runs the command named "inserir" with the full parameter set; the third argument is
            // false in every Executa call in this class.
            Executa("inserir", parametros, false);
        }
        /// <summary>
        /// Realiza a atualização no banco de dados
        /// </summary>
        internal override void Atualiza()
        {
            SqlParameter[] parametros = ObtemParametros();

            Executa("atualizar", parametros, false);
        }
        /// <summary>
        /// Valida as informações preenchidas antes do Salvar
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");

            // The code must pass ValidaCodigo with bounds 1 and 9999; this runs only after the
            // required fields are known to be filled.
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("45500");

            if (!ValidaEmailRemetente())
                throw new DadosInvalidosException("45501");

            // ValidaEmailDestinatario returns the first invalid address rather than a boolean, so
            // any non-null result means at least one recipient failed.
            if (ValidaEmailDestinatario() != null)
                throw new DadosInvalidosException("45502");

            // The date is stamped only after every check has passed, so a rejected save leaves the
            // previous date untouched.
            Data = DateTime.Now;
        }

        private bool ValidaEmailRemetente()
        {
            string RegexValidaEmail = @"^(([^<>()[\]\\.,;:\s@\""""]+(\.[^<>()[\]\\.,;:\s@\""""]+)*)|(\"""".+\""""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            Regex REGEX = new Regex(RegexValidaEmail);
            // The whole sender field must match, so a list of several addresses here is rejected.
            if (REGEX.IsMatch(EmailRemetente.ToString()))
                return true;
            else
                return false;
        }

        private string ValidaEmailDestinatario()
        {
            // The same pattern as the sender check is rebuilt on each call.
            string RegexValidaEmail = @"^(([^<>()[\]\\.,;:\s@\""""]+(\.[^<>()[\]\\.,;:\s@\""""]+)*)|(\"""".+\""""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            Regex REGEX = new Regex(RegexValidaEmail);

            foreach (string destinatario in EmailDestinatario.ToString().Replace(";", ",").Split(','))
            {
                if (!REGEX.IsMatch(destinatario.Trim()))
                    return destinatario;
            }

            // Null means every recipient matched.
            return null;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Each of these six text fields must have non-blank content; the password, domain and
            // port are not required here.
            bool resultado = !Codigo.Trim().Equals(string.Empty) &&
                             !Descricao.Trim().Equals(string.Empty) &&
                             !ServidorEmail.Trim().Equals(string.Empty) &&
                             !ContaUsuario.Trim().Equals(string.Empty) &&
                             !EmailRemetente.Trim().Equals(string.Empty) &&
                             !EmailDestinatario.Trim().Equals(string.Empty);

            return resultado;
        }

        public override bool Exclui()
        {
            // The facade instance is obtained before the try block, so it is available to the
            // rollback calls in every catch.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                // The connection is opened before the transaction starts; the finally block closes
                // it on every exit path.
                AbreConexao();
                transactionFacade.BeginTransaction();
                // The account's alerts are removed first, inside the same transaction, so if the
                // base delete then fails the rollback restores them as well.
                ExcluiTodosAlertas();
                if (!base.Exclui())
                {
                    // A false result from the base delete is treated as failure: the alert
                    // deletion is undone and false is returned without raising an error event.
                    transactionFacade.RollBackTransaction();
                    return false;
                }
                transactionFacade.CommitTransaction();
            }
            catch (SqlException e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.TratamentoErroTecnico, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // SQL errors go through TrataErro after logging, while other exceptions set
                // MensagemErroCadastro and raise the error event instead; both return false.
                TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.TratamentoErroTecnico, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                ChamaErroEvento();
                return false;
            }
            finally { FinalizaConexao(); }
            // Reached only after a commit, since every failing path returns inside the try or
            // catch blocks.
            return true;
        }
        private void ExcluiTodosAlertas()
        {
            SqlParameter[] parametros = new SqlParameter[1];
            // Only the account code is sent, so every alert tied to this code is targeted by
            // "excluirAlertas".
            parametros[0] = new SqlParameter("@CNT_CODIGO", Codigo);
            Executa("excluirAlertas", parametros, false);
        }

        /// <summary>
        /// Retorna uma lista de TOs a partir dos registros da tabela.
        /// </summary>
        /// <returns>Lista de TOs.</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            // Loads all rows with the "selecionarTodos" command; an empty result set gives an
            // empty list, not null.
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row becomes a separate transfer object with the same mapping as
                    // AtualizaDados, including password decryption, so callers receive the plain
                    // password.
                    ContaEmailTO cetTO = new ContaEmailTO();
                    cetTO.Codigo = dr["CNT_CODIGO"].ToString();
                    cetTO.Descricao = Convert.ToString(dr["CNT_DESCRICAO"]);
                    cetTO.ServidorEmail = Convert.ToString(dr["CNT_SERVIDOR_EMAIL"]);
                    cetTO.ContaUsuario = Convert.ToString(dr["CNT_USUARIO"]);
                    cetTO.SenhaUsuario = CriptografiaMGV7.Descriptografa(Convert.ToString(dr["CNT_SENHA_USUARIO"]));
                    cetTO.EmailRemetente = Convert.ToString(dr["CNT_EMAIL_REMETENTE"]);
                    cetTO.EmailDestinatario = Convert.ToString(dr["CNT_EMAIL_DESTINATARIO"]);
                    cetTO.Data = Convert.ToDateTime(dr["CNT_DATA_HORA"]);
                    cetTO.PortaSMTP = Metodos.DBNullAsInt(dr["CNT_PORTA_SMTP"]);
                    cetTO.Dominio = Convert.ToString(dr["CNT_EMAIL_DOMINIO"]);
                    cetTO.Autenticacao = Metodos.DBNullAsBoolean(dr["CNT_AUTENTICACAO_ENVIO"]);
                    cetTO.SSL = Metodos.DBNullAsBoolean(dr["CNT_SSL"]);
                    cetTO.CredenciaisUsuario = Metodos.DBNullAsBoolean(dr["CNT_CREDENCIAIS_DEFAULT"]);
                    cetTO.NotificaEntrega = Metodos.DBNullAsBoolean(dr["CNT_NOTIFICA_ENTREGA"]);

                    retorno.Add(cetTO);
                }
            }

            return retorno;
        }

        #endregion

        #endregion


    }
}
