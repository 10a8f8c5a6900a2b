using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe para representar o usuário do MGV
    /// </summary>
    public class UsuarioTO : AbstractTO
    {
        #region Atributos
        /// <summary>
        /// Código do usuário.
        /// </summary>
        private string FLogin = string.Empty;

        /// <summary>
        /// Senha do usuário.
        /// </summary>
        private string FSenha = string.Empty;

		/// <summary>
		/// Informação adicional sobre o usuario.
		/// </summary>
		private string FInformacao = string.Empty;

        /// <summary>
        /// Estado do usuário
        /// </summary>
        private int FEstado;

        /// <summary>
        /// Nome do usuário.
        /// </summary>
        private string FNome;

        /// <summary>
        /// Código da política de segurança.
        /// </summary>
        private int? FCodigoPoliticaSeguranca;

        /// <summary>
        /// Data último acesso do usuário.
        /// </summary>
        private DateTime? FDataUltimoAcesso;

        /// <summary>
        /// Data de troca de senha.
        /// </summary>
        private DateTime FDataTrocaSenha;

        /// <summary>
        /// Valor do contador de tentativas.
        /// </summary>
        private int FContadorTentativas;

        /// <summary>
        /// E-Mail de Usuário
        /// </summary>
        private string FEmail;

        /// <summary>
        /// Data de alteração do registro que é utilizado no campo de log de auditoria
        /// </summary>
        private DateTime FData = DateTime.Now;
        #endregion

        #region Propriedades

        #region Códigos
        #region Table: tblUsuario
        #region Column: login
        /// <summary>
        /// Código do usuário.
        /// </summary>
        public string Login
        {
            get
            {
                return FLogin;
            }
            set
            {
                FLogin = value;
            }
        }
        #endregion

        #region Column: senha
        /// <summary>
        /// Senha do usuário.
        /// </summary>
        public string Senha
        {
            get
            {
                return FSenha;
            }
            set
            {
                FSenha = value;
            }
        }
        #endregion
		#region Column: informacao
		/// <summary>
		/// Informação adicional sobre o usuario.
		/// </summary>
		public string Informacao
        {
            get
            {
                return FInformacao;
            }
            set
            {
                FInformacao = value;
            }
        }
        #endregion
        #region Column: estado
        /// <summary>
        /// Estado do usuário
        /// </summary>
        public int Estado
        {
            get
            {
                return FEstado;
            }
            set
            {
                FEstado = value;
            }
        }
        #endregion

        #region Column: dataalteracao
        /// <summary>
        /// Data de alteração.
        /// </summary>
        public DateTime Data
        {
            get
            {
                return FData;
            }
            set
            {
                FData = value;
            }
        }
        #endregion
        #endregion

        #region Table: tblUsuario - tblPoliticaSeguranca
        #region Column: nome
        /// <summary>
        /// Nome do usuário.
        /// </summary>
        public string Nome
        {
            get
            {
                return FNome;
            }
            set
            {
                FNome = value;
            }
        }
        #endregion

        #region Column: codigoPoliticaSeguranca
        /// <summary>
        /// Código da política de segurança.
        /// </summary>
        public int? CodigoPoliticaSeguranca
        {
            get
            {
                return FCodigoPoliticaSeguranca;
            }
            set
            {
                FCodigoPoliticaSeguranca = value;
            }
        }
        #endregion

        #region Column: dataultimoacesso
        /// <summary>
        /// Data último acesso do usuário.
        /// </summary>
        public DateTime? DataUltimoAcesso
        {
            get
            {
                return FDataUltimoAcesso;
            }
            set
            {
                FDataUltimoAcesso = value;
            }
        }
        #endregion

        #region Column: trocasenha
        /// <summary>
        /// Data de troca de senha.
        /// </summary>
        public DateTime DataTrocaSenha
        {
            get
            {
                return FDataTrocaSenha;
            }
            set
            {
                FDataTrocaSenha = value;
            }
        }
        #endregion

        #region Column: contadortentativas
        /// <summary>
        /// Quantidade de tentativas.
        /// </summary>
        public int ContadorTentativas
        {
            get
            {
                return FContadorTentativas;
            }
            set
            {
                FContadorTentativas = value;
            }
        }
        #endregion

        #region Column: E-Mail
        /// <summary>
        /// E-Mail de Usuário.
        /// </summary>
        public string Email
        {
            get
            {
                return FEmail;
            }

            set
            {
                FEmail = value;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Comuns
        /// <summary>
        /// Descrição padrão para ser utilizada nos forms de tela ou alguma outra exibição de informação fora da TO.
        /// </summary>
        public override string DescricaoTO
        {
            // The login is what is shown for this user in forms.
            get { return FLogin; }
        }
        #endregion
        #endregion
    }
}
