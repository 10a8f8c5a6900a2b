/*
 * Builds a SQL Server connection string from the server, database, login and password properties.
 * Modo picks the authentication mode. Only Modo 0 uses integrated Windows security (SSPI), and it
 * ignores Login and Senha. Any other value puts the password and user ID into the string.
 */
using System;

namespace Alnolor.Componentes
{
    class ConnectionStringBuilder
    {
        #region Atributos
        private String FServidor;
        private String FBanco;
        private String FSenha;
        private String FLogin;
        private int FModo;
        #endregion
        #region Propriedades
        public String Servidor { get { return FServidor; } set { FServidor = value; } }
        public String Banco { get { return FBanco; } set { FBanco = value; } }
        public String Senha { get { return FSenha; } set { FSenha = value; } }
        public String Login { get { return FLogin; } set { FLogin = value; } }
        public int Modo { get { return FModo; } set { FModo = value; } }
        #endregion
        #region Métodos
        public String ConexaoConfigurada()
        {
            String conexao = "";
            // Values go into the string exactly as given, without quoting. A null property
            // produces an empty value after its key.
            if (Modo == 0)
                conexao =
string.Format("Integrated Security=SSPI;Persist Security Info=False;Initial Catalog={0};Data Source={1}",
    Banco, Servidor);
            else
                conexao = String.Format("Password={0};Persist Security Info=True;User ID={1};Initial Catalog={2};Data Source={3}",
    Senha, Login, Banco, Servidor);
            return conexao;
        }
        #endregion
    }
}
