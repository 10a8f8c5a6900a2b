/*
 * Maps rows of tbMitListaDeMusica, which tie a player (MIT_SEQUENCIAL) to a media list
 * (MID_SEQUENCIAL) at a position (MLM_ORDEM), to and from MITListaDeMusicaVO on top of
 * CadastroBaseMIT. The constructor gives the base class its table and key, ObtemParametros turns
 * Entidade into insert parameters, and MontaTo turns a row back into a VO while also setting
 * Codigo. SalvarAssociacaoMiteListaDeMusica reads the player's current associations inside the
 * caller's transaction. If they differ from the new ones, it deletes them all and inserts each new
 * item through SalvaRegistro. CarregaListaMusica and PreparaProgramacaoDeMusicaDoPlayer are
 * read-only queries: one row per association with its total duration, or one row per music for the
 * player's lists.
 */
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class MITListaDeMusicaNegocio : CadastroBaseMIT
    {
        /// <summary>
        /// Holds the association being loaded or saved; ObtemParametros reads it and MontaTo builds
        /// its replacements.
        /// </summary>
        public MITListaDeMusicaVO Entidade { get; set; }

        public MITListaDeMusicaNegocio()
        {
            Entidade = new MITListaDeMusicaVO();

            // SQLOBJ also supplies QueryInsere, which SalvaRegistro runs; Chave names the key
            // column for the base class.
            SQLOBJ = new tbMitListaDeMusica();
            Tabela = SQLOBJ.Nome;
            Chave = "MLM_SEQUENCIAL";

        }

        /// <summary>
        /// MLM_SEQUENCIAL is taken from Codigo rather than Entidade.Sequencial, so Codigo must be
        /// set before saving; SalvarAssociacaoMiteListaDeMusica sets it to "0" for every insert.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[] {
               
                new SqlParameter("MLM_SEQUENCIAL", Codigo),
                new SqlParameter("MID_SEQUENCIAL", Entidade.CodigoLista),
                new SqlParameter("MIT_SEQUENCIAL", Entidade.CodigoMITPlayer),                
                new SqlParameter("MLM_ORDEM", Entidade.Ordem)

             
            };
            return parametros;
        }

        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // Only the first row of the first table is used; an empty result resets the fields
            // instead, and in both cases subscribers are notified afterwards.
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["CID_CODIGO"].ToString();

                Entidade = MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            InvocaDadoAtualizado();
        }

        /// <summary>
        /// Writes Codigo on this instance as a side effect. Each column goes through ToString and
        /// Convert.ToInt32, so a DBNull value becomes "" and throws FormatException.
        /// </summary>
        public MITListaDeMusicaVO MontaTo(System.Data.DataRow drAtual)
        {
            MITListaDeMusicaVO MitListaMusica = new MITListaDeMusicaVO();
            Codigo = drAtual["MLM_SEQUENCIAL"].ToString();
            MitListaMusica.Sequencial = Convert.ToInt32(Codigo);
            MitListaMusica.CodigoLista = Convert.ToInt32(drAtual["MID_SEQUENCIAL"].ToString());
            MitListaMusica.CodigoMITPlayer = Convert.ToInt32(drAtual["MIT_SEQUENCIAL"].ToString());
            MitListaMusica.Ordem = Convert.ToInt32(drAtual["MLM_ORDEM"].ToString());
            return MitListaMusica;
        }

        /// <summary>
        /// The command runs on the transaction's connection and must have Transaction assigned,
        /// since SqlClient rejects a command without it while that connection has a pending
        /// transaction. The scalar result is discarded.
        /// </summary>
        private void SalvaRegistro(SqlTransaction trasacao)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(SQLOBJ.QueryInsere, trasacao.Connection))
                {
                    cmd.Transaction = trasacao;
                    cmd.Parameters.AddRange(ObtemParametros());
                    cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Data is reset to the current time, not to a zero date.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade.CodigoLista = 0;
            Entidade.CodigoMITPlayer = 0;
            Entidade.Data = DateTime.Now;
            Entidade.Ordem = 0;
            Entidade.Sequencial = 0;
            Entidade.Descricao = string.Empty;
        }

        /// <summary>
        /// Removes every association of the player inside the given transaction; a player with none
        /// leaves the table unchanged.
        /// </summary>
        public static void ExcluirTodasAsMusicas(SqlTransaction transacao, int codigoMitPlayer)
        {
            using (SqlCommand cmd = new SqlCommand("DELETE tbMitListaDeMusica WHERE " +
                " tbMitListaDeMusica.MIT_SEQUENCIAL = @MIT_SEQUENCIAL", transacao.Connection))
            {
                cmd.Parameters.AddWithValue("MIT_SEQUENCIAL", codigoMitPlayer);
                cmd.Transaction = transacao;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The comparison is by position: equal counts and CompareTo returning 0 at each index mean
        /// nothing is written. For example, stored [A, B] against new [B, A] differs at index 0, so
        /// the whole set is rewritten.
        /// </summary>
        public static void SalvarAssociacaoMiteListaDeMusica(List<MITListaDeMusicaVO> ListasAssociadas, SqlTransaction trasacao, int codigoMitPlayer)
        {
            bool FoiAlterada = false;
            List<MITListaDeMusicaVO> ListaAux = CarregaListaMusica(codigoMitPlayer, trasacao.Connection, trasacao);
            if (ListaAux.Count != ListasAssociadas.Count)
                FoiAlterada = true;
            else
            {
                for (int i = 0; i < ListaAux.Count; i++)
                {
                    if (ListaAux[i].CompareTo(ListasAssociadas[i]) != 0)
                    {
                        FoiAlterada = true;
                        break;
                    }
                }
            }
            if (FoiAlterada)
            {
                // The set is replaced rather than merged: all rows go and every item is inserted
                // again. Both steps use the caller's transaction, so the caller decides whether
                // they commit or roll back together.
                ExcluirTodasAsMusicas(trasacao, codigoMitPlayer);
                using (MITListaDeMusicaNegocio negocio = new MITListaDeMusicaNegocio())
                {
                    negocio.Transacao = trasacao;
                    negocio.TrabalharDesconectado = false;

                    foreach (MITListaDeMusicaVO item in ListasAssociadas)
                    {
                        // The caller's objects are changed here, because each item's
                        // CodigoMITPlayer is overwritten with the player passed in.
                        item.CodigoMITPlayer = codigoMitPlayer;
                        negocio.Codigo = "0";
                        negocio.NovoRegistro = true;
                        negocio.Entidade = item;
                        negocio.SalvaRegistro(trasacao);
                    }
                }
            }

        }

        /// <summary>
        /// When a transaction is given, it must belong to conexao. Fill opens a closed connection
        /// and closes it again, but it leaves an already open one open.
        /// </summary>
        public static List<MITListaDeMusicaVO> CarregaListaMusica(int codigoMitPlayer, SqlConnection conexao, SqlTransaction transation = null)
        {
            List<MITListaDeMusicaVO> ListaMusica = new List<MITListaDeMusicaVO>();

            System.Data.DataTable dt = new System.Data.DataTable();

            SqlParameter[] parametros = new SqlParameter[]
                                            {
                                                new SqlParameter("MIT_SEQUENCIAL", codigoMitPlayer)
                                            };


            // The LEFT JOINs keep lists that have no music, and grouping by the association
            // columns gives one row per association, with durations summed over the list's music.
            // For example, a list with songs of 180 and 240 yields MID_DURACAO 420. For an empty
            // list the SUM is NULL, which is passed to DBNullAsInt with 0 as its fallback
            // argument.
            const string sqlSeleciona = "SELECT "
                                      + "A.MLM_SEQUENCIAL, "
                                      + " A.MIT_SEQUENCIAL, "
                                      + " A.MID_SEQUENCIAL, "
                                      + " A.MLM_ORDEM, "
                                      + " B.MID_CODIGO, "
                                      + " B.MID_DESCRICAO, "
                                      + " SUM(MUS.MID_DURACAO) AS MID_DURACAO"
                                      + " FROM   tbMitListaDeMusica A "
                                      + " INNER JOIN tbMidia B ON A.MID_SEQUENCIAL = B.MID_SEQUENCIAL "
                                      + " LEFT JOIN tbListaMusica C ON B.MID_SEQUENCIAL = C.LTM_MID_COD_LISTA"
                                      + " LEFT JOIN  tbMidia MUS ON MUS.MID_SEQUENCIAL = C.LTM_MID_COD_MUSICA "
                                      + " WHERE  A.MIT_SEQUENCIAL = @MIT_SEQUENCIAL "
                                      + " GROUP BY A.MLM_SEQUENCIAL, "
                                      + " A.MIT_SEQUENCIAL, "
                                      + " A.MID_SEQUENCIAL, "
                                      + " A.MLM_ORDEM, B.MID_CODIGO, "
                                      + " B.MID_DESCRICAO";


            using (SqlCommand cmd = new SqlCommand(sqlSeleciona, conexao))
            {
                if (transation != null)
                    cmd.Transaction = transation;

                using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                {
                    if (parametros != null)
                        cmd.Parameters.AddRange(parametros);
                    adp.Fill(dt);
                }
            }

            foreach (System.Data.DataRow item in dt.Rows)
            {
                // A separate instance is used per row because MontaTo overwrites Codigo on
                // whatever instance runs it.
                using (var negocio = new MITListaDeMusicaNegocio())
                {

                    MITListaDeMusicaVO musica = negocio.MontaTo(item);
                    musica.Descricao = item["MID_DESCRICAO"].ToString();
                    musica.Duracao = Componentes.Metodos.DBNullAsInt(item["MID_DURACAO"], 0);
                    ListaMusica.Add(musica);
                }
            }

            return ListaMusica;

        }

        /// <summary>
        /// Uses its own connection built from ConString, outside any transaction, and returns the
        /// columns of each music row (D.*). ORD_LISTA carries the music's position inside its list
        /// (LTM_ORDEM), and ORD_MUSICA carries the list's position for the player (MLM_ORDEM). The
        /// INNER JOINs drop lists with no music. Rows are sorted by list position, then music
        /// position: list X at 1 holding s1, s2 and list Y at 2 holding s3 give s1, s2, s3.
        /// </summary>
        public static System.Data.DataTable PreparaProgramacaoDeMusicaDoPlayer(int codigoMitPlayer, string ConString)
        {
            try
            {
                System.Data.DataTable ProgramacaoMusica = new System.Data.DataTable();

                #region Sql Object

                SqlParameter[] parametros = new SqlParameter[]
                                            {
                                                new SqlParameter("MIT_SEQUENCIAL", codigoMitPlayer)
                                            };

                #endregion

                #region Sql Consulta

                const string sqlSeleciona = "SELECT D.*, C.LTM_ORDEM AS ORD_LISTA , A.MLM_ORDEM AS ORD_MUSICA, B.MID_DESCRICAO ,  B.MID_SEQUENCIAL AS LST_SEQUENCIAL" +
                                            " FROM tbMitListaDeMusica A INNER JOIN tbMidia B ON A.MID_SEQUENCIAL = B.MID_SEQUENCIAL" +
                                            " INNER JOIN tbListaMusica C ON LTM_MID_COD_LISTA = B.MID_SEQUENCIAL" +
                                            " INNER JOIN tbMidia D ON C.LTM_MID_COD_MUSICA = D.MID_SEQUENCIAL" +
                                            " WHERE A.MIT_SEQUENCIAL =  @MIT_SEQUENCIAL ORDER BY A.MLM_ORDEM, C.LTM_ORDEM";

                #endregion

                using (var SqlCon = new SqlConnection(ConString))
                {
                    using (System.Data.SqlClient.SqlCommand Sql = new System.Data.SqlClient.SqlCommand(sqlSeleciona, SqlCon))
                    {
                        using (SqlDataAdapter SqlSeleciona = new SqlDataAdapter(Sql))
                        {
                            if (parametros != null)
                                Sql.Parameters.AddRange(parametros);
                            SqlSeleciona.Fill(ProgramacaoMusica);
                        }
                    }
                }

                return ProgramacaoMusica;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
