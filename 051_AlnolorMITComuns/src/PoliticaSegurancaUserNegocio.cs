/*
 * Maps password policy records between tbPoliticaSegurancaUser rows and PoliticaSegurancaUserVO.
 * Entidade holds the current policy: the constructor and LimpaCampos fill it from ValorPadrao,
 * AtualizaDados replaces it from a loaded row, and ObtemParametros hands its values to the base
 * class for saving. SelecionaTodos and ConsultaPorCodigo return policies without touching Entidade
 * or Codigo.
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
    public class PoliticaSegurancaUserNegocio : CadastroBaseMIT
    {
        public PoliticaSegurancaUserVO Entidade;

        public PoliticaSegurancaUserNegocio()
        {
            // Defaults are set here so ObtemParametros has a complete entity even before anything
            // is loaded.
            Entidade = ValorPadrao();
            SQLOBJ = new tbPoliticaSegurancaUser();
            Tabela = SQLOBJ.Nome;
            Chave = "PSU_CODIGO";
        }

        /// <summary>
        /// Realiza a montagem do objeto Politica de seguranca usuario
        /// a partir de uma linha do banco de dados
        /// </summary>
        /// <param name="linha">linha do dataset que está sendo selecionado este cadastro</param>
        /// <returns>Entidade montada</returns>
        public PoliticaSegurancaUserVO MontaTO(DataRow linha)
        {
            // UtilizaHistoricoSenha is read from PSU_NAO_PERMITE_RECADASTRAR, and ObtemParametros
            // writes it back to the same column, so the mapping stays symmetric. The date goes
            // through ToString and is parsed back with the current culture. A null in any column
            // but PSU_DESCRICAO makes a conversion throw, while a null description becomes an
            // empty string.
            var retorno = new PoliticaSegurancaUserVO
            {
                Sequencial = Convert.ToInt32(linha["PSU_CODIGO"].ToString()),
                Descricao = linha["PSU_DESCRICAO"].ToString(),
                Data = Convert.ToDateTime(linha["PSU_DATA"].ToString()),
                ExpirarSenha = Convert.ToBoolean(linha["PSU_EXPIRAR_SENHA"]),
                DiasExpirar = Convert.ToInt32(linha["PSU_DIAS_EXPIRAR"].ToString()),
                AvisaExpiracao = Convert.ToBoolean(linha["PSU_AVISA_EXPIRACAO"]),
                DiasAntecedencia = Convert.ToInt32(linha["PSU_DIAS_ANTECEDENCIA"].ToString()),
                TamanhoMinimo = Convert.ToInt32(linha["PSU_TAMANHO_MINIMO"].ToString()),
                UtilizaHistoricoSenha = Convert.ToBoolean(linha["PSU_NAO_PERMITE_RECADASTRAR"]),
                NumeroSenhas = Convert.ToInt32(linha["PSU_NUMERO_SENHAS"].ToString()),
                NaoPermitirRecadastroDia = Convert.ToBoolean(linha["PSU_NAO_PERMITIR_RECADASTRO_DIA"]),
                CaractereMaisculoMinusculo = Convert.ToBoolean(linha["PSU_CARACTERE_MAISCULO_MINUSCULO"]),
                SenhaAlfa = Convert.ToBoolean(linha["PSU_SENHA_ALFA"]),
                RecadastrarAposPrimeiroAcesso = Convert.ToBoolean(linha["PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO"]),
                NumeroTentativas = Convert.ToInt32(linha["PSU_NUMERO_TENTATIVAS"].ToString())
            };

            return retorno;
        }

        /// <summary>
        /// Cria a entidade com os valores padrões já tipados necessários
        /// </summary>
        /// <returns>retorna a entidade preenchida</returns>
        public PoliticaSegurancaUserVO ValorPadrao()
        {
            // A fresh policy requires at least 4 characters, mixed case and letters, and
            // re-registration after the first access, and allows 5 attempts; expiry, warnings and
            // password history start off. Sequencial starts at 0 and Data is stamped with
            // DateTime.Now.
            return new PoliticaSegurancaUserVO
            {
                ExpirarSenha = false,
                DiasExpirar = 0,
                AvisaExpiracao = false,
                DiasAntecedencia = 0,
                TamanhoMinimo = 4,
                UtilizaHistoricoSenha = false,
                NumeroSenhas = 0,
                NaoPermitirRecadastroDia = false,
                CaractereMaisculoMinusculo = true,
                SenhaAlfa = true,
                RecadastrarAposPrimeiroAcesso = true,
                NumeroTentativas = 5,
                Data = DateTime.Now,
                Descricao = string.Empty,
                Sequencial = 0
            };
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Entidade = ValorPadrao();
            InvocaCadastroVazio();
        }


        protected override SqlParameter[] ObtemParametros()
        {
            // PSU_CODIGO comes from Entidade.Sequencial, not from Codigo, so the entity's own
            // number identifies the row being saved.
            SqlParameter[] retorno =
            {
                new SqlParameter("PSU_EXPIRAR_SENHA", Entidade.ExpirarSenha),
                new SqlParameter("PSU_DIAS_EXPIRAR", Entidade.DiasExpirar),
                new SqlParameter("PSU_AVISA_EXPIRACAO", Entidade.AvisaExpiracao),
                new SqlParameter("PSU_DIAS_ANTECEDENCIA", Entidade.DiasAntecedencia),
                new SqlParameter("PSU_TAMANHO_MINIMO", Entidade.TamanhoMinimo),
                new SqlParameter("PSU_NAO_PERMITE_RECADASTRAR", Entidade.UtilizaHistoricoSenha),
                new SqlParameter("PSU_NUMERO_SENHAS", Entidade.NumeroSenhas),
                new SqlParameter("PSU_NAO_PERMITIR_RECADASTRO_DIA", Entidade.NaoPermitirRecadastroDia),
                new SqlParameter("PSU_CARACTERE_MAISCULO_MINUSCULO", Entidade.CaractereMaisculoMinusculo),
                new SqlParameter("PSU_SENHA_ALFA", Entidade.SenhaAlfa),
                new SqlParameter("PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO", Entidade.RecadastrarAposPrimeiroAcesso),
                new SqlParameter("PSU_NUMERO_TENTATIVAS", Entidade.NumeroTentativas),
                new SqlParameter("PSU_DATA", Entidade.Data),
                new SqlParameter("PSU_DESCRICAO", Entidade.Descricao),
                new SqlParameter("PSU_CODIGO", Entidade.Sequencial)

            };

            return retorno;
        }

        /// <summary>
        /// Interpreta os campos formatando no tipo necessário e joga nas propriedades da classe
        /// </summary>
        /// <param name="dados">informa o dataset de onde estão os campos</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Needs at least one table and reads only the first row. An empty result raises only
            // the empty notification through LimpaCampos, not InvocaDadoAtualizado.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linhaAtual = dados.Tables[0].Rows[0];
                Codigo = linhaAtual["PSU_CODIGO"].ToString();
                Entidade = this.MontaTO(linhaAtual);
                InvocaDadoAtualizado();
            }
            else
            {
                LimpaCampos();
            }
        }

        public List<PoliticaSegurancaUserVO> SelecionaTodos()
        {
            string query = SQLOBJ.QuerySelecionaTodos;

            DataSet dados = Seleciona(query, null);

            List<PoliticaSegurancaUserVO> retorno = new List<PoliticaSegurancaUserVO>();

            // A dataset without tables yields an empty list; an empty table just skips the loop.
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow linha in dados.Tables[0].Rows)
                    retorno.Add(MontaTO(linha));
            }

            return retorno;
        }

        /// <summary>
        /// Seleciona uma politica de senha a partir de seu codigo.
        /// </summary>
        /// <param name="codigoPolitica">Codigo da politica desejada</param>
        /// <returns>Retorna a entidade populada caso exista o codigo informado</returns>
        public PoliticaSegurancaUserVO ConsultaPorCodigo(int codigoPolitica)
        {
            SqlParameter[] param = { new SqlParameter("PSU_CODIGO", codigoPolitica) };

            // Returns a new entity, or null when no row matches; Entidade and Codigo are left
            // unchanged.
            var dados = Seleciona(SQLOBJ.QuerySelecionaPorCodigo, param);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
                return MontaTO(dados.Tables[0].Rows[0]);
            else
                return null;
        }
    }
}
