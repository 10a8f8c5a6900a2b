/*
 * Stores links between profiles and access types in tbAcessosPerfil, on top of CadastroBaseMIT.
 * The constructor points the base at that table and its APR_SEQUENCIAL key. ObtemParametros turns
 * the current Entidade into SQL parameters, and AtualizaDados loads Entidade from a query result
 * or resets it through LimpaCampos. Two per-profile helpers list every access type with a linked
 * flag, or delete all of a profile's links.
 */
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class AcessosPerfilNegocio : CadastroBaseMIT
    {
        /// <summary>
        /// Record read by ObtemParametros and replaced whole when a row is loaded or the fields are
        /// cleared.
        /// </summary>
        public AcessosPerfilVO Entidade;


        public AcessosPerfilNegocio()
        {
            Entidade = new AcessosPerfilVO();
            SQLOBJ = new tbAcessosPerfil();
            // Tabela takes its name from the table object, so SQLOBJ must be assigned first.
            Tabela = SQLOBJ.Nome;
            Chave = "APR_SEQUENCIAL";
        }

        public List<GenericVO> SelecionaTipoAcessoPorPerfil(int codigoPerfil)
        {
            System.Data.SqlClient.SqlParameter[] parametros = new System.Data.SqlClient.SqlParameter[1];
            parametros[0] = new System.Data.SqlClient.SqlParameter("PRF_SEQUENCIAL", codigoPerfil);

            List<GenericVO> listaRetorno = new List<GenericVO>();
            GenericVO seqAux;

            // Lists every access type, not only linked ones: the subquery yields 'S' when a
            // tbAcessosPerfil row pairs the type with the profile, and Isnull turns the no-match
            // case into 'N'.
            DataSet dados = this
                .Seleciona("select tbTipoAcesso.*, " +
                "Isnull((select 'S' " +
                "from tbAcessosPerfil " +
                "        where TAC_SEQUENCIAL  = tbTipoAcesso.TAC_SEQUENCIAL and " +
                "        PRF_SEQUENCIAL = @PRF_SEQUENCIAL), 'N') as Associado " +
                "from tbTipoAcesso order by  tbTipoAcesso.tac_descricao ", parametros);

            // A query with no tables or no rows gives an empty list, not null.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    seqAux = new GenericVO();
                    seqAux.Sequencial = Convert.ToInt32(row["TAC_SEQUENCIAL"].ToString());
                    seqAux.Descricao = row["TAC_DESCRICAO"].ToString();
                    seqAux.Acesso = row["Associado"].ToString().Equals("S");
                    listaRetorno.Add(seqAux);
                }

            }

            return listaRetorno;
        }

        public void ExcluirTodosAcessosDoPerfis(int codigoPerfil)
        {
            System.Data.SqlClient.SqlParameter[] parametros = new System.Data.SqlClient.SqlParameter[1];
            parametros[0] = new System.Data.SqlClient.SqlParameter("PRF_SEQUENCIAL", codigoPerfil);
            // Removes every link of the profile in one statement; a profile with no links simply
            // deletes nothing.
            this.ExecutaEscalar("DELETE FROM tbAcessosPerfil WHERE PRF_SEQUENCIAL = @PRF_SEQUENCIAL", parametros);
        }


        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            System.Data.SqlClient.SqlParameter[] parametrosResposta = new System.Data.SqlClient.SqlParameter[4];
            parametrosResposta[0] = new System.Data.SqlClient.SqlParameter("APR_SEQUENCIAL", Entidade.Sequencial);
            parametrosResposta[1] = new System.Data.SqlClient.SqlParameter("TAC_SEQUENCIAL", Entidade.SequenciaTipoAcesso);
            parametrosResposta[2] = new System.Data.SqlClient.SqlParameter("PRF_SEQUENCIAL", Entidade.SequenciaPerfil);
            // APR_DATA is stamped with the current time on each call, so Entidade.Data is never
            // sent.
            parametrosResposta[3] = new System.Data.SqlClient.SqlParameter("APR_DATA", System.DateTime.Now);
            return parametrosResposta;
        }


        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used; an empty table clears the fields
            // instead.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual["APR_SEQUENCIAL"].ToString();

                this.Entidade = this.MontaTo(drAtual);
            }
            else
            {
                this.LimpaCampos();
            }


            // Raised on both paths, so an empty result fires InvocaCadastroVazio from LimpaCampos
            // and then this event.
            this.InvocaDadoAtualizado();
        }

        private AcessosPerfilVO MontaTo(System.Data.DataRow drAtual)
        {
            var resposta = new AcessosPerfilVO();

            resposta.Sequencial = Convert.ToInt32(drAtual["APR_SEQUENCIAL"].ToString());
            resposta.SequenciaPerfil = Convert.ToInt32(drAtual["PRF_SEQUENCIAL"]);
            resposta.SequenciaTipoAcesso = Convert.ToInt32(drAtual["TAC_SEQUENCIAL"]);
            // All four columns must hold values, since Convert.ToInt32 and Convert.ToDateTime
            // throw on DBNull.
            resposta.Data = Convert.ToDateTime(drAtual["APR_DATA"]);

            return resposta;
        }


        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.Entidade = this.ValorPadrao();
            this.InvocaCadastroVazio();
        }

        public AcessosPerfilVO ValorPadrao()
        {
            var resposta = new AcessosPerfilVO();

            resposta.Sequencial = 0;
            resposta.Data = System.DateTime.Now;
            resposta.SequenciaPerfil = 0;
            resposta.SequenciaTipoAcesso = 0;

            return resposta;
        }
    }
}
