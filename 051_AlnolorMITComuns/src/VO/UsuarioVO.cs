using System;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Representa um Usuario do sistema
    /// </summary>
    public class UsuarioVO : PadraoVO
    {
        #region Variáveis de controle        

        /// <summary>
        /// nome do usuario
        /// </summary>
        private String FNome;

        /// <summary>
        /// login do usuario
        /// </summary>
        private String FLogin = String.Empty;

        /// <summary>
        /// senha do usuario
        /// </summary>
        private String FSenha = String.Empty;

        /// <summary>
        /// informação adicional do usuario
        /// </summary>
        private String FInformacao = String.Empty;

        /// <summary>
        /// Controla se o usuario está ativo ou inativo
        /// </summary>
        private Comuns.Enumerates.SimNaoEnum FEstado = Comuns.Enumerates.SimNaoEnum.Nao;

        /// <summary>
        /// Data da ultima vez que o usuario trocou a senha
        /// </summary>
        private DateTime FDataTrocaSenha;

        /// <summary>
        /// Propriedade que guarda o código da política de segurança do usuário
        /// </summary>
        private Nullable<Int32> FCodigoPoliticaSeguranca = null;

        /// <summary>
        /// Data do último acesso
        /// </summary>
        private Nullable<DateTime> FDataUltimoAcesso = null;

        /// <summary>
        /// Email para recuperação de senha
        /// </summary>
        private string FEmail;
        #endregion

        #region Variáveis públicas

        /// <summary>
        /// Login do Usuario
        /// </summary>
        public String Login { get { return FLogin; } set { FLogin = value; } }

        /// <summary>
        /// Senha do Usuario
        /// </summary>
        public String Senha { get { return FSenha; } set { FSenha = value; } }

        /// <summary>
        /// Informação adicional do Usuario
        /// </summary>      
        public String Informacao { get { return FInformacao; } set { FInformacao = value; } }

        /// <summary>
        /// Estado do Usuario
        /// </summary>
        public Comuns.Enumerates.SimNaoEnum Estado { get { return FEstado; } set { FEstado = value; } }

        /// <summary>
        /// nome do Usuario
        /// </summary>
        public String Nome { get { return FNome; } set { FNome = value; } }

        /// <summary>
        /// Codigo da politica de segurança para o usuario
        /// </summary>
        public Nullable<Int32> CodigoPoliticaSeguranca { get { return FCodigoPoliticaSeguranca; } set { FCodigoPoliticaSeguranca = value; } }

        /// <summary>
        /// Data do último acesso ao sistema
        /// </summary>
        public Nullable<DateTime> DataUltimoAcesso { get { return FDataUltimoAcesso; } set { FDataUltimoAcesso = value; } }

        /// <summary>
        /// Data da ultima vez que o usuario alterou a senha
        /// </summary>
        public DateTime DataTrocaSenha { get { return FDataTrocaSenha; } set { FDataTrocaSenha = value; } }


        /// <summary>
        /// Quantidade de acessos inválidos do usuario
        /// </summary>
        public int QuantidadeAcessosInvalidos { get; set; }
        #endregion
        /// <summary>
        /// Email para recuperação
        /// </summary>
        public string Email
        {
            // Email and Nome have no initial value, so they stay null until set. Login, Senha and
            // Informacao start as String.Empty instead. Code that reads the recovery email must
            // allow for null.
            get { return FEmail; }
            // The value is stored as given, with no trimming or format check. Any validation of
            // the address has to happen before it is assigned.
            set { FEmail = value; }
        }
    }
}
