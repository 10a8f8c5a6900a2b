using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.DataBase;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;
using System.Linq;
using Alnolor.MGV6.Comuns.Atributos;


namespace Alnolor.MGV6.Negocio.Persistencia
{

    public class AcumuladosNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        #region Atributos
        private int FCodBalanca = 0;
        private int FCodItem = 0;
        private int FQuantidade = 0;
        private decimal FPeso = 0.0M;
        private int FTransacoes = 0;
        private decimal FPreco = 0.0M;
        private DateTime FData = DateTime.Now;
        private decimal FEntrada = 0.0M;
        private decimal FSaida = 0.0M;
        #endregion

        #region Propriedades

        public int CodBalanca
        {
            get { return this.FCodBalanca; }
            set { this.FCodBalanca = value; }
        }
        public int CodItem
        {
            get { return this.FCodItem; }
            set { this.FCodItem = value; }
        }
        public int Quantidade
        {
            get { return this.FQuantidade; }
            set { this.FQuantidade = value; }
        }
        public decimal Peso
        {
            get { return this.FPeso; }
            set { this.FPeso = value; }
        }
        public int Transacoes
        {
            get { return this.FTransacoes; }
            set { this.FTransacoes = value; }
        }
        public decimal Preco
        {
            get { return this.FPreco; }
            set { this.FPreco = value; }
        }
        public DateTime Data
        {
            get { return this.FData; }
            set { this.FData = value; }
        }
        public decimal Entrada
        {
            get { return this.FEntrada; }
            set { this.FEntrada = value; }
        }
        public decimal Saida
        {
            get { return this.FSaida; }
            set { this.FSaida = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        public AcumuladosNegocio() : base()
        {
                ConstroiClasse();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="unidadeNegocio">Unidade de negócio referente ao banco de dados</param>
        public AcumuladosNegocio(Int32 unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Metodos privados
        /// <summary>
        /// Constrói a classe
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbAcumulados";
            this.Chave = "ACM_CODIGO";
        }
        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// Método para atualizar dados dos campos com o dataset
        /// </summary>
        /// <param name="dados">Dataset com os dados</param>
		public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is mapped. An empty result clears every field, which raises the
            // empty-record event, and then the updated-data event fires as well.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow OColunas = dados.Tables[0].Rows[0];

                this.Codigo = OColunas["ACM_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(OColunas["BAL_CODIGO"]);
                this.CodItem = Convert.ToInt32(OColunas["ITN_CODIGO"]);
                this.Quantidade = Convert.ToInt32(OColunas["ACM_QUANTIDADE"]);
                this.Peso = Convert.ToDecimal(OColunas["ACM_PESO"]);
                this.Transacoes = Convert.ToInt32(OColunas["ACM_TRANSACOES"]);
                this.Preco = Convert.ToDecimal(OColunas["ACM_PRECO"]);
                this.Data = Convert.ToDateTime(OColunas["ACM_DATA"]);
                this.Entrada = Convert.ToDecimal(OColunas["ACM_ENTRADA"]);
                this.Saida = Convert.ToDecimal(OColunas["ACM_SAIDA"]);
            }
			else
			{
				this.LimpaCampos();
			}
          
			// Chama evento de atualização de dados.
			this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Método que limpa os campos da classe
        /// </summary>
		public override void LimpaCampos()
		{
			this.Codigo = string.Empty;
			this.CodBalanca = 0;
			this.CodItem = 0;
			this.Quantidade = 0;
			this.Peso = 0.0M;
			this.Transacoes = 0;
			this.Preco = 0.0M;
			// A cleared record gets the current time rather than a fixed date, matching the
			// field's initial value.
			this.Data = DateTime.Now;
			this.Entrada = 0.0M;
			this.Saida = 0.0M;
			this.ChamaEventoCadastroVazio();
		}

        /// <summary>
        /// Método para obter os parametros da query
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter names match the tbAcumulados columns one for one. Adding a column
            // means adding it here, in AtualizaDados and in LimpaCampos.
            SqlParameter[] Keys = new SqlParameter[10];

            Keys[0] = new SqlParameter("@ACM_CODIGO", this.Codigo);
            Keys[1] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);
            Keys[2] = new SqlParameter("@ITN_CODIGO", this.CodItem);
            Keys[3] = new SqlParameter("@ACM_QUANTIDADE", this.Quantidade);
            Keys[4] = new SqlParameter("@ACM_PESO", this.Peso);
            Keys[5] = new SqlParameter("@ACM_TRANSACOES", this.Transacoes);
            Keys[6] = new SqlParameter("@ACM_PRECO", this.Preco);
            Keys[7] = new SqlParameter("@ACM_DATA", this.Data);
            Keys[8] = new SqlParameter("@ACM_ENTRADA", this.Entrada);
            Keys[9] = new SqlParameter("@ACM_SAIDA", this.Saida);

            return Keys;
        }


        /// <summary>
        /// Faz as validações dos dados do objeto que estão sendo salvos
        /// </summary>
        public override void ValidaSalvar()
        {            
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Método que retorna se todos campos obrigatorios da configuração foram preenchidos
        /// </summary>
        /// <returns></returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            // This assumes Codigo is never null. LimpaCampos sets it to an empty string, not null.
            return !(this.Codigo.Trim().Equals(string.Empty));
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Efetua consulta de Acumulados 
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                string nomeProcedure = string.Empty;

                     /////Controla para verificar se a procedure de 90-21-24-21/80
                    if (!filtroRelatorioTO.TodasBalancas && (filtroRelatorioTO.CodBalanca.HasValue && filtroRelatorioTO.CodBalanca != 0))
                    {
                        if (filtroRelatorioTO.CodBalanca == -2)
                        {
                         nomeProcedure =  "consultaAcumulados209021242180";
                        }
                        else if (filtroRelatorioTO.CodBalanca == -1)
                        {
                            nomeProcedure = "consultaAcumuladosPrixIIPrixIII";
                         }
                    }

                    if (nomeProcedure == string.Empty) 
					{
						nomeProcedure = "consultaAcumulados";
					}

                    //Obtém os parâmetros para a utilização da procedure.
                    SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);

                    //Realiza a consulta com os parâmetros definidos.
                    DataSet ds = Seleciona(nomeProcedure, parametros);

                //Se a consulta retornar algum valor, retorna o resultado
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];
                else
                    return new DataTable();
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                // This is reached only if TrataErro returns without throwing. Callers must then
                // cope with a null table.
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                   MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.MensagemErroCadastro = ex.Message;
                // If no error handler takes the event, the exception is rethrown. Otherwise the
                // caller receives null.
                if (!ChamaErroEvento())
                {
                    throw ex;
                }

                return null;
            }
        }
        /// <summary>
        /// Executa consulta de acumulados para excluir dados.
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        public void ExcluiDadosDaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            string nomeProcedure = string.Empty;

            /////Controla para verificar se a procedure de 90-21-24-21/80
            if (!filtroRelatorioTO.TodasBalancas && (filtroRelatorioTO.CodBalanca.HasValue && filtroRelatorioTO.CodBalanca != 0))
            {
                if (filtroRelatorioTO.CodBalanca == -2)
                {
                    nomeProcedure = "excluiAcumulados209021242180";
                }
                else if (filtroRelatorioTO.CodBalanca == -1)
                {
                    nomeProcedure = "excluiAcumuladosPrixIIPrixIII";
                }
            }

            if (nomeProcedure == string.Empty)
            {
                nomeProcedure = "excluiAcumulados";
            }
            // PreencheFiltro may write 0 into a null CodBalanca or CodItem of the filter object,
            // so the caller's TO is changed by this call.
            ExcluiDadosDaConsulta(nomeProcedure, PreencheFiltro(filtroRelatorioTO));
        }

        /// <summary>
        /// Deleta linhas referente aos Acumulados por Data
        /// </summary>
        /// <param name="query">Procedure de exclusão</param>
        /// <param name="parametros">Contém os parâmetros para realizar a exclusão</param>
        private void ExcluiDadosDaConsulta(string query, SqlParameter[] parametros)
		{
			try
			{
                //executa comando
                this.Executa(query, parametros, false);

				// Chama método do evento se está não estiver em transação
				if (this.Transaction == null)
					this.ChamaEventoDadoAtualizado();
			}
			catch (SqlException ex)
			{
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
			}
			catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                   MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.MensagemErroCadastro = ex.Message;
				if (!this.ChamaErroEvento())
					throw ex;
			}
		}

        /// <summary>
        /// Preenche a colunas de filtro realizo consulta.
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametros = new SqlParameter[7];

            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);

            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

            // The procedures take the all-days flag as 1 or 0 rather than as a boolean. The dates
            // are always sent, even when the flag is set.
            if (filtroRelatorioTO.TodosDias)
            {
                parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            }
            else
            {
                parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
            }


            // The scale filter has an order of precedence. All scales sends 0 for both codes, then
            // a department takes priority over a single scale. Only when neither applies does
            // CodBalanca go through, and that may be -1 or -2 for the family procedures.
            if (filtroRelatorioTO.TodasBalancas)
            {
                parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }
            else if (filtroRelatorioTO.CodDepartamentoBalanca.HasValue && (filtroRelatorioTO.CodDepartamentoBalanca != 0))
            {
                parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }
            else
            {
                parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                if(filtroRelatorioTO.CodBalanca == null) // Todas Balanças selecionado
                {
                    // Null means every scale, and it is sent as 0. The filter object is changed in
                    // place.
                    filtroRelatorioTO.CodBalanca = 0;
                }
                parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
            }


            // Items follow the same precedence: all items first, then the item department, then a
            // single CodItem, with null stored as 0.
            if (filtroRelatorioTO.TodosItens)
            {
                parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
            }
            else if (filtroRelatorioTO.CodDepartamentoItem.HasValue && (filtroRelatorioTO.CodDepartamentoItem != 0))
            {
                parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", filtroRelatorioTO.CodDepartamentoItem);
                parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
            }
            else
            {
                parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                if(filtroRelatorioTO.CodItem == null) // Todas itens selecionado
                {
                    filtroRelatorioTO.CodItem = 0;
                }
                parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", filtroRelatorioTO.CodItem);
            }
            return parametros;
        }


        public void ExportaAcumulado(ExportaArquivoTO exportaArquivoTO)
		{
            // Neste exportaArquivoTO apenas estara a lista de acumulados e não a lista de etiquetas pois eh uma TO compartilhada.

            this.ValidaExportacao(exportaArquivoTO.Acumulados);

            ExportacaoAcumulado ExportacaoAcumulado = null;
			
			// The list must be filled before the count check below. Validation runs first so that
			// a bad filter raises 78503 before any database query.
			DefineListaExportacao(exportaArquivoTO);

            // An empty result is reported as error 78502. This depends on
            // LancaErroExportacaoAcumulados raising, so that the export never goes ahead with no
            // rows.
            if (exportaArquivoTO.Acumulados.ListaAcumulados.Count == 0)
			{
                this.LancaErroExportacaoAcumulados("78502");
			}

            // A PadraoArquivoTexto outside these four cases leaves ExportacaoAcumulado null, and
            // the Exporta call below then throws NullReferenceException.
            switch (exportaArquivoTO.Acumulados.PadraoArquivoTexto)
            {
                case PadraoArquivoTextoEnum.Prix4_5:
                    ExportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, 
                        new LayoutArquivoAcumuladoPrix4_5(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.Prix4:
                    ExportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, 
                        new LayoutArquivoAcumuladoPrix4(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.PrixIIPrixIII:
                    ExportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, 
                        new LayoutArquivoAcumuladoPrixII_III(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.Layout209021242180:
                    ExportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, 
                        new LayoutArquivoAcumulado2090_2124_2180(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
            }
            
            // Exporta takes a list of TOs. The whole accumulated set travels as the single
            // element, holding ListaAcumulados inside it.
            List<AbstractTO> listaAcumulados = new List<AbstractTO>(1);

            listaAcumulados.Add(exportaArquivoTO.Acumulados);

            ExportacaoAcumulado.Exporta(listaAcumulados);
		}

        /// <summary>
        /// Método que realiza a validação dos parametros para a realização da exportação dos acumulados.
        /// </summary>
        /// <param name="exportaAcumuladosTO"></param>
        private void ValidaExportacao(ExportarAcumuladosTO exportaAcumuladosTO)
        {
            switch ( exportaAcumuladosTO.TipoAcumulado)
            {
                case TipoAcumuladoEnum.PorItem:
                    if (exportaAcumuladosTO.Item == null)
                    {
                        this.LancaErroExportacaoAcumulados("78503");
                    }

                    break;
                case TipoAcumuladoEnum.PorDepartamento:
                    if (exportaAcumuladosTO.Departamento == null)
                    {
                        this.LancaErroExportacaoAcumulados("78503");
                    }

                    break;
            }

            // The chosen scale family must match the text layout: PrixIV with Prix4_5 or Prix4,
            // PrixIIIPrixII with PrixIIPrixIII, and Layout209021242180 with its own layout. A
            // mismatch raises 78503.
            switch ( exportaAcumuladosTO.ExportarBalancaDados)
            {
                case ExportarBalancaDadosEnum.PrixIV:
                    if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Prix4_5 && exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Prix4)
                        this.LancaErroExportacaoAcumulados("78503");
                    break;
                case ExportarBalancaDadosEnum.PrixIIIPrixII:
                    if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.PrixIIPrixIII)
                        this.LancaErroExportacaoAcumulados("78503");
                    break;
                case ExportarBalancaDadosEnum.Layout209021242180:
                    if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Layout209021242180)
                        this.LancaErroExportacaoAcumulados("78503");
                    break;
            }
        }

        /// <summary>
        /// Lança o erro, caso aconteça alguma falha na exportação.
        /// </summary>
        /// <param name="tagErro">Indica qual a tag para ser lançada</param>

        private void LancaErroExportacaoAcumulados(String tagErro)
		{
            LogErroExportacao logErroExportacao = new LogErroExportacao();
            logErroExportacao.NomeArquivoLogExportacao = "ErroExportacaoAcumulados.log";
            logErroExportacao.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            // The error tag is logged to ErroExportacaoAcumulados.log under the current business
            // unit before LancaErro raises it. Callers rely on this method not returning normally.
            logErroExportacao.GravaLogErro(tagErro, new string[1] { 1.ToString() });
            logErroExportacao.LancaErro();
        }

        /// <summary>
        /// Define qual a lista que deverá ser exportada com os dados recuperados do bancos
        /// </summary>  
        /// <param name="exportaArquivoTO"></param>
        public void DefineListaExportacao(ExportaArquivoTO exportaArquivoTO)
        {
            SqlParameter[] paramsMensal = new SqlParameter[2];

            SqlParameter[] paramsDiario = new SqlParameter[2];

            String codigoItem = this.SelecionaParametroItem(exportaArquivoTO);

            String tipoBalanca = this.SelecionaParametroBalanca(exportaArquivoTO);

            // "-1" means the chosen department has no items. No query runs, the list stays empty,
            // and ExportaAcumulado then raises error 78502.
            if (codigoItem != (-1).ToString())
            {
                paramsMensal[0] = new SqlParameter("@TPB_CODIGO", tipoBalanca);

                paramsDiario[0] = new SqlParameter("@TPB_CODIGO", tipoBalanca);

                paramsMensal[1] = new SqlParameter("@ITN_CODIGO", codigoItem);

                DataSet dataSetMensal = SelecionaPorListaParametros("SelecionaAcumuladosMensalPorItem", paramsMensal);

                paramsDiario[1] = new SqlParameter("@ITN_CODIGO", codigoItem);

                DataSet dataSetDiario = SelecionaPorListaParametros("SelecionaAcumuladosDiariosPorItem", paramsDiario);

                ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);

                // The dictionary is keyed by the item code as text, so the lookup below uses
                // codItem.ToString(). A code missing from the dictionary makes the indexer throw
                // before the null check is reached.
                IDictionary<String, AbstractTO> itensDic = itemNegocio.SelecionaDicionarioTOs(true);
            
                foreach (DataRow row in dataSetMensal.Tables[0].Rows)
                {
                    AcumuladoTO acumuladoTO = new AcumuladoTO();

                    if (row["ACM_PESO_MENSAL"] != DBNull.Value)
                    {
                        acumuladoTO.PesoMensal = Convert.ToDecimal(row["ACM_PESO_MENSAL"]);
                    }

                    if (row["ACM_TRANSACOES_MENSAL"] != DBNull.Value)
                    {
                        acumuladoTO.TransacoesMensal = Convert.ToInt32(row["ACM_TRANSACOES_MENSAL"]);
                    }

                    if (row["ACM_PRECO_MENSAL"] != DBNull.Value)
                    {
                        acumuladoTO.PrecoMensal = Convert.ToDecimal(row["ACM_PRECO_MENSAL"]);
                    }

                    int codItem = Convert.ToInt32(row["ITN_CODIGO"]);

                    acumuladoTO.Item = (ItemTO)itensDic[codItem.ToString()];

                    if (acumuladoTO.Item != null)
                    {
                        acumuladoTO.CodigoItem = Convert.ToInt32(acumuladoTO.Item.Codigo);
                        acumuladoTO.CodigoDepartamento = acumuladoTO.Item.CodDepartamento;
                        acumuladoTO.PrecoUnitarioItem = Convert.ToDouble(acumuladoTO.Item.Preco);
                    }

                    // This looks for the daily row of the same item. A match copies its totals and
                    // stops the loop, and a row that does not match resets them to zero. An item
                    // with no daily row therefore keeps zero daily totals, and an empty daily
                    // result leaves the defaults of AcumuladoTO.
                    foreach (DataRow rowDiario in dataSetDiario.Tables[0].Rows)
                    {
                        int codigoItemGrupoResult = Convert.ToInt32(rowDiario["ITN_CODIGO"]);
                        if (codItem == codigoItemGrupoResult)
                        {
                            acumuladoTO.PesoDiario = Convert.ToDecimal(rowDiario["ACM_PESO_DIARIO"]);
                            acumuladoTO.TransacoesDiario = Convert.ToInt32(rowDiario["ACM_TRANSACOES_DIARIAS"]);
                            acumuladoTO.PrecoDiario = Convert.ToDecimal(rowDiario["ACM_PRECO_DIARIO"]);
                            break;
                        }
                        else
                        {
                            acumuladoTO.PesoDiario = 0;
                            acumuladoTO.TransacoesDiario = 0;
                            acumuladoTO.PrecoDiario = 0;
                        }
                    }

                    // Rows are appended to the list already held by the TO. Calling this twice on
                    // the same TO would add the items again.
                    exportaArquivoTO.Acumulados.ListaAcumulados.Add(acumuladoTO);
                }
            }
		}

        /// <summary>
        /// Seleciona os códigos de tipo de balança usados como parâmetro da exportação.
        /// </summary>
        /// <param name="exportaArquivoTO"></param>
        private String SelecionaParametroBalanca(ExportaArquivoTO exportaArquivoTO)
        {    
            string query = string.Empty;

            // Only the PrixIV family yields scale type codes, joined with commas. Every other
            // family passes an empty string as @TPB_CODIGO.
            if (exportaArquivoTO.Acumulados.ExportarBalancaDados == ExportarBalancaDadosEnum.PrixIV)
                query = String.Join(",", LeitorAtributoMGV.RecuperaCodigosTipoBalancaAtrribute());

            return query;
        }


        private String SelecionaParametroItem(ExportaArquivoTO exportaArquivoTO)
        {
            String query = string.Empty;

            switch (exportaArquivoTO.Acumulados.TipoAcumulado)
            {
                case TipoAcumuladoEnum.TodosItens:

                    // The value returned here is an SQL fragment, not a plain code: " like '%' ",
                    // " = n" or " in(...)". The selection procedures receive it as @ITN_CODIGO and
                    // must splice it into their condition.
                    query = " like '%' ";

                    break;
                case TipoAcumuladoEnum.PorItem:

                    // This requires Acumulados.Item to be set. ValidaExportacao rejects PorItem
                    // without an item before this runs.
                    query = " = " + ((AbstractTO)exportaArquivoTO.Acumulados.Item).Codigo;

                    break;
                case TipoAcumuladoEnum.PorDepartamento:
                    query = " in(";

                    ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);

                    // This requires Acumulados.Departamento to be set. ValidaExportacao rejects
                    // PorDepartamento without a department before this runs.
                    Int32 codigoDepartamento = Convert.ToInt32(((AbstractTO)exportaArquivoTO.Acumulados.Departamento).Codigo);

                    List<AbstractTO> listaItemTO = itemNegocio.SelecionaItensPorDepartamento(codigoDepartamento);

                    if (listaItemTO.Count > 0)
                    {
                        foreach (ItemTO item in listaItemTO)
                        {
                            query = query + item.Codigo + " ";
                        }

                        // Each item code was appended with a trailing space, so trimming and then
                        // turning spaces into commas gives a comma-separated list. For example,
                        // codes 12 and 40 build " in(12 40 " and end as " in(12,40)" once the
                        // parenthesis is closed.
                        query = query.Trim().Replace(' ', ',');
                    }
                    else
                    {
                        // A department with no items returns "-1" instead of an empty " in()"
                        // fragment. The caller treats "-1" as "nothing to select" and skips both
                        // queries.
                        return (-1).ToString();
                    }

                    query += ")";

                    break;
            }

            return query;
        }

        #endregion
    }
}
