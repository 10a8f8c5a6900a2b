/*
 * Holds one tbAcumulados record (scale code, item code, quantity, weight, transactions, price,
 * date, Entrada and Saida), copies it between a DataSet row and stored-procedure parameters, and
 * also serves report queries, deletions and file exports over that data. Queries and deletions
 * share PreencheFiltro, which turns a FiltroRelatorioTO into seven parameters; a CodBalanca of -2
 * or -1 routes them to variant stored procedures. Export runs in a fixed order: ValidaExportacao
 * checks the options, DefineListaExportacao fills ExportaArquivoTO.Acumulados.ListaAcumulados from
 * a monthly and a daily query, and ExportaAcumulado picks a layout by PadraoArquivoTexto and
 * passes the list to ExportacaoAcumulado. Failures are logged through LoggerApp before being
 * handed to base-class handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes.Logger;

using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class AcumuladosNegocio : AbstractNegocio,
                                    IConsultaRelatorioNegocio
    {

        #region "Atributos"

        /// <summary>
        /// Backing fields mirror the tbAcumulados columns one to one: AtualizaDados fills them from
        /// ACM_/BAL_/ITN_ columns and ObtemParametros sends them back under the same names, so a
        /// new column must be added in both places and in LimpaCampos.
        /// </summary>
        private int FCodBalanca = 0;

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        private int FCodItem = 0;

        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }

        private int FQuantidade = 0;

        public int Quantidade
        {
            get { return FQuantidade; }
            set { FQuantidade = value; }
        }



        private decimal FPeso = 0.0M;

        public decimal Peso
        {
            get { return FPeso; }
            set { FPeso = value; }
        }

        private int FTransacoes = 0;

        public int Transacoes
        {
            get { return FTransacoes; }
            set { FTransacoes = value; }
        }



        private decimal FPreco = 0.0M;

        public decimal Preco
        {
            get { return FPreco; }
            set { FPreco = value; }
        }

        /// <summary>
        /// Starts at the moment the object is built, not at a fixed date, so a new record carries
        /// the current time until AtualizaDados or a caller replaces it.
        /// </summary>
        private DateTime FData = DateTime.Now;

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        private decimal FEntrada = 0.0M;
        public decimal Entrada
        {
            get { return FEntrada; }
            set { FEntrada = value; }
        }


        private decimal FSaida = 0.0M;
        public decimal Saida
        {
            get { return FSaida; }
            set { FSaida = value; }
        }

        #endregion

        #region "Construtores"

        public AcumuladosNegocio()
        {
            ConstroiClasse();
        }

        public AcumuladosNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Both constructors run this, so every instance targets tbAcumulados with ACM_CODIGO as
        /// key regardless of which base constructor was used.
        /// </summary>
        void ConstroiClasse()
        {
            Tabela = "tbAcumulados";
            Chave = "ACM_CODIGO";
        } 

        #endregion

        #region "Métodos do Abstract"

        /// <summary>
        /// Only the first row of the first table is read; extra rows are ignored. With no rows the
        /// fields are reset instead, and the updated-data event is raised in both branches, after
        /// LimpaCampos has already raised its empty-record event.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                // Codigo stays a string (the key column), while the other columns are converted to
                // the property types.
                Codigo = linha["ACM_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(linha["BAL_CODIGO"]);
                CodItem = Convert.ToInt32(linha["ITN_CODIGO"]);
                Quantidade = Convert.ToInt32(linha["ACM_QUANTIDADE"]);
                Peso = Convert.ToDecimal(linha["ACM_PESO"]);
                Transacoes = Convert.ToInt32(linha["ACM_TRANSACOES"]);
                Preco = Convert.ToDecimal(linha["ACM_PRECO"]);
                Data = Convert.ToDateTime(linha["ACM_DATA"]);
                Entrada = Convert.ToDecimal(linha["ACM_ENTRADA"]);
                Saida = Convert.ToDecimal(linha["ACM_SAIDA"]);
                
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets every field to the same defaults the field initializers use, including Data,
        /// which becomes the current time again.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodItem = 0;
            Quantidade = 0;
            Peso = 0.0M;
            Transacoes = 0;
            Preco = 0.0M;
            Data = DateTime.Now;            
            Entrada = 0.0M;
            Saida = 0.0M;


            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Ten parameters, one per property, named after the columns read in AtualizaDados; the
        /// array size must grow if a field is added.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[10];
            parametros[0] = new SqlParameter("@ACM_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@ITN_CODIGO", CodItem);
            parametros[3] = new SqlParameter("@ACM_QUANTIDADE", Quantidade);
            parametros[4] = new SqlParameter("@ACM_PESO", Peso);
            parametros[5] = new SqlParameter("@ACM_TRANSACOES", Transacoes);
            parametros[6] = new SqlParameter("@ACM_PRECO", Preco);
            parametros[7] = new SqlParameter("@ACM_DATA", Data);
            parametros[8] = new SqlParameter("@ACM_ENTRADA", Entrada);
            parametros[9] = new SqlParameter("@ACM_SAIDA", Saida);
                    
            
            return parametros;
        }

        public override void ValidaSalvar()
        {

        }

        /// <summary>
        /// True only when Codigo still has characters after trimming spaces, e.g. "  " gives false
        /// and "12" gives true.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return (!Codigo.Trim().Equals(string.Empty));
        }

        #endregion "Metodo do Abstract"

        #region IConsultaRelatorioNegocio Membros

        /// <summary>
        ///  método para retornar os acumulados !
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
         
            try
            {
                DataSet dados;
                
                string nomeStoredProcedure = string.Empty;

                // Variant procedures are chosen only when a specific scale filter is set:
                // TodasBalancas false and CodBalanca non-null and non-zero. Example: CodBalanca -2
                // selects consultaAcumulados209021242180, -1 selects
                // consultaAcumuladosPrixIIPrixIII, and any other value such as 5 falls through to
                // consultaAcumulados below.
                if (!filtroRelatorioTO.TodasBalancas 
                    && filtroRelatorioTO.CodBalanca.HasValue
                    && filtroRelatorioTO.CodBalanca.GetValueOrDefault() != 0)
                {
                    if (filtroRelatorioTO.CodBalanca.Value == -2)
                        nomeStoredProcedure = "consultaAcumulados209021242180";
                    else if (filtroRelatorioTO.CodBalanca.Value == -1)
                        nomeStoredProcedure = "consultaAcumuladosPrixIIPrixIII";
                }

                if (nomeStoredProcedure == string.Empty)
                    nomeStoredProcedure = "consultaAcumulados";
        
                // The procedure name is fixed before PreencheFiltro runs, so the filter's side
                // effect of turning a null CodBalanca into 0 does not affect the choice; a -2 or
                // -1 is still passed on as @BAL_CODIGO unless a scale department is set.
                SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);
                dados = Seleciona(nomeStoredProcedure, parametros);

                // A result with no tables gives an empty DataTable rather than null; null is
                // returned only from the error branches, so callers must handle both.
                if (dados.Tables.Count > 0)
                    return dados.Tables[0];
                else
                    return new DataTable();
            }
            catch (SqlException ex)
            {
                // SQL errors are logged and handed to TrataErro, and the method then returns null
                // instead of rethrowing.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                // Other errors keep their message in MensagemErroCadastro; when ChamaErroEvento
                // returns false the exception is rethrown, otherwise null is returned.
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw (ex);

                return null;
            }
        }

        /// <summary>
        /// Mirrors the procedure selection in RealizaConsulta with the exclui names, so the same
        /// filter deletes the same set of rows the query showed; both selections must be changed
        /// together.
        /// </summary>
        public void ExcluiDadosDaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            string nomeStoredProcedure = string.Empty;

            if (!filtroRelatorioTO.TodasBalancas
                && filtroRelatorioTO.CodBalanca.HasValue
                && filtroRelatorioTO.CodBalanca.GetValueOrDefault() != 0)
            {
                if (filtroRelatorioTO.CodBalanca.Value == -2)
                    nomeStoredProcedure = "excluiAcumulados209021242180";
                else if (filtroRelatorioTO.CodBalanca.Value == -1)
                    nomeStoredProcedure = "excluiAcumuladosPrixIIPrixIII";
            }

            if (nomeStoredProcedure == string.Empty)
                nomeStoredProcedure = "excluiAcumulados";

            ExcluiDadosDaConsulta(nomeStoredProcedure, PreencheFiltro(filtroRelatorioTO));
        }

        /// <summary>
        /// Errors are logged and reported through the same handlers as RealizaConsulta, but nothing
        /// is returned, so a caller cannot tell from this method whether the deletion ran.
        /// </summary>
        private void ExcluiDadosDaConsulta(string query, SqlParameter[] parametros)
        {
            try
            {
                Executa(query, parametros, false);

                // só chama o evento caso não tenha transação iniciada.
                if (Transaction == null)
                {
                    ChamaEventoDadoAtualizado();
                }
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(ex);
                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw (ex);

                
            }
        }

        #endregion        

        #region "metodos privados"

        /// <summary>
        /// Método responsável por preencher os parametros de filtroRelatorioTO !
        /// </summary>
        /// <returns> retorna o parametro do tipo FiltroRelatorioTO</returns>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametro = new SqlParameter[7];
            parametro[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametro[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

            // The boolean is sent as 1 or 0 rather than as true/false.
            if (filtroRelatorioTO.TodosDias)
                parametro[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            else
                parametro[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);

            if (!filtroRelatorioTO.TodasBalancas)
            {
                // A scale department takes precedence over a single scale: with
                // CodDepartamentoBalanca 4 and CodBalanca 12, @DEP_CODIGO is 4 and @BAL_CODIGO is
                // forced to 0.
                if (filtroRelatorioTO.CodDepartamentoBalanca != null &&
                    filtroRelatorioTO.CodDepartamentoBalanca.GetValueOrDefault() != 0)
                {
                    parametro[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    parametro[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    parametro[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                    // Writes 0 back into the caller's filter object when CodBalanca is null, so
                    // the caller sees the changed value after the call.
                    if (filtroRelatorioTO.CodBalanca == null)
                        filtroRelatorioTO.CodBalanca = 0;
                    parametro[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                }
            }
            else
            {
                // With all scales selected both scale filters are sent as 0, whatever the
                // department and scale codes hold.
                parametro[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                parametro[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }

            if (!filtroRelatorioTO.TodosItens)
            {
                // Same precedence as for scales: a non-zero item department sends @ITN_CODIGO as
                // 0, and a null CodItem is written back to the filter as 0.
                if (filtroRelatorioTO.CodDepartamentoItem != null &&
                    filtroRelatorioTO.CodDepartamentoItem.GetValueOrDefault() != 0)
                {
                    parametro[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", filtroRelatorioTO.CodDepartamentoItem);
                    parametro[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
                }
                else
                {
                    parametro[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                    if (filtroRelatorioTO.CodItem == null)
                        filtroRelatorioTO.CodItem = 0;
                    parametro[6] = Funcoes.CriaParametro("@ITN_CODIGO", filtroRelatorioTO.CodItem);
                }
            }
            else
            {
                parametro[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                parametro[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
            }
            return parametro;
        }

        #endregion

        #region Exportação Acumulados

        /// <summary>
        /// Validation comes first, then the list is filled, then an empty list is reported with tag
        /// 78502 before any layout is created; the layout is then chosen from PadraoArquivoTexto.
        /// </summary>
        public void ExportaAcumulado(ExportaArquivoTO exportaArquivoTO)
        {
            ValidaExportacao(exportaArquivoTO.Acumulados);

            ExportacaoAcumulado exportacaoAcumulado = null;

            // Entries are appended to the existing ListaAcumulados, so an ExportaArquivoTO already
            // holding entries from an earlier call keeps them and gets new ones added.
            DefineListaExportacao(exportaArquivoTO);

            if (exportaArquivoTO.Acumulados.ListaAcumulados.Count == 0)
            {
                LancaErroExportacaoAcumulados("78502");
            }
            switch (exportaArquivoTO.Acumulados.PadraoArquivoTexto)
            {
                case PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_PRIX_4_5:
                    exportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, new LayoutArquivoAcumuladoPrix4_5(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_PRIX_4:
                    exportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, new LayoutArquivoAcumuladoPrix4(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_PRIXII_PRIXIII:
                    exportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, new LayoutArquivoAcumuladoPrixII_III(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;
                case PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_2090_2124_2180:
                    exportacaoAcumulado = new ExportacaoAcumulado(exportaArquivoTO, new LayoutArquivoAcumulado2090_2124_2180(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;
                // No layout matches other PadraoArquivoTexto values, so exportacaoAcumulado keeps
                // its null value past this switch.
                default:
                    break;
            }
            
            // The whole Acumulados TO, with its filled ListaAcumulados, is wrapped as the single
            // element of the list given to Exporta.
            List<AbstractTO> li = new List<AbstractTO>(1);
            li.Add(exportaArquivoTO.Acumulados);
            exportacaoAcumulado.Exporta(li);
            
        }

        /// <summary>
        /// Two independent checks, both reporting tag 78503: the accumulation type must have its
        /// Item or Departamento chosen, and the scale choice must agree with the file pattern.
        /// Example: BalancaPrixIIPrixIII with PADRÃO_BALANÇA_ALNOLOR_PRIX_4 is reported, while
        /// TodaBalancaComAcumulados accepts either Prix 4 pattern.
        /// </summary>
        private void ValidaExportacao(ExportarAcumuladosTO exportaAcumuladosTO)
        {
            switch (exportaAcumuladosTO.TipoAcumulado)
            {
                case TipoAcumuladoEnum.Item:
                    if (exportaAcumuladosTO.Item == null)
                    {
                        LancaErroExportacaoAcumulados("78503");
                    }
                    break;
                case TipoAcumuladoEnum.Departamento:
                    if (exportaAcumuladosTO.Departamento == null)
                    {
                        LancaErroExportacaoAcumulados("78503");
                    }
                    break;
                default:
                    break;
            }


            switch (exportaAcumuladosTO.ExportarBalancaDados)
            {
                case ExportarBalancaDadosEnum.TodaBalancaComAcumulados:
                    if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_PRIX_4_5
                        && exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_PRIX_4)
                        LancaErroExportacaoAcumulados("78503");
                    break;
                case ExportarBalancaDadosEnum.BalancaPrixIIPrixIII:
                    if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_PRIXII_PRIXIII)
                        LancaErroExportacaoAcumulados("78503");
                    break;
                case ExportarBalancaDadosEnum.Balanca209021242180:
                    if (exportaAcumuladosTO.PadraoArquivoTexto != PadraoArquivoTextoEnum.PADRÃO_BALANÇA_ALNOLOR_2090_2124_2180)
                        LancaErroExportacaoAcumulados("78503");
                    break;
                default:
                    break;
            }

        }
        

        /// <summary>
        /// Writes the tag to ErroExportacaoAcumulados.log for this business unit, with "1" as the
        /// single message argument, and then calls LancaErro on the same log object.
        /// </summary>
        private void LancaErroExportacaoAcumulados(string tagErro)
        {
            LogErroExportacao logErro = new LogErroExportacao();
            logErro.NomeArquivoLogExportacao = "ErroExportacaoAcumulados.log";
            logErro.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            logErro.GravaLogErro(tagErro, new string[] { 1.ToString() });
            logErro.LancaErro();
        }

        public void DefineListaExportacao(ExportaArquivoTO exportaArquivoTO)
        {
            // Each query gets its own parameter array and its own SqlParameter objects, even
            // though both carry the same two values.
            SqlParameter[] spItem = new SqlParameter[2];
            SqlParameter[] spBalanca = new SqlParameter[2];


            string itnCodigo = SelecionaParametroItem(exportaArquivoTO);
            string balCodigo = SelecionaParametroBalanca(exportaArquivoTO);

            // SelecionaParametroItem returns "-1" only for a department with no items; in that
            // case no query runs and nothing is added, which ExportaAcumulado then reports as an
            // empty list.
            if (itnCodigo != (-1).ToString())
            {
                // @TPB_CODIGO carries a comma-joined code list for TodaBalancaComAcumulados and an
                // empty string for every other scale choice; @ITN_CODIGO carries an SQL text
                // fragment, not a single number.
                spItem[0] = new SqlParameter("@TPB_CODIGO", balCodigo);
                spBalanca[0] = new SqlParameter("@TPB_CODIGO", balCodigo);

                spItem[1] = new SqlParameter("@ITN_CODIGO", itnCodigo);

                DataSet dsAcumuladosMensal = this.SelecionaPorListaParametros("SelecionaAcumuladosMensalPorItem", spItem);
                spBalanca[1] = new SqlParameter("@ITN_CODIGO", itnCodigo);
                DataSet dsAcumuladosDiarios = this.SelecionaPorListaParametros("SelecionaAcumuladosDiariosPorItem", spBalanca);

                ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);                
                // Items are loaded once into a dictionary keyed by the item code as a string, and
                // each monthly row looks its item up by converting ITN_CODIGO back to text.
                IDictionary<string, AbstractTO> dicionarioItens = itemNegocio.SelecionaDicionarioTOs(true);

                foreach (DataRow dr in dsAcumuladosMensal.Tables[0].Rows)
                {
                    AcumuladoTO acumulado = new AcumuladoTO();
                    // Monthly values are copied only when not DBNull; a null column leaves the
                    // AcumuladoTO default in place.
                    if (dr["ACM_PESO_MENSAL"] != System.DBNull.Value)
                        acumulado.PesoMensal = System.Convert.ToDecimal(dr["ACM_PESO_MENSAL"]);
                    if (dr["ACM_TRANSACOES_MENSAL"] != System.DBNull.Value)
                        acumulado.TransacoesMensal = Convert.ToInt32(dr["ACM_TRANSACOES_MENSAL"]);
                    if (dr["ACM_PRECO_MENSAL"] != System.DBNull.Value)
                        acumulado.PrecoMensal = Convert.ToDecimal(dr["ACM_PRECO_MENSAL"]);
                    int itnCodigoMensal = Convert.ToInt32(dr["ITN_CODIGO"]);
                    acumulado.Item = (ItemTO)dicionarioItens[itnCodigoMensal.ToString()];
                    if (acumulado.Item != null)
                    {
                        acumulado.CodigoItem = System.Convert.ToInt32(acumulado.Item.Codigo);
                        acumulado.CodigoDepartamento = acumulado.Item.CodDepartamento;
                        // The item's unit price is stored as a double, while the accumulated
                        // prices stay decimal.
                        acumulado.PrecoUnitarioItem = Convert.ToDouble(acumulado.Item.Preco);
                    }
                    
                    // Finds the daily row for the same item. Example: daily rows for items 7 then
                    // 3 and monthly item 3: row 7 sets zeros, row 3 sets its values and breaks.
                    // For monthly item 9 both rows miss and the zeros stay; with no daily rows at
                    // all the daily fields are never touched.
                    foreach (DataRow drDiario in dsAcumuladosDiarios.Tables[0].Rows)
                    {
                        int itnCodigoDiario = Convert.ToInt32(drDiario["ITN_CODIGO"]);
                        if (itnCodigoMensal == itnCodigoDiario)
                        {
                            acumulado.PesoDiario = System.Convert.ToDecimal(drDiario["ACM_PESO_DIARIO"]);
                            acumulado.TransacoesDiario = Convert.ToInt32(drDiario["ACM_TRANSACOES_DIARIAS"]);
                            acumulado.PrecoDiario = Convert.ToDecimal(drDiario["ACM_PRECO_DIARIO"]);
                            break;
                        }
                        acumulado.PesoDiario = 0;
                        acumulado.TransacoesDiario = 0;
                        acumulado.PrecoDiario = 0;
                    }
                    // One entry is added per monthly row, so items with daily but no monthly data
                    // are not exported.
                    exportaArquivoTO.Acumulados.ListaAcumulados.Add(acumulado);
                }
            }
        }

        /// <summary>
        /// Only TodaBalancaComAcumulados yields codes, joined with commas from the attribute
        /// reader; all other choices give an empty string.
        /// </summary>
        private string SelecionaParametroBalanca(ExportaArquivoTO exportaArquivoTO)
        {
            string balCodigo = string.Empty;
            if (exportaArquivoTO.Acumulados.ExportarBalancaDados == ExportarBalancaDadosEnum.TodaBalancaComAcumulados)
                balCodigo = string.Join(",", Alnolor.MGV6.Comuns.Atributos.LeitorAtributoMGV.RecuperaCodigosTipoBalancaAtrribute());
            
            return balCodigo;
        }    

        private string SelecionaParametroItem(ExportaArquivoTO exportaArquivoTO)
        {
            string itnCodigo = string.Empty;
            switch (exportaArquivoTO.Acumulados.TipoAcumulado)
            {
                case TipoAcumuladoEnum.Todos:
                    itnCodigo = " like '%' ";
                    break;
                case TipoAcumuladoEnum.Item:
                    itnCodigo = " = " + exportaArquivoTO.Acumulados.Item.Codigo;
                    break;
                case TipoAcumuladoEnum.Departamento:
                    // Example with department items 3, 7 and 9: " in(" becomes " in(3 7 9 ", Trim
                    // gives "in(3 7 9", the spaces become commas as "in(3,7,9", and the closing
                    // parenthesis gives "in(3,7,9)".
                    itnCodigo = " in(";
                    ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    
                    int depCodigo = Convert.ToInt32(exportaArquivoTO.Acumulados.Departamento.Codigo);
                    List<AbstractTO> itensPorDepartamento = itemNegocio.SelecionaItensPorDepartamento(depCodigo);
                    if (itensPorDepartamento.Count > 0)
                    {
                        foreach (ItemTO item in itensPorDepartamento)
                        {
                            itnCodigo += item.Codigo + " ";
                        }

                        itnCodigo = itnCodigo.Trim().Replace(' ', ',');
                    }
                    else
                    {
                        // "-1" signals an empty department to DefineListaExportacao, which skips
                        // both queries when it sees it.
                        return (-1).ToString();
                    }
                    itnCodigo += ")";
                    break;
                default:
                    break;
            }


            return itnCodigo;
        }
        #endregion
    }
}
