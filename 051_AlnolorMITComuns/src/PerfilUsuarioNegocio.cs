/*
 * Manages user profiles in tbPerfilUsuario, mapping rows to the PerfilUsuarioVO held in Entidade
 * and listing profiles. Salva writes the profile through the base class, then replaces the
 * profile's access rows from FListaAcessosPerfilTO on the same connection and transaction, so both
 * commit or roll back together. Callers fill Entidade, Codigo and that list first. AtualizaDados
 * and LimpaCampos keep Codigo and Entidade in step, and Exclui refuses to delete the ADM01
 * profile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class PerfilUsuarioNegocio : CadastroBaseMIT
    {
        public PerfilUsuarioVO Entidade { get; set; }
        /// <summary>
        /// Access entries written by Salva; only each entry's SequenciaTipoAcesso is read, and a
        /// null list throws inside Salva's try and rolls the save back.
        /// </summary>
        public List<AcessosPerfilVO> FListaAcessosPerfilTO;

        public PerfilUsuarioNegocio()
        {
            Entidade = new PerfilUsuarioVO();
            SQLOBJ = new tbPerfilUsuario();
            Tabela = SQLOBJ.Nome;
            Chave = "PRF_SEQUENCIAL";
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // PRF_SEQUENCIAL comes from Codigo rather than Entidade.Sequencial, and PRF_ESTADO is
            // always 1, so Entidade.Estado is not written through these parameters.
            var retorno = new[] { new SqlParameter("PRF_SEQUENCIAL", Codigo),
                                  new SqlParameter("PRF_CODIGO", Entidade.CodigoPerfil),
                                  new SqlParameter("PRF_DESCRICAO", Entidade.Descricao),
                                  new SqlParameter("PRF_DATA", Entidade.Data),
                                  new SqlParameter("PRF_ESTADO", 1)};

            return retorno;
        }

        /// <summary>
        /// Interpreta os campos formatando no tipo necessário e joga nas propriedades da classe
        /// </summary>
        /// <param name="dados">informa o dataset de onde estão os campos</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Needs at least one table and reads only the first row. On an empty table LimpaCampos
            // raises the empty notification and InvocaDadoAtualizado below still runs, so
            // listeners get both.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linhaAtual = dados.Tables[0].Rows[0];
                Codigo = linhaAtual["PRF_SEQUENCIAL"].ToString();
                Entidade = this.MontaTo(linhaAtual);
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
            Entidade = ValorPadrao();
            InvocaCadastroVazio();
        }

        /// <summary>
        /// Cria a entidade com os valores padrões já tipados necessários
        /// </summary>
        public PerfilUsuarioVO ValorPadrao()
        {
            return new PerfilUsuarioVO
            {
                Descricao = string.Empty,
                Data = DateTime.Now,
                Estado = 0,
                Sequencial = 0,
                CodigoPerfil = string.Empty
            };
        }


        /// <summary>
        /// Realiza a montagem do objeto Perfil de Usuario
        /// </summary>
        /// <param name="drAtual">linha de dados do banco a ser montada</param>
        /// <returns>Entidade montada</returns>
        private PerfilUsuarioVO MontaTo(DataRow drAtual)
        {
            // A null PRF_SEQUENCIAL becomes an empty string that Convert.ToInt32 rejects, and a
            // null PRF_DATA or PRF_ESTADO makes Convert throw; the two text columns become empty
            // strings.
            PerfilUsuarioVO retorno = new PerfilUsuarioVO();

            retorno.Sequencial = Convert.ToInt32(drAtual["PRF_SEQUENCIAL"].ToString());
            retorno.CodigoPerfil = drAtual["PRF_CODIGO"].ToString();
            retorno.Descricao = drAtual["PRF_DESCRICAO"].ToString();
            retorno.Data = Convert.ToDateTime(drAtual["PRF_DATA"]);
            retorno.Estado = Convert.ToInt32(drAtual["PRF_ESTADO"]);

            return retorno;
        }

        /// <summary>
        /// Exclui o perfil de usuario do banco de dados
        /// </summary>
        /// <returns>retorna true ou false, caso tenha sucesso ou erro na operação</returns>
        public override bool Exclui()
        {
            //Caso o perfile for administração, exibe mensagem e cancela a exclusão
            if (Entidade.CodigoPerfil.Equals("ADM01"))
            {
                // Equals is ordinal and case-sensitive, so only the exact text ADM01 is blocked;
                // ValorPadrao keeps CodigoPerfil non-null after a clear.
                MensagemErroCadastro = "Não é possível excluir este perfil.".ToString();
                InvocaErroCadastro();
                return false;
            }

            return base.Exclui();
        }

        /// <summary>
        /// Valida os dados e realiza a chamada de uma nova classe para salvar no banco
        /// </summary>
        public override bool Salva()
        {
            bool ret = false;

            try
            {
                // Cleared first so an exception left from an earlier call is not rethrown by the
                // else branch.
                UltimaExcecao = null;
                AbreConexao();
                Transacao = Conexao.BeginTransaction();
                TrabalharDesconectado = false;
                if (base.Salva())
                {
                    using (AcessosPerfilNegocio nigAcessos = new AcessosPerfilNegocio())
                    {
                        nigAcessos.Conexao = Conexao;
                        nigAcessos.Transacao = Transacao;

                        // Old access rows are deleted before the list is reinserted, so the list
                        // is the full new set. Codigo must hold the numeric key after base.Salva,
                        // or Convert.ToInt32 throws and everything rolls back.
                        nigAcessos.ExcluirTodosAcessosDoPerfis(Convert.ToInt32(Codigo));

                        // One instance is reused for all entries; each Salva finishes before its
                        // fields are overwritten for the next.
                        AcessosPerfilVO entidadeAcesso = new AcessosPerfilVO();

                        foreach (AcessosPerfilVO perfilAtual in FListaAcessosPerfilTO)
                        {
                            entidadeAcesso.SequenciaPerfil = Convert.ToInt32(Codigo);
                            entidadeAcesso.SequenciaTipoAcesso = perfilAtual.SequenciaTipoAcesso;

                            nigAcessos.Entidade = entidadeAcesso;
                            nigAcessos.NovoRegistro = true;
                            if (!nigAcessos.Salva()) throw nigAcessos.UltimaExcecao;
                        }

                    }

                    Transacao.Commit();

                    ret = true;
                }
                else
                {
                    // With a recorded exception the catch rolls back and raises the error; without
                    // one the rollback happens here and false is returned with no error event
                    // raised in this method.
                    if (UltimaExcecao != null) throw UltimaExcecao;

                    Transacao.Rollback();
                }
            }
            catch (Exception ex)
            {
                // A SqlTransaction's Connection is null once it has committed or rolled back, so
                // this avoids rolling back a transaction that has already ended.
                if (Transacao != null && Transacao.Connection != null)
                    Transacao.Rollback();
                UltimaExcecao = ex;
                ret = false;
                MensagemErroCadastro = ex.Message;
                InvocaErroCadastro();
            }
            finally
            {
                TrabalharDesconectado = true;
                FechaConexao();
            }

            return ret;
        }

        /// <summary>
        /// Seleciona os perfis de usuario existentes no banco e joga na lista de perfis de usuario
        /// </summary>
        public List<PerfilUsuarioVO> SelecionaPerfisDisponiveis(int codigoUsuario)
        {
            SqlParameter[] paramPesquisa = new[] { new SqlParameter("USR_SEQUENCIAL", codigoUsuario) };

            List<PerfilUsuarioVO> retorno = new List<PerfilUsuarioVO>();


            PerfilUsuarioVO perfilUsuarioAtual;

            // For each profile with PRF_ESTADO = 1 the subquery yields 'S' when the user is linked
            // to it in tbPerfisDoUsuario, and Isnull turns a missing link into 'N'. Example: user
            // 7 linked only to profile 3 gives 'S' on profile 3's row and 'N' on every other row.
            DataSet sql = Seleciona("SELECT *, Isnull((select 'S' from tbPerfisDoUsuario where usr_sequencial = @usr_sequencial and prf_sequencial = tbPerfilUsuario.prf_sequencial), 'N') as Associado from tbPerfilUsuario where PRF_ESTADO = 1 ", paramPesquisa);

            if (sql.Tables.Count > 0 && sql.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow linhaAtual in sql.Tables[0].Rows)
                {
                    perfilUsuarioAtual = MontaTo(linhaAtual);
                    perfilUsuarioAtual.AcessoCalculado = linhaAtual["Associado"].ToString().Equals("S");
                    retorno.Add(perfilUsuarioAtual);
                }
            }

            return retorno;
        }

        public List<PerfilUsuarioVO> SelecionaTodosPerfis()
        {
            List<PerfilUsuarioVO> retorno = new List<PerfilUsuarioVO>();

            PerfilUsuarioVO perfilUsuarioAtual;

            // Rows go through MontaTo only, so AcessoCalculado keeps the VO's default.
            DataSet sql = Seleciona(SQLOBJ.QuerySelecionaTodos, null);

            if (sql.Tables.Count > 0 && sql.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow linhaAtual in sql.Tables[0].Rows)
                {
                    perfilUsuarioAtual = MontaTo(linhaAtual);
                    retorno.Add(perfilUsuarioAtual);
                }
            }


            return retorno;
        }

    }
}
