/*
 * Stores rows of tbLojasReplicacao, each tying a configuration code (CLP_CODIGO) to a store code
 * (LOJ_CODIGO) under the key LJR_CODIGO. Both constructors run Inicializa, which chooses the
 * connection and sets table, key and an empty Entidade before any query. Reads pass each row
 * through MontaTO, either for every row in SelecionaTOs or for the first row in AtualizaDados.
 * Writes take all three values from Entidade through ObtemParametros, so Entidade must be filled
 * first. The bulk Exclui works by configuration code instead.
 */
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Data.SqlClient;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns;
using META = Alnolor.Componentes.Metodos;
using System.Data;
using System.Collections.Generic;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Links a main-store configuration (CLP_CODIGO) to the stores that replicate it; uses the
    /// central database connection when the system runs in central mode.
    /// </summary>
    public class LojasReplicacaoNegocio : AbstractNegocio
    {
        #region Propriedades

        public LojaReplicacaoTO Entidade { get; set; }

        #endregion

        #region Construtores

        public LojasReplicacaoNegocio() 
        { 
            Inicializa(); 
        }

        public LojasReplicacaoNegocio(int numeroUnidade) 
            : base(numeroUnidade) 
        { 
            Inicializa(); 
        }

        private void Inicializa()
        {
            // The mode is read once, at construction, so this instance keeps the connection it
            // chose here.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral;
            SQLObj = new tbLojasReplicacao();
            Tabela = SQLObj.Nome;
            // This is the same column that AtualizaDados reads into Codigo.
            Chave = "LJR_CODIGO";

            Entidade = new LojaReplicacaoTO();
        }

        #endregion

        #region Métodos Abstratos

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parms = new SqlParameter[3];
            // Every write sends all three fields, so after LimpaCampos it sends an empty code and
            // two zeros.
            parms[0] = new SqlParameter(TabelaBase.GetParametro("LJR_CODIGO"), Entidade.Codigo);
            parms[1] = new SqlParameter(TabelaBase.GetParametro("CLP_CODIGO"), Entidade.CodigoDaConfiguracaoDaLojaPrincipal);
            parms[2] = new SqlParameter(TabelaBase.GetParametro("LOJ_CODIGO"), Entidade.CodigoDaLoja);
            
            return parms;
        }

        private LojaReplicacaoTO MontaTO(DataRow linha)
        {
            LojaReplicacaoTO to = new LojaReplicacaoTO();

            // Only the key is kept as text, while both codes are read as ints.
            to.Codigo = META.DBNullAsString(linha["LJR_CODIGO"]);
            to.CodigoDaConfiguracaoDaLojaPrincipal = META.DBNullAsInt(linha["CLP_CODIGO"]);
            to.CodigoDaLoja = META.DBNullAsInt(linha["LOJ_CODIGO"]);

            return to;
        }

        /// <summary>
        /// Removes every store linked to the configuration; returns false when none existed.
        /// </summary>
        public bool Exclui(int codigoDaConfiguracaoDaLojaPrincipal)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("CLP_CODIGO"), codigoDaConfiguracaoDaLojaPrincipal);
            // This ignores Entidade and Chave and matches on the configuration code. For example,
            // configuration 5 with three linked stores gives retorno 3 and true, and a second call
            // gives 0 and false.
            int retorno = Executa("DELETE tbLojasReplicacao WHERE CLP_CODIGO = @CLP_CODIGO", parametros, false);

            return retorno > 0;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> to = new List<AbstractTO>();
            // The "1 = 1" filter returns every row.
            DataSet ds = ListaRegistros(Tabela, "1 = 1", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    to.Add(MontaTO(dr));
                }
            }
            return to;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is loaded. On an empty result LimpaCampos raises no event of its
            // own, but the data-updated event below still fires.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["LJR_CODIGO"].ToString();
                Entidade = MontaTO(linha);
            }
            else LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Clears the current entity in place and, unlike other business classes, raises no
        /// empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            // The same Entidade object is reset rather than replaced, so any reference held
            // elsewhere sees the cleared values.
            Entidade.Codigo = string.Empty;
            Entidade.CodigoDaConfiguracaoDaLojaPrincipal = 0;
            Entidade.CodigoDaLoja = 0;
        }

        #endregion
    }
}
