/*
 * Maps rows of tbAcumulados (key ACM_CODIGO) to and from this object's fields and AcumuladoTO
 * objects, runs filtered report queries and deletions, and exports accumulated totals to text or
 * spreadsheet files. RealizaConsulta and ExcluiDadosDaConsulta pick their named query from the
 * scale filter by the same rules and share the seven-parameter array built by PreencheFiltro.
 * Export runs in a fixed order: ValidaExportacao checks the selection, DefineListaExportacao fills
 * the list from monthly and daily queries matched to a dictionary of items, an empty list is
 * rejected, and then a layout chosen from the text pattern drives the writer. Query errors are
 * logged with the current user and go to TrataErro or the error event. The interface regions at
 * the end only forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using System.Reflection;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe AcumuladosNegocio - Responsavel pela realização de operações com a classe Acumulados e manipulação do banco de dados
    /// </summary>
    public class AcumuladosNegocio : AbstractNegocio, IAcumuladosNegocio
    {
        #region Propriedades

        /// <summary>
        /// Código da balança.
        /// </summary>
        private int FCodBalanca;

        /// <summary>
        /// Codigo que identifica o item.
        /// </summary>
        private int FCodItem; 

        /// <summary>
        /// Quantidade do item.
        /// </summary>
        private int FQuantidade;

        /// <summary>
        /// Peso do item.
        /// </summary>
        private decimal FPeso = 0.0M;

        /// <summary>
        /// Quantidade de transações do item.
        /// </summary>
        private int FTransacoes;

        /// <summary>
        /// Preço do item.
        /// </summary>
        private decimal FPreco = 0.0M;

        /// <summary>
        /// Data da transacao do item.
        /// </summary>
        private DateTime FData = DateTime.Now;

        /// <summary>
        /// Quantidade de entrada do item.
        /// </summary>
        private decimal FEntrada = 0.0M;

        /// <summary>
        /// Quantidade de saída do item.
        /// </summary>
        private decimal FSaida = 0.0M;

        public Int32 CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        /// <summary>
        /// Código que identifica um item
        /// </summary>
        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }

        /// <summary>
        /// Quantidade do item.
        /// </summary>
        public int Quantidade
        {
            get { return FQuantidade; }
            set { FQuantidade = value; }
        }

        /// <summary>
        /// Peso do comprado.
        /// </summary>
        public decimal Peso
        {
            get { return FPeso; }
            set { FPeso = value; }
        }

        /// <summary>
        /// Transações que o item foi utilizado.
        /// </summary>
        public int Transacoes
        {
            get { return FTransacoes; }
            set { FTransacoes = value; }
        }

        /// <summary>
        /// Preço do comprado.
        /// </summary>
        public decimal Preco
        {
            get { return FPreco; }
            set { FPreco = value; }
        }

        /// <summary>
        /// Data do comprado.
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Quantidade de entrada do item.
        /// </summary>    
        public decimal Entrada
        {
            get { return FEntrada; }
            set { FEntrada = value; }
        }

        /// <summary>
        /// Quantidade de saída do item.
        /// </summary>    
        public decimal Saida
        {
            get { return FSaida; }
            set { FSaida = value; }
        }

        #endregion

        /// <summary>
        /// Define a variável Tabela e Chave da classe.
        /// </summary>
        private void ConstroiClasse()
        {
            // Tabela and Chave are base-class settings. ACM_CODIGO is also the column
            // AtualizaDados reads into Codigo and the first parameter ObtemParametros emits.
            this.Tabela = "tbAcumulados";
            this.Chave = "ACM_CODIGO";
        }

        /// <summary>
        /// Construtor padrão da classe.
        /// </summary>
        public AcumuladosNegocio()
        {
            // Both constructors go through ConstroiClasse, so the table and key are set whichever
            // one is used. This one leaves the business unit to the base default.
            this.ConstroiClasse();
        }

        /// <summary>
        /// Construtor adicional que recebe a unidade de negócio da MGV.
        /// </summary>
        /// <param name="unidadeNegocio">Unidade de negócio da MGV utilizada pelo usuário.</param>
        public AcumuladosNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            // The unit goes to the base before ConstroiClasse runs. It is later read back as
            // NumeroUnidadeNegocio to build ItemNegocio instances, export layouts and the error
            // log.
            this.ConstroiClasse();
        }

        /// <summary>
        /// Atualiza os Dados do objeto
        /// </summary>
        /// <param name="dados">DataSet com os dados a serem lidos</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read, and any further rows are ignored.
            // Tables[0] must exist, because indexing an empty table collection throws before the
            // row count is checked.
            if (dados.Tables[0].Rows.Count > 0)
            {
                // Each Convert call below throws on a DBNull column, so every listed column must
                // hold a value. Codigo alone goes through ToString, which turns DBNull into an
                // empty string.
                DataRow DATAROW_ATUAL = dados.Tables[0].Rows[0];
                //--------------------------------------------------------------------------                        
                // Campos com dados para serem populados na classe
                //--------------------------------------------------------------------------

                this.Codigo = DATAROW_ATUAL["ACM_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(DATAROW_ATUAL["BAL_CODIGO"]);
                this.CodItem = Convert.ToInt32(DATAROW_ATUAL["ITN_CODIGO"]);
                this.Quantidade = Convert.ToInt32(DATAROW_ATUAL["ACM_QUANTIDADE"]);
                this.Peso = Convert.ToDecimal(DATAROW_ATUAL["ACM_PESO"]);
                this.Transacoes = Convert.ToInt32(DATAROW_ATUAL["ACM_TRANSACOES"]);
                this.Preco = Convert.ToDecimal(DATAROW_ATUAL["ACM_PRECO"]);
                this.Data = Convert.ToDateTime(DATAROW_ATUAL["ACM_DATA"]);
                this.Entrada = Convert.ToDecimal(DATAROW_ATUAL["ACM_ENTRADA"]);
                this.Saida = Convert.ToDecimal(DATAROW_ATUAL["ACM_SAIDA"]);
            }
            else
            {
                // With no rows the fields are reset and CadastroVazio fires inside LimpaCampos.
                // Control then still reaches DadoAtualizado below, so listeners get both events in
                // that case.
                LimpaCampos();
            }

            // Raised after either branch, so subscribers see fields that are fully loaded or fully
            // cleared.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Monta a representação de Acumulado de transferência de objetos.
        /// </summary>
        /// <param name="drAtual">Linha de dados a ser montado o objeto.</param>
        /// <returns>Objeto do tipo acumulado montado.</returns>
        private AcumuladoTO MontaTO(DataRow drAtual)
        {
            // Uses the same column-to-field mapping as AtualizaDados, but writes into a fresh
            // AcumuladoTO and leaves this object's own fields untouched. SelecionaTOs calls it
            // once per row, and the same DBNull rule applies to every converted column.
            AcumuladoTO acumuladoTO = new AcumuladoTO();

            //--------------------------------------------------------------------------                        
            // Campos com dados para serem populados na classe
            //--------------------------------------------------------------------------

            acumuladoTO.Codigo = drAtual["ACM_CODIGO"].ToString();
            acumuladoTO.CodigoBalanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);
            acumuladoTO.CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            acumuladoTO.Quantidade = Convert.ToInt32(drAtual["ACM_QUANTIDADE"]);
            acumuladoTO.Peso = Convert.ToDecimal(drAtual["ACM_PESO"]);
            acumuladoTO.Transacoes = Convert.ToInt32(drAtual["ACM_TRANSACOES"]);
            acumuladoTO.Preco = Convert.ToDecimal(drAtual["ACM_PRECO"]);
            acumuladoTO.Data = Convert.ToDateTime(drAtual["ACM_DATA"]);
            acumuladoTO.Entrada = Convert.ToDecimal(drAtual["ACM_ENTRADA"]);
            acumuladoTO.Saida = Convert.ToDecimal(drAtual["ACM_SAIDA"]);

            return acumuladoTO;
        }

        /// <summary>
        /// Limpa os campos da classe, zerando os valores.
        /// </summary>
        public override void LimpaCampos()
        {
            // The empty string here is exactly what CamposObrigatoriosPreenchidos treats as not
            // filled.
            Codigo = string.Empty;
            CodBalanca = 0;
            CodItem = 0;
            Quantidade = 0;
            Peso = 0.0M;
            Transacoes = 0;
            Preco = 0.0M;
            // Data resets to the current moment, not to DateTime.MinValue, matching the field
            // initializer.
            Data = DateTime.Now;
            Entrada = 0.0M;
            Saida = 0.0M;

            // Fired only after every field is reset, so listeners see a consistent empty state.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Lista os parametros de todos os campos do objeto
        /// </summary>  
        protected override SqlParameter[] ObtemParametros()
        {
            // Builds one parameter per column, named after the columns AtualizaDados reads. This
            // is an override, so the base class decides where the array is used. A new column
            // needs an entry here and in AtualizaDados and MontaTO, or reads and writes drift
            // apart.
            return new SqlParameter[] 
            { 
                   new SqlParameter("@ACM_CODIGO", Codigo)
                 , new SqlParameter("@BAL_CODIGO", CodBalanca)
                 , new SqlParameter("@ITN_CODIGO", CodItem)
                 , new SqlParameter("@ACM_QUANTIDADE", Quantidade)
                 , new SqlParameter("@ACM_PESO", Peso)
                 , new SqlParameter("@ACM_TRANSACOES", Transacoes)
                 , new SqlParameter("@ACM_PRECO", Preco)
                 , new SqlParameter("@ACM_DATA", Data)
                 , new SqlParameter("@ACM_ENTRADA", Entrada)
                 , new SqlParameter("@ACM_SAIDA", Saida)
           };
        }

        /// <summary>
        /// Verifica se os campos obrigatorios foram preenchidos
        /// </summary>
        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// Verifica os campos obrigatorios
        /// </summary>
        /// <returns></returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            // Returns true only when Codigo has a non-space character, so "  " trims to empty and
            // counts as not filled. Codigo must not be null, because Trim is called on it.
            return !(Codigo.Trim().Equals(string.Empty));
        }

        /// <summary>
        /// Método que monta a consulta de acumulados, utilizando as informações passadas no Filtro
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataSet ds;
                String query = String.Empty;
                SqlParameter[] parametros;

                // A dedicated query is chosen only when a single scale is requested, that is,
                // TodasBalancas is false and CodBalanca is neither null nor 0. The values -2 and
                // -1 select their own queries. Any other code, for example 7, leaves query empty
                // and falls through to the general one.
                if (!filtroRelatorioTO.TodasBalancas && filtroRelatorioTO.CodBalanca != null && filtroRelatorioTO.CodBalanca != 0)
                {
                    if (filtroRelatorioTO.CodBalanca == -2)
                        query = "consultaAcumulados209021242180";
                    else if (filtroRelatorioTO.CodBalanca == -1)
                        query = "consultaAcumuladosPrixIIPrixIII";
                }

                // This also covers the "all scales" case and every positive scale code, so the
                // query name passed on is never empty.
                if (query == string.Empty)
                    query = "consultaAcumulados";

                // PreencheFiltro may write 0 back into a null CodBalanca or CodItem, so this call
                // changes the caller's filter object.
                parametros = PreencheFiltro(filtroRelatorioTO);

                // An empty result yields an empty DataTable instead of null. Null comes only from
                // the error handlers below.
                ds = Seleciona(query, parametros);
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];
                else
                    return new DataTable();

            }
            catch (SqlException ex)
            {
                // Database errors are logged with the current user and handed to TrataErro. The
                // method then returns null, so callers must check for it.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception e)
            {
                // Other errors store their message in MensagemErroCadastro and raise the error
                // event. If a handler reports the error as handled, the method returns null;
                // otherwise the exception is rethrown to the caller.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                if (ChamaErroEvento())
                    return null;
                else
                    throw e;
            }
        }

        /// <summary>
        /// Método que monta a exclusão APENAS do que está na coleção, ou seja, a mesma query de consulta para selecionar os acumulados.
        /// Para mais informações sobre porque não pode excluir a mesma coleção, vide BACS-9959
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        public void ExcluiDadosDaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            String query = String.Empty;

            // Mirrors the query choice in RealizaConsulta branch for branch, pairing each delete
            // query with its consult query, so the two methods must change together. Example:
            // CodBalanca -1 with TodasBalancas false picks excluiAcumuladosPrixIIPrixIII here,
            // just as it picks consultaAcumuladosPrixIIPrixIII there.
            if (!filtroRelatorioTO.TodasBalancas && filtroRelatorioTO.CodBalanca != null && filtroRelatorioTO.CodBalanca != 0)
            {
                if (filtroRelatorioTO.CodBalanca == -2)
                    query = "excluiAcumulados209021242180";
                else if (filtroRelatorioTO.CodBalanca == -1)
                    query = "excluiAcumuladosPrixIIPrixIII";
            }

            if (query == string.Empty)
                query = "excluiAcumulados";

            // PreencheFiltro builds the same array as for the consultation, so the delete query
            // receives the seven parameters in the same positions.
            this.ExcluiDadosDaConsulta(query, PreencheFiltro(filtroRelatorioTO));
        }


        /// <summary>
        /// Método auxiliar para execução da query de exclusão de dados da consulta de acumulados
        /// O objetivo é excluir apenas o que estiver na consulta de acumulados, pois o cliente teme que caso seja
        /// selecionado o 209, os dados dos outros tipos de balança sejam excluídos, vide BACS-9959
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parametros"></param>
        private void ExcluiDadosDaConsulta(String query, SqlParameter[] parametros)
        {
            try
            {
                // Runs the chosen delete query with the filter parameters.
                Executa(query, parametros, false);
                // DadoAtualizado is raised only when no transaction is set; inside a transaction
                // no event fires from here.
                if (Transaction == null)
                    ChamaEventoDadoAtualizado();
            }
            catch (SqlException ex)
            {
                // SQL errors are logged and passed to TrataErro and are not rethrown here, and the
                // method returns nothing that would signal them.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
            }
            catch (Exception e)
            {
                // Other errors are rethrown only when no error-event handler reports them as
                // handled.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                if (!ChamaErroEvento())
                    throw e;
            }
        }

        /// <summary>
        /// Método que cria o array de parâmetros que será utilizados pela query da consulta de acumulados
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Uses fixed positions: 0 start date, 1 end date, 2 all-days flag, 3 scale department,
            // 4 scale code, 5 item department, 6 item code. Every path below fills every slot.
            SqlParameter[] parametros = new SqlParameter[7];
            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

            // The boolean goes out as 1 or 0.
            if (filtroRelatorioTO.TodosDias)
                parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            else
                parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);

            // For scales, a department takes precedence over a scale code. For example, department
            // 3 with scale 12 sends @DEP_CODIGO 3 and @BAL_CODIGO 0. With TodasBalancas set, both
            // go out as 0.
            if (!filtroRelatorioTO.TodasBalancas)
            {
                if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
                {
                    parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);

                    // Null is replaced in the filter object itself, not only in the parameter, so
                    // the caller's CodBalanca reads 0 afterwards.
                    if (filtroRelatorioTO.CodBalanca == null)
                        filtroRelatorioTO.CodBalanca = 0;

                    // Negative codes such as -1 and -2 pass through here unchanged into
                    // @BAL_CODIGO.
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                }
            }
            else
            {
                parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }            

            if (!filtroRelatorioTO.TodosItens)
            {
                if (filtroRelatorioTO.CodDepartamentoItem != null && filtroRelatorioTO.CodDepartamentoItem != 0)
                {
                    parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", filtroRelatorioTO.CodDepartamentoItem);
                    parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
                }
                else
                {
                    parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);

                    // Like CodBalanca above, the null is written back into the caller's filter.
                    if (filtroRelatorioTO.CodItem == null)
                        filtroRelatorioTO.CodItem = 0;

                    parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", filtroRelatorioTO.CodItem);
                }
            }
            else
            {
                parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
            }
            
            return parametros;
        }

        /// <summary>
        /// Steps run in a fixed order: validate the selection, load the list, reject an empty list,
        /// then pick the layout. DefineListaExportacao appends to ListaAcumulados without clearing
        /// it, so entries already in the list are exported along with the new ones.
        /// </summary>
        public void ExportaAcumulado(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            this.ValidaExportacao(exportaArquivoTO.Acumulados);
            Alnolor.MGV7.Negocio.Exportacao.ExportacaoAcumulado exportacaoAcumulado = null;

            this.DefineListaExportacao(exportaArquivoTO);

            // A department with no items makes DefineListaExportacao add nothing, and that case is
            // caught by this check with tag 78502.
            if (exportaArquivoTO.Acumulados.ListaAcumulados.Count == 0)
            {
                this.LancaErroExportacaoAcumulados("78502");
            }

            // Each text pattern maps to one layout class built with the current business unit. All
            // four cases use the same writer type; only the layout differs.
            switch (exportaArquivoTO.Acumulados.PadraoArquivoTexto)
            {
                case PadraoArquivoTextoEnum.Prix4Prix5:
                    exportacaoAcumulado = new Alnolor.MGV7.Negocio.Exportacao.ExportacaoAcumulado(exportaArquivoTO, new Negocio.Importacao.LayoutArquivoAcumuladoPrix4_5(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.Prix4Autonoma:
                    exportacaoAcumulado = new Alnolor.MGV7.Negocio.Exportacao.ExportacaoAcumulado(exportaArquivoTO, new Negocio.Importacao.LayoutArquivoAcumuladoPrix4(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.Prix2Prix3:
                    exportacaoAcumulado = new Alnolor.MGV7.Negocio.Exportacao.ExportacaoAcumulado(exportaArquivoTO, new Negocio.Importacao.LayoutArquivoAcumuladoPrixII_III(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.Prix2090Prix2124:
                    exportacaoAcumulado = new Alnolor.MGV7.Negocio.Exportacao.ExportacaoAcumulado(exportaArquivoTO, new Negocio.Importacao.LayoutArquivoAcumulado2090_2124_2180(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    break;
            }

            // The text writer receives the whole ExportarAcumuladosTO wrapped in a one-element
            // list, not the individual entries.
            List<AbstractTO> listaExportacao = new List<AbstractTO>(1);
            listaExportacao.Add(exportaArquivoTO.Acumulados);

            // Any export type other than TXT goes to the spreadsheet path.
            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportacaoAcumulado.Exporta(listaExportacao);
            }
            else
            {
                // Collects the public properties of AcumuladoTO not marked IgnoreDataMember, then
                // drops the last one in the order reflection returned.
                var almLayout = typeof(AcumuladoTO).GetProperties().Where(pi => !System.Attribute.IsDefined(pi, typeof(System.Runtime.Serialization.IgnoreDataMemberAttribute))).ToList();
                almLayout.RemoveAt(almLayout.Count - 1);

                // Combines them with the AbstractTO properties under the same filter. Union skips
                // any PropertyInfo already present.
                var properties = typeof(AbstractTO).GetProperties().Where(pi => !System.Attribute.IsDefined(pi, typeof(System.Runtime.Serialization.IgnoreDataMemberAttribute))).ToList().Union(almLayout).ToArray(); //Busca as propriedades não marcadas com o atributo IgnoreDataMember.
                // Maps each property name to its type to describe the spreadsheet columns.
                // Dictionary.Add requires the names to be distinct.
                Dictionary<string, Type> lista = new Dictionary<string, Type>();

                foreach (System.Reflection.PropertyInfo property in properties)
                {
                    lista.Add(property.Name, property.PropertyType);                    
                }

                // Unlike the text path, the spreadsheet path passes ListaAcumulados directly, with
                // an empty string as the third argument.
                exportacaoAcumulado.ExportaExcel(exportaArquivoTO.Acumulados.ListaAcumulados, lista, "");
            }
        }

        private void ValidaExportacao(ExportarAcumuladosTO exportaAcumuladosTO)
        {
            // A department-based export needs a department and an item-based one needs an item.
            // Other types, such as Balanca, pass this check with nothing selected.
            // SelecionaParametroItem later reads these selections directly.
            switch (exportaAcumuladosTO.TipoAcumulado)
            {
                case TipoAcumuladoEnum.Departamento:
                    if (exportaAcumuladosTO.Departamento == null)
                        this.LancaErroExportacaoAcumulados("78503");
                    break;
                case TipoAcumuladoEnum.Item:
                    if (exportaAcumuladosTO.Item == null)
                        this.LancaErroExportacaoAcumulados("78503");
                    break;
            }

            // Each scale family accepts only its own text layouts: Prix 4/5 takes Prix 4/5 or
            // Prix 4 Autonoma, Prix II/III takes Prix II/III and 2090 takes 2090/2124.
            switch (exportaAcumuladosTO.ExportarBalancaDados)
            {
                 // Any value not listed in these cases passes without a layout check.
                 case ExportarBalancaDadosEnum.BalancasPrix4Prix5:
                     if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Prix4Prix5 &&
                         exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Prix4Autonoma)
                     {
                         this.LancaErroExportacaoAcumulados("78503");
                     }
                     break;
                 case ExportarBalancaDadosEnum.BalancasPrix2Prix3:
                     if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Prix2Prix3)
                     {
                         this.LancaErroExportacaoAcumulados("78503");
                     }                     
                     break;
                 case ExportarBalancaDadosEnum.Balancas2090:
                     if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.Prix2090Prix2124)
                     {
                         this.LancaErroExportacaoAcumulados("78503");
                     }
                     break;                
            }
        }

        /// <summary>
        /// Every validation failure in this class goes through here. A LogErroExportacao bound to
        /// the current business unit records the given tag in ErroExportacaoAcumulados.log with the
        /// single argument "1", and then LancaErro is called on it.
        /// </summary>
        private void LancaErroExportacaoAcumulados(string tagErro)
        {
            Alnolor.MGV7.Negocio.Exportacao.LogErroExportacao logErroExportacao = new Negocio.Exportacao.LogErroExportacao();
            logErroExportacao.NomeArquivoLogExportacao = "ErroExportacaoAcumulados.log";
            logErroExportacao.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            logErroExportacao.GravaLogErro(tagErro, new string[] { 1.ToString() });
            logErroExportacao.LancaErro();
        }
        
        /// <summary>
        /// Runs selecionarTodos and turns each row into an AcumuladoTO through MontaTO. With no
        /// table or no rows, the list comes back empty rather than null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet ds = Seleciona("selecionarTodos");
            List<AbstractTO> listaAbstractTO = new List<AbstractTO>();
            
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drAtual in ds.Tables[0].Rows)
                    {
                        listaAbstractTO.Add(MontaTO(drAtual));
                    }
                }
            }

            return listaAbstractTO;
        }

        /// <summary>
        /// Carrega a coleção de acumulados para exportação.
        /// </summary>
        /// <param name="exportaArquivoTO">Objeto para exportação, cuja lista de acumulados é populada.</param>
        public void DefineListaExportacao(ExportaArquivoTO exportaArquivoTO)
        {
            // Both arrays hold two parameters in the same order: the scale-type codes, then the
            // item condition text.
            SqlParameter[] parametrosMensal = new SqlParameter[2];
            SqlParameter[] parametrosDiario = new SqlParameter[2];

            // additionalData is condition text, not a list of codes. "-1" is the marker
            // SelecionaParametroItem returns for a department with no items; then neither query
            // runs and the list is left as it was.
            string additionalData = SelecionaParametroItem(exportaArquivoTO);
            // Empty unless the Prix 4/5 family is chosen.
            string idsExportacao = this.SelecionaParametroBalanca(exportaArquivoTO);

            if (additionalData != (-1).ToString())
            {
                parametrosMensal[0] = new SqlParameter("@TPB_CODIGO", idsExportacao);
                parametrosDiario[0] = new SqlParameter("@TPB_CODIGO", idsExportacao);

                parametrosMensal[1] = new SqlParameter("@ITN_CODIGO", additionalData);
                DataSet dsMensal = this.SelecionaPorListaParametros("SelecionaAcumuladosMensalPorItem", parametrosMensal);

                parametrosDiario[1] = new SqlParameter("@ITN_CODIGO", additionalData);
                DataSet dsDiario = this.SelecionaPorListaParametros("SelecionaAcumuladosDiariosPorItem", parametrosDiario);

                ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                // All items are loaded once into a dictionary keyed by item code as text, so each
                // monthly row finds its item without a query per row.
                IDictionary<string, AbstractTO> itensDicionario = itemNegocio.SelecionaDicionarioTOs(true);

                // Each monthly row becomes one AcumuladoTO. A DBNull monthly total leaves the TO's
                // default in place instead of failing in Convert.
                foreach (DataRow linhaMensal in dsMensal.Tables[0].Rows)
                {
                    AcumuladoTO acumuladoTO = new AcumuladoTO();

                    if (linhaMensal["ACM_PESO_MENSAL"] != DBNull.Value)
                    {
                        acumuladoTO.PesoMensal = Convert.ToDecimal(linhaMensal["ACM_PESO_MENSAL"]);
                    }

                    if (linhaMensal["ACM_TRANSACOES_MENSAL"] != DBNull.Value)
                    {
                        acumuladoTO.TransacoesMensal = Convert.ToInt32(linhaMensal["ACM_TRANSACOES_MENSAL"]);
                    }


                    if (linhaMensal["ACM_PRECO_MENSAL"] != DBNull.Value)
                    {
                        acumuladoTO.PrecoMensal = Convert.ToDecimal(linhaMensal["ACM_PRECO_MENSAL"]);
                    }

                    int itemCodigo = Convert.ToInt32(linhaMensal["ITN_CODIGO"]);
                    // The lookup key is the row's ITN_CODIGO converted to text, so it must match
                    // the dictionary's key format.
                    acumuladoTO.Item = (ItemTO)itensDicionario[itemCodigo.ToString()];

                    // Item-derived fields are filled only when the dictionary entry is not null.
                    if (acumuladoTO.Item != null)
                    {
                        acumuladoTO.CodigoItem = Convert.ToInt32(acumuladoTO.Item.Codigo);
                        acumuladoTO.CodigoDepartamento = acumuladoTO.Item.CodDepartamento;
                        acumuladoTO.PrecoUnitarioItem = Convert.ToDouble(acumuladoTO.Item.Preco);
                        
                        // Quantity is copied only for items sold by unit, by unit at the scale, or
                        // by dose. Other sale types keep the default quantity.
                        if (acumuladoTO.Item.TipoVenda == TipoVendaEnum.Unidade ||
                            acumuladoTO.Item.TipoVenda == TipoVendaEnum.UnidadeBalanca ||
                            acumuladoTO.Item.TipoVenda == TipoVendaEnum.Doses)
                        {
                            if (linhaMensal["ACM_QUANTIDADE"] != DBNull.Value)
                            {
                                acumuladoTO.Quantidade = Convert.ToInt32(linhaMensal["ACM_QUANTIDADE"]);
                            }
                        }
                    }

                    // Scans the daily rows for the same item: a match copies the daily totals and
                    // stops the scan, and each non-matching row before it resets them to 0.
                    // Example: daily rows for items 3 then 5, with monthly item 5, give zeros
                    // after row 3 and then item 5's totals. With no daily rows at all, the daily
                    // fields keep the AcumuladoTO defaults.
                    foreach (DataRow linhaDiario in dsDiario.Tables[0].Rows)
                    {
                        int itemDiarioCodigo = Convert.ToInt32(linhaDiario["ITN_CODIGO"]);

                        if (itemCodigo == itemDiarioCodigo)
                        {
                            acumuladoTO.PesoDiario = Convert.ToDecimal(linhaDiario["ACM_PESO_DIARIO"]);
                            acumuladoTO.TransacoesDiario = Convert.ToInt32(linhaDiario["ACM_TRANSACOES_DIARIAS"]);
                            acumuladoTO.PrecoDiario = Convert.ToDecimal(linhaDiario["ACM_PRECO_DIARIO"]);
                            break;
                        }
                        else
                        {
                            acumuladoTO.PesoDiario = 0;
                            acumuladoTO.TransacoesDiario = 0;
                            acumuladoTO.PrecoDiario = 0;
                        }
                    }

                    // Appended to the caller's list whether or not an item was found.
                    exportaArquivoTO.Acumulados.ListaAcumulados.Add(acumuladoTO);
                }
            }
        }

        /// <summary>
        /// Seleciona o tipo de balança para a exportação de acumulados com base nos dados de balança selecionados na tela.
        /// </summary>
        /// <param name="exportaArquivoTO">Objeto para exportação.</param>
        /// <returns>Códigos do tipo de balança</returns>
        private string SelecionaParametroBalanca(ExportaArquivoTO exportaArquivoTO)
        {
            // Only the Prix 4/5 family gets codes: those returned by
            // RecuperaCodigosTipoBalancaAtrribute, joined with commas, so 1, 2 and 3 would give
            // "1,2,3". Every other choice sends an empty string as @TPB_CODIGO.
            string tipoBalanca = string.Empty;
            
            if (exportaArquivoTO.Acumulados.ExportarBalancaDados == ExportarBalancaDadosEnum.BalancasPrix4Prix5)
            {
                tipoBalanca = String.Join(",", Alnolor.MGV7.Comuns.Atributos.LeitorAtributoMGV.RecuperaCodigosTipoBalancaAtrribute());
            }

            return tipoBalanca;
        }

        /// <summary>
        /// Seleciona o tipo de Item para a exportação de acumulados
        /// </summary>
        /// <param name="exportaArquivoTO">Objeto para exportação.</param>
        /// <returns>Parâmetro para SQL</returns>
        private string SelecionaParametroItem(ExportaArquivoTO exportaArquivoTO)
        {
            // Returns a fragment of SQL condition text that travels in the @ITN_CODIGO parameter.
            // Balanca matches every item with LIKE, Item compares against one code, and a type
            // outside the three cases returns an empty string.
            string itemCondition = string.Empty;
            TipoAcumuladoEnum tipoAcumulado = exportaArquivoTO.Acumulados.TipoAcumulado;

            switch (tipoAcumulado)
            {
                case TipoAcumuladoEnum.Balanca:
                    itemCondition = " like '%' ";
                    break;

                case TipoAcumuladoEnum.Item:
                    // Item must be set. When called from ExportaAcumulado, ValidaExportacao has
                    // already required it.
                    itemCondition = " = " + exportaArquivoTO.Acumulados.Item.Codigo;
                    break;

                case TipoAcumuladoEnum.Departamento:
                    // Worked example for items 10 and 20: " in(10 20 " is trimmed to "in(10 20",
                    // its spaces become commas giving "in(10,20", and the closing parenthesis
                    // makes "in(10,20)".
                    itemCondition = " in(";
                    ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    int codigoDepartamento = Convert.ToInt32(exportaArquivoTO.Acumulados.Departamento.Codigo);
                    List<AbstractTO> itemDepartamentoLista = itemNegocio.SelecionaItensPorDepartamento(codigoDepartamento);
                    if (itemDepartamentoLista.Count > 0)
                    {
                        foreach (ItemTO itemDepartamento in itemDepartamentoLista)
                        {
                            itemCondition = itemCondition + itemDepartamento.Codigo + " ";
                        }

                        itemCondition = itemCondition.Trim().Replace(' ', ',');
                    }
                    else
                    {
                        // A department with no items returns "-1", which DefineListaExportacao
                        // takes as the signal to skip both queries.
                        return (-1).ToString();
                    }
                    itemCondition += ")";
                    break;
            }

            return itemCondition;

        }
        #region PROPRIEDADES ICADASTRO

        /// <summary>
        /// ICadastro members are implemented explicitly and only forward to the same-named base
        /// members, so reading or setting them through the interface acts on the base state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial;}
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual;}
            set { base.IndiceAtual=value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro;}
            set { base.NovoRegistro=value; }
        }

        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave=value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro=value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join=value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy;}
            set { base.GroupBy=value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP=value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria=value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial=value; }
        }
        #endregion

        #region METODO ICADASTRO

        /// <summary>
        /// Navigation and listing calls pass their transaction and isolation flag straight to the
        /// base implementation.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region PROPRIEDADE IACESSOBANCO

        /// <summary>
        /// IAcessoBanco properties also forward to the base, so a connection, connection string or
        /// business unit set through the interface is the one the base uses for every query in this
        /// class.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado=value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return base.StringConexao;}
            set { base.StringConexao=value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao=value; }
        }
        
        string IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro=value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

        #endregion

        #region MÉTODOS DA INTERFACE IACESSOBANCO

        /// <summary>
        /// Each IAcessoBanco method forwards its arguments unchanged to the base method with the
        /// same name and parameters.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        String IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion

    }
}
