using System;
using System.Data;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Tracks one import run as a single row: MarcaInicioImportacao inserts it, and later calls
    /// update that same row in place.
    /// </summary>
    public class EstadoImportacaoNegocio : AbstractNegocio
    {
        #region Atributos
        private Alnolor.MGV6.Comuns.TOs.EstadoImportacaoTO estadoImportacaoTO;
        #endregion

        #region Metodos

        #region Construtor
        private void ConstroiClasse()
        {
            estadoImportacaoTO = new EstadoImportacaoTO();
            SQLObj = new tbEstadoImportacao();
            Tabela = SQLObj.Nome;
            // EIM_CODIGO is the key of the import-state table; the printed-labels table uses the
            // same column name for its own key.
            Chave = "EIM_CODIGO";
        }

        public EstadoImportacaoNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();

        }

        public EstadoImportacaoNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            // Eleven parameters, one per column that MontaTO reads back; adding a column means
            // growing the array and both lists together.
            System.Data.SqlClient.SqlParameter[] parametros = new System.Data.SqlClient.SqlParameter[11];
            parametros[0] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_CODIGO"), estadoImportacaoTO.Codigo);
            parametros[1] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_DATA_INICIO"), estadoImportacaoTO.DataInicio);
            parametros[2] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_INDICE_ARQ_ATUAL"), estadoImportacaoTO.IndiceArquivoAtual);
            parametros[3] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_LINHAS_CONCLUÍDAS"), estadoImportacaoTO.LinhasConcluidas);
            // Log goes through NullAsString so an unset log is still bound as a string parameter.
            parametros[4] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_LOG"), Metodos.NullAsString(estadoImportacaoTO.Log));
            parametros[5] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_NOME_ARQ_ATUAL"), estadoImportacaoTO.NomeArquivoAtual);
            parametros[6] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_PORCENT_ARQ_CONCLUIDO"), estadoImportacaoTO.PorcentArqConcluido);
            parametros[7] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_PORCENT_TOTAL_CONCLUIDO"), estadoImportacaoTO.PorcentTotalConcluido);
            parametros[8] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_TOTAL_ARQUIVOS"), estadoImportacaoTO.TotalArquivos);
            parametros[9] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_TOTAL_LINHAS_ARQUIVO"), estadoImportacaoTO.TotalLinhasArquivo);
            parametros[10] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro("EIM_DESCRICAO_ATIVIDADE"), estadoImportacaoTO.DescricaoAtividade);

            return parametros;

        }

        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                // Only the first row is read; the rest of the result set is ignored.
                estadoImportacaoTO = MontaTO(drAtual) as EstadoImportacaoTO;
                                
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        internal AbstractTO MontaTO(DataRow drAtual)
        {
            EstadoImportacaoTO estadoImportacaoTO = new EstadoImportacaoTO();
            estadoImportacaoTO.Codigo = drAtual["EIM_CODIGO"].ToString();
            // Convert.ToDateTime and Convert.ToInt32 throw on DBNull, so these columns must be
            // non-null in every row read here.
            estadoImportacaoTO.DataInicio = Convert.ToDateTime(drAtual["EIM_DATA_INICIO"]);
            estadoImportacaoTO.IndiceArquivoAtual = Convert.ToInt32(drAtual["EIM_INDICE_ARQ_ATUAL"]);
            estadoImportacaoTO.LinhasConcluidas = Convert.ToInt32(drAtual["EIM_LINHAS_CONCLUÍDAS"]);
            estadoImportacaoTO.Log = Metodos.NullAsString(drAtual["EIM_LOG"]);
            estadoImportacaoTO.NomeArquivoAtual = Convert.ToString(drAtual["EIM_NOME_ARQ_ATUAL"]);
            estadoImportacaoTO.PorcentArqConcluido = Convert.ToInt32(drAtual["EIM_PORCENT_ARQ_CONCLUIDO"]);
            estadoImportacaoTO.PorcentTotalConcluido = Convert.ToInt32(drAtual["EIM_PORCENT_TOTAL_CONCLUIDO"]);
            estadoImportacaoTO.TotalArquivos = Convert.ToInt32(drAtual["EIM_TOTAL_ARQUIVOS"]);
            estadoImportacaoTO.TotalLinhasArquivo = Convert.ToInt32(drAtual["EIM_TOTAL_LINHAS_ARQUIVO"]);
            // DescricaoAtividade uses DBNullAsString, unlike Log, so a null column becomes a
            // string instead of throwing.
            estadoImportacaoTO.DescricaoAtividade = Metodos.DBNullAsString(drAtual["EIM_DESCRICAO_ATIVIDADE"]);
      
            return estadoImportacaoTO;            
        }

        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            // The returned default object is discarded, so the current TO keeps its previous
            // values; only Codigo is cleared.
            this.ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        public EstadoImportacaoTO ValorPadrao()
        {
            EstadoImportacaoTO estado = new EstadoImportacaoTO();
            estado.TotalArquivos = 0;
            estado.IndiceArquivoAtual = 0;
            estado.NomeArquivoAtual = string.Empty;
            estado.TotalLinhasArquivo = 0;
            estado.LinhasConcluidas = 0;
            estado.PorcentArqConcluido = 0;
            estado.PorcentTotalConcluido = 0;
            estado.Log = string.Empty;
            // DataInicio defaults to now, so a fresh state counts as started at creation time.
            estado.DataInicio = DateTime.Now;
            estado.DescricaoAtividade = string.Empty;

            return estado;
        }

        public void LimpaRegistros()
        {
            // Removes import-state rows whose start day is 30 or more calendar days before the
            // database's current date; datediff counts day boundaries, so a row started at 23:59
            // yesterday counts as 1.
            ExecutaEscalar("Delete tbEstadoImportacao where datediff(day, EIM_DATA_INICIO, getdate()) >= 30 "
                            , null, false, false);
        }

        public System.Data.DataTable ConsultaEstadoImportacao()
        {
            // Takes the row with the highest code as the latest import; NOLOCK lets the read see
            // rows another import is still writing.
            string sql = "select top 1 * from dbo.tbEstadoImportacao  WITH (NOLOCK) order by EIM_CODIGO DESC";
            

            DataSet ds = Seleciona(sql, null, true, false);
            return ds.Tables[0];
        }

        public EstadoImportacaoTO SelecionaPorCodigo(string codigo)
        {            
            EstadoImportacaoTO estatoImportacao = new EstadoImportacaoTO();

            System.Data.SqlClient.SqlParameter[]parametros = new System.Data.SqlClient.SqlParameter[1];
            parametros[0] = new System.Data.SqlClient.SqlParameter("EIM_CODIGO", codigo);

            // When no row matches, the empty default TO is returned and still replaces the current
            // state.
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                estatoImportacao = MontaTO(ds.Tables[0].Rows[0]) as EstadoImportacaoTO;

            estadoImportacaoTO = estatoImportacao;

            return estatoImportacao;
        }

        public void MarcaInicioImportacao(int totalArquivos)
        {
            // Codigo is cleared so Salva with NovoRegistro set inserts a new row, and the base
            // assigns the new code to this.Codigo, copied into the TO afterwards.
            this.LimpaCampos();
            estadoImportacaoTO.DataInicio = DateTime.Now;
            estadoImportacaoTO.TotalArquivos = totalArquivos;                        

            NovoRegistro = true;
            Salva();

            estadoImportacaoTO.Codigo = this.Codigo;
        }

        /// <summary>
        /// Resets per-file progress; numeric descriptions are tag numbers translated to text,
        /// others are stored as given.
        /// </summary>
        public void IniciaNovoArquivo(string descricaoArquivo, int totalLinhas, string descricaoAtividade)
        {
            if (!estadoImportacaoTO.NomeArquivoAtual.Equals(descricaoArquivo))
                estadoImportacaoTO.NomeArquivoAtual = descricaoArquivo;
            
            estadoImportacaoTO.TotalLinhasArquivo = totalLinhas;            
            estadoImportacaoTO.LinhasConcluidas = 0;
            estadoImportacaoTO.PorcentArqConcluido = 0;

            int descricaoCod = 0;
            if (int.TryParse(descricaoAtividade, out descricaoCod))
                estadoImportacaoTO.DescricaoAtividade = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(descricaoCod);
            else
                estadoImportacaoTO.DescricaoAtividade = descricaoAtividade;

            NovoRegistro = false;
            Salva();

        }

        public void FimArquivo(bool forcaFinalizacao = false)
        {
            if (forcaFinalizacao)
                estadoImportacaoTO.IndiceArquivoAtual = estadoImportacaoTO.TotalArquivos;
            else
                estadoImportacaoTO.IndiceArquivoAtual++;

            // Overall percent = finished files / total files, truncated: 2 of 3 files gives 66.
            // With TotalArquivos 0 the double division gives NaN or infinity, and casting that to
            // int does not give a real percentage.
            estadoImportacaoTO.PorcentTotalConcluido = (int)(((double)estadoImportacaoTO.IndiceArquivoAtual / (double)estadoImportacaoTO.TotalArquivos) * 100);

            NovoRegistro = false;
            Salva();
        }

        public void NovaAtividade(string descricaoAtividade)
        {
            try
            {
                // A description that is not a whole number makes Convert throw, and the catch
                // stores the raw text instead of a translation.
                int descricaoCod = Convert.ToInt32(descricaoAtividade);
                estadoImportacaoTO.DescricaoAtividade = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(descricaoCod);
            }
            catch
            {
                estadoImportacaoTO.DescricaoAtividade = descricaoAtividade;
            }

            NovoRegistro = false;
            Salva();
        }

        /// <summary>
        /// Counts one imported line and saves only at steps of 20 percent or more, or at 100, to
        /// keep database writes rare.
        /// </summary>
        public void IncrementaProcesso()
        {
            int percentArqConcluidoAnterior = estadoImportacaoTO.PorcentArqConcluido;

            // Lines never go past the file total, so extra calls keep the percent at 100.
            if (estadoImportacaoTO.LinhasConcluidas < estadoImportacaoTO.TotalLinhasArquivo)
                estadoImportacaoTO.LinhasConcluidas++;
            
            estadoImportacaoTO.PorcentArqConcluido = (int)(((double)estadoImportacaoTO.LinhasConcluidas / (double)estadoImportacaoTO.TotalLinhasArquivo) * 100);

            //Percentual de vinte em vinte
            if (((estadoImportacaoTO.PorcentArqConcluido - percentArqConcluidoAnterior) >= 20) || (estadoImportacaoTO.PorcentArqConcluido == 100))
            {
                // Once at 100, further calls compute the same value and skip the save.
                if (estadoImportacaoTO.PorcentArqConcluido != percentArqConcluidoAnterior)
                {
                    NovoRegistro = false;
                    Salva();
                }
            }
            else
            {
               // Below the step, the old percent is restored so the next call still measures from
               // the last saved value; e.g. saved 20, now 35, keep 20 until 40.
               estadoImportacaoTO.PorcentArqConcluido = percentArqConcluidoAnterior;
            }
        }

        #endregion
    }
}
