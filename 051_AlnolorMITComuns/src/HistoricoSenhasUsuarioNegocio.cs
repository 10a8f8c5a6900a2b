/*
 * Reads and writes rows of the user password-history table. MontaTo turns a row into a
 * HistoricoSenhasUsuarioVO and decrypts the stored password. ObtemParametros encrypts that
 * password again for writing. AtualizaHistoricoSenhas fills the shared Entidade and saves it as a
 * new record. ConsultaHistorico returns a user's most recent entries, found by login.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class HistoricoSenhasUsuarioNegocio : CadastroBaseMIT
    {
        public HistoricoSenhasUsuarioVO Entidade;

        public HistoricoSenhasUsuarioNegocio()
        {
            Entidade = new HistoricoSenhasUsuarioVO();
            SQLOBJ = new tbHistoricoSenhasUsuario();
            Tabela = SQLOBJ.Nome;
            Chave = "HSU_SEQUENCIAL";
        }

        /// <summary>
        /// Builds a fresh entity from one row, so the stored password comes back decrypted using
        /// the connection string. A DBNull in the date or integer columns makes the Convert calls
        /// throw.
        /// </summary>
        private HistoricoSenhasUsuarioVO MontaTo(DataRow drAtual)
        {
            HistoricoSenhasUsuarioVO entidade = new HistoricoSenhasUsuarioVO();
            entidade.SenhaAnterior = CriptografiaHelper.DescriptografaSenha(drAtual["HSU_SENHA_ANTERIOR"].ToString(), StringConexao);
            entidade.Data = Convert.ToDateTime(drAtual["HSU_DATA"]);
            entidade.Sequencial = Convert.ToInt32(drAtual["HSU_SEQUENCIAL"]);
            entidade.CodigoUsuario = Convert.ToInt32(drAtual["USR_SEQUENCIAL"]);

            return entidade;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used; an empty table clears the fields instead, and both paths
            // then raise the data-updated notification.
            if (dados.Tables[0].Rows.Count > 0)
            {
                Entidade = MontaTo(dados.Tables[0].Rows[0]);
            }
            else
            {
                LimpaCampos();
            }

            InvocaDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;

            Entidade.SenhaAnterior = string.Empty;
            // The date resets to the current time rather than a minimum value, so a cleared entity
            // looks freshly dated.
            Entidade.Data = DateTime.Now;
            Entidade.Sequencial = 0;
            Entidade.CodigoUsuario = 0;

            InvocaCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] objParams = new SqlParameter[4];

            objParams[0] = new SqlParameter("HSU_SEQUENCIAL", Entidade.Sequencial);
            // The password parameter carries the encrypted form, mirroring the decryption done in
            // MontaTo.
            objParams[1] = new SqlParameter("HSU_SENHA_ANTERIOR", CriptografiaHelper.CriptografaSenha(Entidade.SenhaAnterior));
            objParams[2] = new SqlParameter("HSU_DATA", Entidade.Data);
            objParams[3] = new SqlParameter("USR_SEQUENCIAL", Entidade.CodigoUsuario);

            return objParams;
        }

        public bool AtualizaHistoricoSenhas(string senha, int codigoUsuario)
        {
            // NovoRegistro is set so the save treats Entidade as a new record, and the date is
            // stamped with the current time before the password and user are filled in.
            NovoRegistro = true;
            Entidade.Data = DateTime.Now;
            Entidade.SenhaAnterior = senha;
            Entidade.CodigoUsuario = codigoUsuario;
            return Salva();
        }

        public List<HistoricoSenhasUsuarioVO> ConsultaHistorico(int quantidadeRegistros, string login)
        {
            List<HistoricoSenhasUsuarioVO> lista = new List<HistoricoSenhasUsuarioVO>();
            DataSet ds;
            int qtdeRegistros = 0;

            SqlParameter[] parameters = { new SqlParameter("USR_LOGIN", login) };

            // Rows are matched to the user through the login join and sorted newest first, so the
            // loop below keeps the latest entries.
            ds = Seleciona("Select * from tbHistoricoSenhasUsuario hist " +
                "inner join tbUsuario usu on usu.Usr_Sequencial = hist.Usr_Sequencial and usu.Usr_Login = @USR_LOGIN " +
                "Order by HSU_DATA desc",
                parameters);

            if (ds.Tables.Count > 0)
            {
                qtdeRegistros = ds.Tables[0].Rows.Count;
                if (qtdeRegistros > 0)
                {
                    // Stops at the smaller of the requested count and the rows found: asking for 3
                    // with 5 rows returns the 3 newest, and asking for 0 or a negative count
                    // returns an empty list.
                    for (int i = 0; i < quantidadeRegistros && i < qtdeRegistros; i++)
                    {
                        DataRow row = ds.Tables[0].Rows[i];
                        lista.Add(MontaTo(row));
                    }
                }
                else
                    return lista;
            }

            return lista;
        }
    }
}
