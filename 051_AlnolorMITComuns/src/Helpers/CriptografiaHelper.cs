using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Passwords and connection strings of the MIT Manager, through the 043 password and data ciphers.
    /// </summary>
    public static class CriptografiaHelper
    {
        public static string CriptografaSenha(string senha)
        {
            using (CriptografiaSenhas cripto = new CriptografiaSenhas())
                return cripto.senhaCriptoDeAcordoComBanco(senha, CriptografiaSenhas.Aplicativos.MitManager);
        }

        /// <summary>
        /// The cipher is the one of the application that the database at stringConexao belongs to.
        /// </summary>
        public static string DescriptografaSenha(string senha, string stringConexao)
        {
            using (CriptografiaSenhas cripto = new CriptografiaSenhas())
            {
                cripto.StringConexao = stringConexao;
                return cripto.senhaPuraDeAcordoComBanco(senha);
            }
        }

        public static string CriptografaStringConexao(string stringConexao)
        {
            using (Criptografia cripto = new Criptografia())
                return cripto.CriptografaDado(stringConexao);
        }
    }
}
