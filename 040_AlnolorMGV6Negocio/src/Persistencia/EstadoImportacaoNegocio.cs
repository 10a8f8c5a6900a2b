/*
 * Tracks the progress of a multi-file import in one row of tbEstadoImportacao, held in memory in
 * the private estadoImportacaoTO. MarcaInicioImportacao resets that state and saves it as a new
 * row. IniciaNovoArquivo, IncrementaProcesso, NovaAtividade and FimArquivo then change the same
 * object and save it again as an existing row. ObtemParametros turns the object into SQL
 * parameters for each save. AtualizaDados, MontaTO and SelecionaPorCodigo load a stored row back
 * into it. The calls depend on each other's state, so they are meant to run in order: start, then
 * per file, then per line, then the end of each file.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class EstadoImportacaoNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current import state: ObtemParametros reads it on every save, and LimpaCampos,
        /// AtualizaDados and SelecionaPorCodigo replace it with a new instance.
        /// </summary>
        private EstadoImportacaoTO estadoImportacaoTO;

        /// <summary>
        /// Shared by both constructors. Takes the table name from a tbEstadoImportacao object and
        /// uses EIM_CODIGO as the key column.
        /// </summary>
        private void ConstroiClasse()
        {
            estadoImportacaoTO = new EstadoImportacaoTO();
            SQLObj = new tbEstadoImportacao();
            Tabela = SQLObj.Nome;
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

        protected override SqlParameter[] ObtemParametros()
        {
            // Eleven parameters, one for each column that MontaTO reads back, so a column added to
            // one method must be added to the other too.
            var pms = new SqlParameter[11];
            pms[0] = new SqlParameter(TabelaBase.GetParametro("EIM_CODIGO"), estadoImportacaoTO.Codigo);
            pms[1] = new SqlParameter(TabelaBase.GetParametro("EIM_DATA_INICIO"), estadoImportacaoTO.DataInicio);
            pms[2] = new SqlParameter(TabelaBase.GetParametro("EIM_INDICE_ARQ_ATUAL"), estadoImportacaoTO.IndiceArquivoAtual);
            pms[3] = new SqlParameter(TabelaBase.GetParametro("EIM_LINHAS_CONCLUÍDAS"), estadoImportacaoTO.LinhasConcluidas);
            // Log goes through Metodos.NullAsString here, matching how MontaTO reads it back.
            pms[4] = new SqlParameter(TabelaBase.GetParametro("EIM_LOG"), Metodos.NullAsString(estadoImportacaoTO.Log));
            pms[5] = new SqlParameter(TabelaBase.GetParametro("EIM_NOME_ARQ_ATUAL"), estadoImportacaoTO.NomeArquivoAtual);
            pms[6] = new SqlParameter(TabelaBase.GetParametro("EIM_PORCENT_ARQ_CONCLUIDO"), estadoImportacaoTO.PorcentArqConcluido);
            pms[7] = new SqlParameter(TabelaBase.GetParametro("EIM_PORCENT_TOTAL_CONCLUIDO"), estadoImportacaoTO.PorcentTotalConcluido);
            pms[8] = new SqlParameter(TabelaBase.GetParametro("EIM_TOTAL_ARQUIVOS"), estadoImportacaoTO.TotalArquivos);
            pms[9] = new SqlParameter(TabelaBase.GetParametro("EIM_TOTAL_LINHAS_ARQUIVO"), estadoImportacaoTO.TotalLinhasArquivo);
            pms[10] = new SqlParameter(TabelaBase.GetParametro("EIM_DESCRICAO_ATIVIDADE"), estadoImportacaoTO.DescricaoAtividade);
            
            return pms;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used. With no rows, LimpaCampos resets to defaults, and in
            // both cases the data-updated event is raised afterwards.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dr = dados.Tables[0].Rows[0];
                estadoImportacaoTO = MontaTO(dr) as EstadoImportacaoTO;
            }
            else
            {
                this.LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Builds a fresh object without touching the field, because the local variable hides it;
        /// callers assign the result. Columns read with Convert.ToInt32 or Convert.ToDateTime must
        /// not hold DBNull, since those conversions throw on it.
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual)
        {
            var estadoImportacaoTO = new EstadoImportacaoTO();

            estadoImportacaoTO.Codigo = drAtual["EIM_CODIGO"].ToString();
            estadoImportacaoTO.DataInicio = Convert.ToDateTime(drAtual["EIM_DATA_INICIO"]);
            estadoImportacaoTO.IndiceArquivoAtual = Convert.ToInt32(drAtual["EIM_INDICE_ARQ_ATUAL"]);
            estadoImportacaoTO.LinhasConcluidas = Convert.ToInt32(drAtual["EIM_LINHAS_CONCLUÍDAS"]);
            estadoImportacaoTO.Log = Metodos.NullAsString(drAtual["EIM_LOG"]);
            estadoImportacaoTO.NomeArquivoAtual = Convert.ToString(drAtual["EIM_NOME_ARQ_ATUAL"]);
            estadoImportacaoTO.PorcentArqConcluido = Convert.ToInt32(drAtual["EIM_PORCENT_ARQ_CONCLUIDO"]);
            estadoImportacaoTO.PorcentTotalConcluido = Convert.ToInt32(drAtual["EIM_PORCENT_TOTAL_CONCLUIDO"]);
            estadoImportacaoTO.TotalArquivos = Convert.ToInt32(drAtual["EIM_TOTAL_ARQUIVOS"]);
            estadoImportacaoTO.TotalLinhasArquivo = Convert.ToInt32(drAtual["EIM_TOTAL_LINHAS_ARQUIVO"]);
            estadoImportacaoTO.DescricaoAtividade = Metodos.DBNullAsString(drAtual["EIM_DESCRICAO_ATIVIDADE"]);

            return estadoImportacaoTO;
        }

        /// <summary>
        /// Clears the base Codigo, swaps in a default state and raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            estadoImportacaoTO = ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Returns a new object with zero counters, empty strings and the current time as start;
        /// its Codigo is left as the constructor sets it.
        /// </summary>
        public EstadoImportacaoTO ValorPadrao()
        {
            var estadoImportacaoTO = new EstadoImportacaoTO();
            estadoImportacaoTO.TotalArquivos = 0;
            estadoImportacaoTO.IndiceArquivoAtual = 0;
            estadoImportacaoTO.NomeArquivoAtual = string.Empty;
            estadoImportacaoTO.TotalLinhasArquivo = 0;
            estadoImportacaoTO.LinhasConcluidas = 0;
            estadoImportacaoTO.PorcentArqConcluido = 0;
            estadoImportacaoTO.PorcentTotalConcluido = 0;
            estadoImportacaoTO.Log = string.Empty;
            estadoImportacaoTO.DataInicio = DateTime.Now; ;
            estadoImportacaoTO.DescricaoAtividade = string.Empty;

            return estadoImportacaoTO;
        }

        public void LimpaRegistros()
        {
            // Limpar somente registros com mais de 30 dias de existência
            ExecutaEscalar(@"Delete tbEstadoImportacao where datediff(day, EIM_DATA_INICIO, getdate()) >= 30 ", null, false);
        }

        public DataTable ConsultaEstadoImportacao()
        {
            // Returns the row with the highest EIM_CODIGO. The NOLOCK hint lets this read see
            // progress rows that are still uncommitted.
            string sql = "select top 1 * from dbo.tbEstadoImportacao  WITH (NOLOCK) order by EIM_CODIGO DESC";
            DataSet ds = Seleciona(sql, null, true);
            return ds.Tables[0];
        }

        /// <summary>
        /// When nothing matches, an empty new object is returned and also becomes the current
        /// state, replacing whatever was being tracked.
        /// </summary>
        public EstadoImportacaoTO SelecionaPorCodigo(string codigo)
        {
            var eit = new EstadoImportacaoTO();
            SqlParameter[] pms = new SqlParameter[1];
            pms[0] = new SqlParameter("EIM_CODIGO", codigo);
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, pms);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                eit = MontaTO(ds.Tables[0].Rows[0]) as EstadoImportacaoTO;

            estadoImportacaoTO = eit;
            return eit;
        }

        public void MarcaInicioImportacao(int totalArquivos)
        {
            // LimpaCampos zeroes the counters and Codigo so a new run starts clean. NovoRegistro =
            // true marks the save as a new row, and afterwards the base Codigo is copied into the
            // object so later saves pass that key in EIM_CODIGO.
            LimpaCampos();
            estadoImportacaoTO.DataInicio = DateTime.Now;
            estadoImportacaoTO.TotalArquivos = totalArquivos;
            this.NovoRegistro = true;
            Salva();

            estadoImportacaoTO.Codigo = Codigo;
        }

        public void IniciaNovoArquivo(string descricaoArquivo, int totalLinhas, string descricaoAtividade)
        {
            // NomeArquivoAtual must not be null here; ValorPadrao and MontaTO both set it to a
            // string.
            if (!estadoImportacaoTO.NomeArquivoAtual.Equals(descricaoArquivo))
                estadoImportacaoTO.NomeArquivoAtual = descricaoArquivo;

            // Line counters and the file percentage restart for each file, while the overall
            // percentage is kept.
            estadoImportacaoTO.TotalLinhasArquivo = totalLinhas;
            estadoImportacaoTO.LinhasConcluidas = 0; 
            estadoImportacaoTO.PorcentArqConcluido = 0;

            int codigoMensagem = 0;
            // Numeric text is treated as a tag code and translated through TraducaoAlnolor, so
            // "123" stores the text for tag 123; any other text, such as a plain description, is
            // stored as given.
            bool flgMensagem = int.TryParse(descricaoAtividade, out codigoMensagem);
            if (flgMensagem)
                estadoImportacaoTO.DescricaoAtividade = TraducaoAlnolor.ObtemInstancia().TraduzTag(codigoMensagem);
            else
                estadoImportacaoTO.DescricaoAtividade = descricaoAtividade;

            this.NovoRegistro = false;
            Salva();
        }

        public void FimArquivo(bool forcaFinalizacao = false)
        {
            
            // forcaFinalizacao jumps the index to TotalArquivos so the overall percentage reaches
            // 100; otherwise one more file is counted. With TotalArquivos at 0, the percentage is
            // left as it was.
            if (forcaFinalizacao)
                estadoImportacaoTO.IndiceArquivoAtual = estadoImportacaoTO.TotalArquivos; //marca o total de arquivos para finalizar
            else
                estadoImportacaoTO.IndiceArquivoAtual++;

            // E.g. 3 of 4 files done gives 75.
            if (estadoImportacaoTO.TotalArquivos > 0)
                estadoImportacaoTO.PorcentTotalConcluido =(int)(((double)estadoImportacaoTO.IndiceArquivoAtual / (double)estadoImportacaoTO.TotalArquivos) * 100);
            

            this.NovoRegistro = false;
            Salva();
        }

        public void NovaAtividade(string descricaoAtividade)
        {
            /* Fica a critério da aplicação definir se será uma msg de tag ou a descrição em si */
            try
            {
                // Convert.ToInt32 throws on text that is not a number or is out of range, and the
                // catch then stores the text unchanged.
                int codigoMensagem = Convert.ToInt32(descricaoAtividade);
                estadoImportacaoTO.DescricaoAtividade = TraducaoAlnolor.ObtemInstancia().TraduzTag(codigoMensagem);
            }
            catch
            {
                estadoImportacaoTO.DescricaoAtividade = descricaoAtividade;
            }

            this.NovoRegistro = false;
            Salva();
        }

        public void IncrementaProcesso()
        {
            // Last saved file percentage, kept to decide whether this step is worth a save.
            int porcentAnterior = estadoImportacaoTO.PorcentArqConcluido;

            // The counter stops at TotalLinhasArquivo, so extra calls cannot push the file past
            // 100%.
            if (estadoImportacaoTO.LinhasConcluidas < estadoImportacaoTO.TotalLinhasArquivo)
                estadoImportacaoTO.LinhasConcluidas += 1;

            // Truncated integer percentage: 37 of 200 lines gives 18.5, which becomes 18.
            estadoImportacaoTO.PorcentArqConcluido = 
                (int)(((double)estadoImportacaoTO.LinhasConcluidas / (double)estadoImportacaoTO.TotalLinhasArquivo) * 100);

            //Salva somente quando incrementa acima dos 20%
            if (((estadoImportacaoTO.PorcentArqConcluido - porcentAnterior) >= 20) || estadoImportacaoTO.PorcentArqConcluido == 100)
            {
                // Skips a repeat save once the file is already at 100 and more calls leave the
                // percentage unchanged.
                if (!estadoImportacaoTO.PorcentArqConcluido.Equals(porcentAnterior))
                {
                    this.NovoRegistro = false;
                    Salva();
                }
            }
            else
                estadoImportacaoTO.PorcentArqConcluido = porcentAnterior;

        }
    }
}
