/*
 * Records and reads the single status row kept per MIT sequential in tbMITStatus. Salva runs one
 * parameterized batch that inserts or updates the status only when the MIT exists, and it opens
 * and closes its own connection around the command. GetMitStatus loads a row back into a
 * MITStatusVO, or returns null when there is none.
 */
using System.Data.SqlClient;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class MITStatus : CadastroMIT
    {
        /// <summary>
        /// Table name and key column come from the tbMITStatus descriptor; GetMitStatus passes
        /// Chave as the key argument to ListaRegistros.
        /// </summary>
        public MITStatus()
        {
            var tabela = new tbMITStatus();
            Tabela = tabela.Nome;
            Chave = tabela.Identity;
        }

        public override void AtualizaDados(System.Data.DataSet dados)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override void LimpaCampos()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Upsert keyed on MIT_SEQUENCIAL. If tbMIT has no row with that number, the batch does
        /// nothing and raises no error; if a status row exists it is updated, otherwise one is
        /// inserted. On insert MTS_DATA is the server's getdate() and the VO's Data is ignored,
        /// while an update writes the VO's Data.
        /// </summary>
        public void Salva(MITStatusVO mitStatusVO)
        {
            var tabela = new tbMITStatus();

            var queryFinal =
                "if exists(select MIT_SEQUENCIAL from tbMIT where MIT_SEQUENCIAL = @MIT_SEQUENCIAL) " +
                " BEGIN " +
                " if not exists(select MIT_SEQUENCIAL from tbMITStatus where MIT_SEQUENCIAL = @MIT_SEQUENCIAL) " +
                " insert into tbMITStatus(MIT_SEQUENCIAL, MTS_DESCRICAO, MTS_DATA, MTS_ATUALIZADO, MIT_VERSAO) values(@MIT_SEQUENCIAL, @MTS_DESCRICAO, getdate(), @MTS_ATUALIZADO, @MIT_VERSAO) " +
                " else " +
                " update tbMITStatus set MTS_DESCRICAO = @MTS_DESCRICAO ,MTS_DATA =  @MTS_DATA , MTS_ATUALIZADO = @MTS_ATUALIZADO, MIT_VERSAO = @MIT_VERSAO where MIT_SEQUENCIAL = @MIT_SEQUENCIAL " +
                " END ";

            try
            {
                AbreConexao();

                using (var command = new SqlCommand(queryFinal, Conexao))
                {
                    // AddWithValue infers the SQL type from the runtime value, so a null property
                    // is passed as DBNull.
                    command.Parameters.AddWithValue("@MIT_SEQUENCIAL", mitStatusVO.Sequencial);
                    command.Parameters.AddWithValue("@MTS_DESCRICAO", (object)mitStatusVO.Descricao ?? System.DBNull.Value);
                    command.Parameters.AddWithValue("@MTS_DATA", mitStatusVO.Data);
                    command.Parameters.AddWithValue("@MIT_VERSAO", (object)mitStatusVO.Versao ?? System.DBNull.Value);
                    command.Parameters.AddWithValue("@MTS_ATUALIZADO", (object)mitStatusVO.Atualizado ?? System.DBNull.Value);
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                // Runs whether or not the command succeeded, so the connection is closed before
                // any SQL exception reaches the caller.
                FechaConexao();
            }

        }

        public override bool Salva()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public MITStatusVO GetMitStatus(int CodigoMit)
        {
            TabelaBase tabela = new tbMITStatus();
            // Filters on the descriptor's Identity column with the integer written into the SQL
            // text; only the first returned row is read.
            var dados = ListaRegistros("*", tabela.Nome, tabela.Identity + " = " + CodigoMit.ToString(), Chave, false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                var status = new MITStatusVO();
                // The integer and date columns are converted directly, so a null MIT_SEQUENCIAL or
                // MTS_DATA makes Convert throw; the three text columns go through
                // Metodos.NullAsString.
                status.Sequencial = System.Convert.ToInt32(dados.Tables[0].Rows[0]["MIT_SEQUENCIAL"]);
                status.Descricao = Metodos.NullAsString(dados.Tables[0].Rows[0]["MTS_DESCRICAO"]);
                status.Data = System.Convert.ToDateTime(dados.Tables[0].Rows[0]["MTS_DATA"]);
                status.Versao = Metodos.NullAsString(dados.Tables[0].Rows[0]["MIT_VERSAO"]);
                status.Atualizado = Metodos.NullAsString(dados.Tables[0].Rows[0]["MTS_ATUALIZADO"]);
                            
                return status;
            }
            else
            {
                return null;
            }
        }
    }
}
