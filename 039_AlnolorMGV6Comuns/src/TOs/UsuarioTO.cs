using System;
using System.Xml.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto Usuario .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// Login - Login<br></br>
    /// Senha - Senha<br></br>
    /// Informacao - Informacao<br></br>
    /// Estado - Estado<br></br>
    /// Data - Data<br></br>
    /// Nome - Nome do operador<br></br>
    /// CodigoPoliticaSeguranca - Codigo da politica de seguranca do operador<br></br>
    /// DataUltimoAcesso - Data do ultimo acesso feito pela operador<br></br>
    /// DataTrocaSenha - Data da troca de acesso<br></br>
    /// ContadorTentativas - indica o numero de tentativasde acesso a balanca
    /// </summary>    

    public class UsuarioTO : AbstractTO
    {

        #region Campos

        private string FLogin = String.Empty;
        private string FSenha = String.Empty;
        private string FInformacao = String.Empty;
        private int FEstado = 0;
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// Null by default, unlike Login, Senha and Informacao, which start empty.
        /// </summary>
        private string FNome;
        /// <summary>
        /// Null means no security policy is assigned to the operator, which is different from code
        /// 0.
        /// </summary>
        private int? FCodigoPoliticaSeguranca = null;
        /// <summary>
        /// Null means the operator has no recorded access yet.
        /// </summary>
        private DateTime? FDataUltimoAcesso = null;
        /// <summary>
        /// Uninitialized, so it holds DateTime.MinValue until set. Code comparing dates against it
        /// must allow for that value.
        /// </summary>
        private DateTime FDataTrocaSenha;
        private int FContadorTentativas;
        #endregion

        #region Propriedade

        /// <summary>
        /// Login - Login
        /// </summary>
        public string Login
        {
            get { return FLogin; }
            set { FLogin = value; }
        }

        /// <summary>
        /// Senha - Senha
        /// </summary>
        public string Senha
        {
            get { return FSenha; }
            set { FSenha = value; }
        }

        /// <summary>
        /// Informacao - Informacao
        /// </summary>
        public string Informacao
        {
            get { return FInformacao; }
            set { FInformacao = value; }
        }

        /// <summary>
        /// Estado - Estado
        /// </summary>
        public int Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        /// <summary>
        /// Data - Data
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// DescricaoTO - Retorna o login
        /// </summary>
        public override string DescricaoTO
        {
            // Returns the login, so two operators with the same login cannot be told apart through
            // DescricaoTO.
            get { return FLogin; }
        }

        /// <summary>
        /// Nome - Nome do operador
        /// </summary>
        public string Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }

        /// <summary>
        /// CodigoPoliticaSeguranca - Codigo da politica de seguranca do operador
        /// </summary>
        public int? CodigoPoliticaSeguranca
        {
            get { return FCodigoPoliticaSeguranca; }
            set { FCodigoPoliticaSeguranca = value; }
        }

        /// <summary>
        /// DataUltimoAcesso - Data do ultimo acesso feito pela operador
        /// </summary>
        public DateTime? DataUltimoAcesso
        {
            get { return FDataUltimoAcesso; }
            set { FDataUltimoAcesso = value; }
        }

        /// <summary>
        /// DataTrocaSenha - Data da troca de acesso
        /// </summary>
        public DateTime DataTrocaSenha 
        {
            get { return FDataTrocaSenha; }
            set { FDataTrocaSenha = value; }
        }

        /// <summary>
        /// ContadorTentativas - indica o numero de tentativasde acesso a balanca
        /// </summary>
        public int ContadorTentativas
        {
            get { return FContadorTentativas; }
            set { FContadorTentativas = value; }
        }
        #endregion

    }
}
