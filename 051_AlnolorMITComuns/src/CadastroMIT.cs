using System.Data;
using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns {
    public class CadastroMIT : Cadastro {
        /// <summary>
        /// Compartilha a conexão do Cadastro passado para este Cadastro
        /// </summary>
        /// <param name="cadastroParaLinkar">Cadastro que terá sua conexão linkada com este Cadastro</param>
        internal void LinkCadastroMIT(CadastroMIT cadastroParaLinkar) {

            // An open connection is shared as is, so both records then use one session. Otherwise
            // only the connection string is copied, and an empty string leaves this record's own
            // string unchanged.
            if (cadastroParaLinkar != null) {
                
                //compartilha a conexao
                if (cadastroParaLinkar.Conexao != null
                    && cadastroParaLinkar.Conexao.State == ConnectionState.Open) {
                    Conexao = cadastroParaLinkar.Conexao;
                //  compartilha apenas a string de conexao
                } else  {
                    if (!string.IsNullOrEmpty(cadastroParaLinkar.StringConexao))
                        StringConexao = cadastroParaLinkar.StringConexao;
                }
                
            }
        }

        public bool ValidaCodigo(int valorMinimo, int valorMaximo) {
            int codigoAtual;
            // A non-numeric Codigo is cleared as a side effect. An in-range check never changes
            // it. Example: with bounds 1..999, "0" returns false and stays "0", while "x" returns
            // false and becomes empty.
            if (int.TryParse(Codigo, out codigoAtual)) {
                if(codigoAtual >= valorMinimo && codigoAtual <= valorMaximo)
                    return true;
            } else {
                Codigo = string.Empty;
            }
            return false;
        }
        
        public virtual void ValidaSalvar() {

        }
    }
}
