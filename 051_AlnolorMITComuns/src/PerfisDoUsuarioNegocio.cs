/*
 * Maps tbPerfisDoUsuario rows, which link a user (USR_SEQUENCIAL) to a profile (PRF_SEQUENCIAL),
 * to PerfisDoUsuarioVO for CadastroBaseMIT. The constructor sets the table, the key and an empty
 * entity. AtualizaDados loads the first row or resets to defaults, and ObtemParametros exposes the
 * entity to the base class. ExcluirTodosPerfisDoUsuario deletes every link of one user through the
 * base's ExecutaEscalar.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class PerfisDoUsuarioNegocio : CadastroBaseMIT
    {

        public PerfisDoUsuarioVO Entidade;

        public PerfisDoUsuarioNegocio()
        {
            SQLOBJ = new tbPerfisDoUsuario();
            Tabela = SQLOBJ.GetNome();
            Chave = "PUS_SEQUENCIAL";
            Entidade = new PerfisDoUsuarioVO();
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow drAtual = dados.Tables[0].Rows[0];

                Entidade = MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            InvocaDadoAtualizado();
        }

        private PerfisDoUsuarioVO MontaTo(System.Data.DataRow drAtual)
        {
            PerfisDoUsuarioVO perfil = new PerfisDoUsuarioVO();
            // Codigo is set from the key column as a side effect. The values are converted
            // straight from object, so a DBNull column throws InvalidCastException.
            Codigo = drAtual["PUS_SEQUENCIAL"].ToString();

            perfil.Sequencial = Convert.ToInt32(Codigo);
            perfil.PerfilSequencial = Convert.ToInt32(drAtual["PRF_SEQUENCIAL"]);
            perfil.UserSequencial = Convert.ToInt32(drAtual["USR_SEQUENCIAL"]);

            return perfil;
        }

        /// <summary>
        /// When called from AtualizaDados, the empty-record notice raised here is followed by
        /// InvocaDadoAtualizado, so both notices fire in that order.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Entidade = ValorPadrao();


            InvocaCadastroVazio();
        }

        public PerfisDoUsuarioVO ValorPadrao()
        {
            PerfisDoUsuarioVO perfil = new PerfisDoUsuarioVO();
            perfil.PerfilSequencial = 0;
            perfil.Sequencial = 0;
            perfil.UserSequencial = 0;
            return perfil;
        }


        /// <summary>
        /// Unlike MITListaDeMusicaNegocio, the key parameter comes from Entidade.Sequencial and not
        /// from Codigo.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {

            SqlParameter[] parametros = new SqlParameter[]
            {
               
                new SqlParameter("PUS_SEQUENCIAL", Entidade.Sequencial),
                new SqlParameter("PRF_SEQUENCIAL", Entidade.PerfilSequencial),
                new SqlParameter("USR_SEQUENCIAL", Entidade.UserSequencial)                
            };



            return parametros;
        }

        public void ExcluirTodosPerfisDoUsuario(int codigoUsuario)
        {

            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("USR_SEQUENCIAL", codigoUsuario)   
            };


            string sql = "delete FROM tbPerfisDoUsuario WHERE usr_sequencial = @usr_sequencial ";
            ExecutaEscalar(sql, parametros);

        }

    }
}
