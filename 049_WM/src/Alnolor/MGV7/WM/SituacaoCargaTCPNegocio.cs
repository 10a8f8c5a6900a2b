using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Classe de negocio dos objetos que referenciam as tabelas com informações de Dados   
    /// </summary>
    public class SituacaoCargaTCPNegocio : AbstractNegocio
    {

        /// <summary>
        /// Holds the single load-status row; AtualizaDados and LimpaCampos replace it, so a
        /// reference kept by a caller can go stale.
        /// </summary>
        public SituacaoCargaTcpTO Entidade { get; set; } = null;

        #region Construtores

        private void ConstroiClasse()
        {
            //Cria a classe de table SQL baseando-se na propriedade Tabela
            SQLObj = new tbSituacaoCargaTCP();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;

            //Cria o TO para a classe de negocio
            Entidade = new SituacaoCargaTcpTO();
            // This table is read and written on the local unit's connection, not the head-office
            // one.
            UtilizaConexaoMatriz = false;
        }

        public SituacaoCargaTCPNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public SituacaoCargaTCPNegocio() : base()
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Abstratos

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used; an empty result clears the entity and fires the
            // empty-record event before the update event.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var drAtual = dados.Tables[0].Rows[0];

                //Monta o Dominio
                Entidade = MontaTO(drAtual);
                //Armazena o Codigo na classe Pai
                Codigo = Entidade.Codigo;
            }
            else
            {
                //Limpa os campos caso nao tenha encontrado nenhum resultado
                LimpaCampos();
            }
            //Dispara o Evento de Atualização de dados (Notifica a classe de View)
            ChamaEventoDadoAtualizado();
        }

        private SituacaoCargaTcpTO MontaTO(DataRow dr)
        {
            SituacaoCargaTcpTO resultado = new SituacaoCargaTcpTO();

            resultado.Codigo = dr["SCT_CODIGO"].ToString();
            resultado.Data = Convert.ToDateTime(dr["SCT_DATA"]);
            resultado.Atual = Metodos.DBNullAsInt(dr["SCT_ATUAL"], 0);
            resultado.TotalRegistros = Metodos.DBNullAsInt(dr["SCT_TOTAL_REGISTROS"], 0);
            resultado.Balanca = Metodos.DBNullAsIntNullable(dr["SCT_BAL_WM"]);
            resultado.Departamento= Metodos.DBNullAsIntNullable(dr["SCT_DEPTO_WM"]);
            // A null status column maps to enum value 0.
            resultado.Situacao = (EnumSituacaoImportacaoWM)Metodos.DBNullAsInt(dr["SCT_SITUACAO_CRWM"], 0);
            return resultado;
        }

        public override void LimpaCampos()
        {
            Entidade = new SituacaoCargaTcpTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // All seven parameters are always sent; SCT_DATA is never taken from the entity, so
            // every save stamps the current time.
            SqlParameter[] param = new SqlParameter[7];
            param[0] = new SqlParameter("SCT_CODIGO", Entidade.Codigo);
            param[1] = new SqlParameter("SCT_SITUACAO_CRWM", (int)Entidade.Situacao);
            param[2] = new SqlParameter("SCT_TOTAL_REGISTROS", Entidade.TotalRegistros);
            param[3] = new SqlParameter("SCT_ATUAL", Entidade.Atual);
            param[4] = new SqlParameter("SCT_BAL_WM", Metodos.NullAsDBNull(Entidade.Balanca));
            param[5] = new SqlParameter("SCT_DEPTO_WM",Metodos.NullAsDBNull(Entidade.Departamento));
            param[6] = new SqlParameter("SCT_DATA",DateTime.Now);
            return param;
        }
        #endregion
        #region Métodos

        /// <summary>
        /// Atualiza os dados no banco da situação atual do TCP
        /// </summary>
        /// <param name="situacao"></param>
        /// <param name="totalReg"></param>
        /// <param name="regAtual"></param>
        /// <param name="balanca"></param>
        public void AtualizaDadosWM(EnumSituacaoImportacaoWM situacao, int totalReg, int regAtual, int? balanca, int? depto)
        {
            // Errors are logged and swallowed, so a failed status update never stops the load that
            // reports it.
            try
            {
                //cria a entidade
                SituacaoCargaTcpTO entidadeNovo = new SituacaoCargaTcpTO();
                //verifica se é novo registro
                if (QuantidadeRegistros(Transaction) == 0) NovoRegistro = true; else  NovoRegistro = false;
                // atualiza os dados da entidade
                entidadeNovo.Codigo = "1";
                entidadeNovo.Situacao = situacao;
                entidadeNovo.TotalRegistros = totalReg;
                entidadeNovo.Atual = regAtual;
                entidadeNovo.Balanca = balanca;
                entidadeNovo.Departamento = depto;
                //atribui a propriedade da classe para salvar
                Entidade = entidadeNovo;
                //insere ou atualiza no banco de dados
                Salva();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, true);
            }
        }

        /// <summary>
        /// Renders a nullable int as SQL text, giving the literal null when there is no value.
        /// </summary>
        private string ValueOrNull(int? valor)
        {
            if (valor==null)
                return "null";
            return valor.ToString();
        }
        #endregion
    }
}
