/*
 * Persistence operations for items, working through the inherited Seleciona and Executa helpers.
 * They cover report queries that filter by department, sort and relabel sale types, and a
 * transactional bulk save of items with their department, supplier, tare and disabled-scale links.
 * They also build the mod-11 special code, run SQL that strips an association from items and flags
 * affected scales for a new load, read, check and update prices with history, and look up item
 * codes. Several methods log errors through LoggerApp, keep the text in MensagemErroCadastro and
 * raise ChamaErroEvento. The explicit ICadastro and IAcessoBanco members at the end only forward
 * to AbstractNegocio.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using System.Reflection;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes;
using System.Xml.Serialization;
using System.IO;

using Alnolor.MGV7.Comuns;


#endregion

namespace Alnolor.MGV7.Negocio.Persistencia
{
    #region ItemNegocio

    /// <summary>
    /// Classe responsável por persistir e recuperar dados relativos ao item.
    /// </summary>
    public partial class ItemNegocio: AbstractNegocio, IItemNegocio
    {
        #region RealizaConsulta Relatorios
        /// <summary>
        /// Faz consulta de itens para geração do relatório ou exportação para planilha eletrônica.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Picks one of two queries by RelatorioInfoExtItem, then sends either result through
            // the same department filter, sort and sale-type relabelling; the info-extra result
            // has its columns renamed first so that filter and relabelling can find
            // CodDepartamento and TipoVenda.
            try
            {    DataTable relatorio;
                DataSet dsInformacaoExtraItem;
                if (filtroRelatorioTO.RelatorioInfoExtItem == false)
                {
                    // This result is used as returned, so it must already carry CodDepartamento,
                    // TipoVenda and every column named in Ordenacao.
                    dsInformacaoExtraItem = base.Seleciona("realizaConsulta");
                }
                else
                {
                    dsInformacaoExtraItem = base.Seleciona("selecionaInfoExtraItem");
                    relatorio = AjustaDataTable(dsInformacaoExtraItem);
                }

                // A DataSet with no tables skips filtering and yields a new, column-less DataTable
                // rather than null.
                if (dsInformacaoExtraItem.Tables.Count > 0)
                {
                    relatorio = dsInformacaoExtraItem.Tables[0];

                    string stringCodDepartamentos = string.Empty;

                    foreach (int codDepartamento in filtroRelatorioTO.ListaDepartamento)
                    {
                        // Builds a list with a leading comma: departments 3 and 7 give ",3,7", and
                        // Substring(1) below drops the first comma, producing the filter
                        // "CodDepartamento in(3,7)".
                        stringCodDepartamentos += "," + codDepartamento;
                    }
                    relatorio.DefaultView.RowFilter = "CodDepartamento in(" + stringCodDepartamentos.Substring(1) + ")";
                    // Ordenacao is applied as a DataView sort expression, such as a column name
                    // followed by ASC or DESC, so it must name columns of the table after any
                    // renaming.
                    relatorio.DefaultView.Sort = filtroRelatorioTO.Ordenacao;

                    // ToTable copies only the rows that pass the filter, in sorted order, so the
                    // relabelling changes that copy and not the queried table.
                    return AjustaValoresDataTable(relatorio.DefaultView.ToTable());
                }
                return new DataTable();
            }
            catch (SqlException sqlEx)
            {
                // SQL errors are logged and handed to TrataErro, and the caller receives null
                // instead of an exception.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROS,sqlEx, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqlEx);
                return null;
            }
            catch (Exception ex)
            {
                // Other errors are logged and their message stored; when ChamaErroEvento returns
                // true the caller gets null, otherwise the exception is rethrown.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROS, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (ChamaErroEvento())
                {
                    return null;
                }
                throw ex;
            }
        }

        /// <summary>
        /// Renames the raw info-extra columns to the display names shared with the other report
        /// path and rewraps each extra-info text, changing the DataSet's first table in place and
        /// returning that same table.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsInformacaoExtraItem)
        {
            dsInformacaoExtraItem.Tables[0].Columns["IET_CODIGO"].ColumnName = "CodInfoExtra";
            dsInformacaoExtraItem.Tables[0].Columns["IET_DADOS"].ColumnName = "InformacaoExtraDescricao";

            dsInformacaoExtraItem.Tables[0].Columns["ITN_CODIGO"].ColumnName = "Codigo";
            dsInformacaoExtraItem.Tables[0].Columns["ITN_TIPO"].ColumnName = "TipoVenda";
            dsInformacaoExtraItem.Tables[0].Columns["ITN_DESCRITIVO"].ColumnName = "Descricao";
            dsInformacaoExtraItem.Tables[0].Columns["DPT_CODIGO"].ColumnName = "CodDepartamento";

            foreach (DataRow dr in dsInformacaoExtraItem.Tables[0].Rows)
            {
                var informacaoExtraDescricao = dr["InformacaoExtraDescricao"].ToString();
                // Each text is rewrapped for a width of 56 with "\r\n" as the break, with
                // CalculaNumeroLinhas supplying the line count for that width and text.
                var numeroMaximoLetrasPorLinhaRelatorio = Formatacao.CalculaNumeroLinhas(56, informacaoExtraDescricao);
                dr["InformacaoExtraDescricao"] = Formatacao.InsereQuebraDeLinha(informacaoExtraDescricao, 56, numeroMaximoLetrasPorLinhaRelatorio, "\r\n");
            }

            return dsInformacaoExtraItem.Tables[0];
        }


        /// <summary>
        /// Replaces each row's stored sale-type number with a readable label by comparing the
        /// cell's text with each enum value's integer text; a value that matches none of the six
        /// listed cases keeps its original content.
        /// </summary>
        private DataTable AjustaValoresDataTable(DataTable tabela)
        {
            foreach (DataRow dr in tabela.Rows)
            {
                if (dr["TipoVenda"].ToString() == ((int)Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.PesoPrecoPorQuilo).ToString())
                {
                    dr["TipoVenda"] = "EAN-13 por peso";
                }
                else if(dr["TipoVenda"].ToString() == ((int)Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.PesoPrecoPorUnidade).ToString())
                {
                    dr["TipoVenda"] = "EAN-13 por unidade";
                }
                else if (dr["TipoVenda"].ToString() == ((int)Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.Peso).ToString())
                {
                    dr["TipoVenda"] = "Peso";
                }
                else if (dr["TipoVenda"].ToString() == ((int)Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.Unidade).ToString())
                {
                    dr["TipoVenda"] = "Unidade";
                }
                else if (dr["TipoVenda"].ToString() == ((int)Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.GlaciadoPesoPrecoPeso).ToString())
                {
                    dr["TipoVenda"] = "Glaciado";
                }
                else if (dr["TipoVenda"].ToString() == ((int)Alnolor.MGV7.Comuns.Enums.TipoVendaEnum.DrenadoPesoPrecoPeso).ToString())
                {
                    dr["TipoVenda"] = "Drenado";
                }
            }
            return tabela;
        }
        #endregion RealizaConsulta Relatorios


        /// <summary>
        /// Marca os itens para atualizados
        /// </summary>
        public void MarcaItensParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            // Sends the scale code and preparation date to the "marcarItensAtualizados" command;
            // which items get marked is decided there.
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);

            Executa("marcarItensAtualizados", parametros, false);
        }


        #region SalvaEmLote

        /// <summary>
        /// Salva por meio de bulk os registro em lote no banco de dados
        /// </summary>
        public override int SalvaEmLote()
        {
            // Returns the row count of TabelaRegistrosEmLote when the whole batch commits, and 0
            // when that table is null or empty or when any step fails.
            var qtdRegistrosBulk = 0;
            try
            {
                if (TabelaRegistrosEmLote != null && TabelaRegistrosEmLote.Rows.Count > 0)
                {
                    qtdRegistrosBulk = TabelaRegistrosEmLote.Rows.Count;
                    TransactionFacade objTransaction = TransactionFacade.ObtemInstancia(this);
                    try
                    {
                        // The connection is opened before the transaction begins, and the finally
                        // block closes it after both commit and rollback.
                        base.AbreConexao();
                        objTransaction.BeginTransaction();

                        // No column mappings are added for the item table, so SqlBulkCopy pairs
                        // TabelaRegistrosEmLote with this.Tabela by column position; both must
                        // keep the same column order.
                        SqlBulkCopy bulkCopy = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopy.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopy.DestinationTableName = this.Tabela;
                        bulkCopy.WriteToServer(TabelaRegistrosEmLote);
                        bulkCopy.Close();

                        // The link tables are copied after the items. Each one maps only its two
                        // key columns by name, so any other columns in the link DataTables are not
                        // copied.
                        SqlBulkCopy bulkCopyDeptosItem = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyDeptosItem.DestinationTableName = new tbDeptosItem().Nome;
                        bulkCopyDeptosItem.ColumnMappings.Add("DPT_CODIGO", "DPT_CODIGO");
                        bulkCopyDeptosItem.ColumnMappings.Add("ITN_CODIGO", "ITN_CODIGO");
                        bulkCopyDeptosItem.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopyDeptosItem.WriteToServer(TabelaDeptosItemRegistroEmLote);
                        bulkCopyDeptosItem.Close();

                        SqlBulkCopy bulkCopyFornecedorItem = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyFornecedorItem.DestinationTableName = new tbFornecedoresItem().Nome;
                        bulkCopyFornecedorItem.ColumnMappings.Add("FRN_CODIGO", "FRN_CODIGO");
                        bulkCopyFornecedorItem.ColumnMappings.Add("ITN_CODIGO", "ITN_CODIGO");
                        bulkCopyFornecedorItem.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopyFornecedorItem.WriteToServer(TabelaFornecedoresItemRegistroEmLote);
                        bulkCopyFornecedorItem.Close();

                        SqlBulkCopy bulkCopyTaraItem = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyTaraItem.DestinationTableName = new tbTarasItem().Nome;
                        bulkCopyTaraItem.ColumnMappings.Add("TAR_CODIGO", "TAR_CODIGO");
                        bulkCopyTaraItem.ColumnMappings.Add("ITN_CODIGO", "ITN_CODIGO");
                        bulkCopyTaraItem.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopyTaraItem.WriteToServer(TabelaTarasItemRegistroEmLote);
                        bulkCopyTaraItem.Close();

                        SqlBulkCopy bulkCopyBalancaItemDesativado = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyBalancaItemDesativado.DestinationTableName = new tbBalItemDesativado().Nome;
                        bulkCopyBalancaItemDesativado.ColumnMappings.Add("BAL_CODIGO", "BAL_CODIGO");
                        bulkCopyBalancaItemDesativado.ColumnMappings.Add("ITN_CODIGO", "ITN_CODIGO");
                        bulkCopyBalancaItemDesativado.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopyBalancaItemDesativado.WriteToServer(TabelaBalancaItemDesativadoItemRegistroEmLote);
                        bulkCopyBalancaItemDesativado.Close();

                        // The commit runs only after all five copies succeed; because they share
                        // base.Conexao and Transaction, a failure in any of them rolls back every
                        // row written, items included.
                        objTransaction.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        objTransaction.RollBackTransaction();
                        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROS, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                        MensagemErroCadastro = ex.Message;
                        throw ex;
                    }
                    finally
                    {
                        base.FinalizaConexao();
                    }
                }
            }
            catch
            {
                qtdRegistrosBulk = 0;
            }
            return qtdRegistrosBulk;
        }
        #endregion

        #region CalculaDVCodigoEspecial

        /// <summary>
        /// Calcula o digito verificador do codigo de um item (módulo 11)
        /// Os pesos utilizados são 3, 2, 9, 8, 7, 6, 5, 4, 3 e 2
        /// 1º: Converte os primeiros 10 digitos do codigo informado
        /// 2º: Multiplica cada digito pelo peso correspondente
        /// 3º: Soma todas as multiplicações
        /// 4º: Multiplica a soma por 10, divide por 11 e depois multiplica por 11 novamente
        /// 5º: O digito verificador é a diferença entre a soma multiplicada por 10 e o resultado acima
        /// 6º: Se o resultado for 10, o digito verificador é 0
        /// </summary>
        /// <param name="codItem">Código para geração do dv</param>
        /// <returns>Retorna o dv</returns>
        private static string CalculaDVCodigoEspecial(string codItem)
        {
            int i;
            int soma = 0;
            int calculoAuxiliar;
            String digitoVerificador;

            // Reads exactly the first ten characters, each of which must be a digit: a shorter
            // string throws IndexOutOfRangeException and a non-digit throws FormatException. For
            // "0000000123" only the last three positions count, 1×4 + 2×3 + 3×2 = 16; the sum
            // never exceeds 9×49 = 441.
            for (i = 0; i < 10; i++)
            {
                int conversaoCodItem = Convert.ToInt32(codItem[i].ToString());
                int conversaoPesos = Convert.ToInt32("3298765432"[i].ToString());

                soma += (conversaoCodItem) * (conversaoPesos);
            }

            // Continuing the example, 16 × 10 = 160, the integer division 160 / 11 gives 14, and
            // 14 × 11 = 154, so the digit is 160 − 154 = 6, which is soma × 10 modulo 11.
            int multPorDezDivDezUm = (soma * 10);
            calculoAuxiliar = (((multPorDezDivDezUm) / 11) * 11);

            digitoVerificador = (multPorDezDivDezUm - calculoAuxiliar).ToString();

            // The remainder can reach 10, which is not a single digit. For "0000000006" the sum is
            // 6 × 2 = 12 and 120 mod 11 = 10, so the digit becomes "0".
            if (digitoVerificador == "10")
                digitoVerificador = "0";
            return digitoVerificador;
        }
        #endregion

        /// <summary>
        /// Concatena zeros no código de um item, com análise de conversão
        /// de caracter em inteiro
        /// Chama a função CalculaDVCodigoEspecial para calcular o dv
        /// </summary>
        /// <param name="codItem">Código a ser formatado</param>
        /// <returns>Retorna o código modificado</returns>
        #region ObtemCodigoEspecial

        public static string ObtemCodigoEspecial(string codItem)
        {
            // Trims the code, left-pads it with zeros to ten characters and appends the check
            // digit, so "123" becomes "0000000123" plus "6", giving "00000001236". A null code
            // throws at Trim. A trimmed code longer than ten characters gets no padding, and only
            // its first ten characters feed the digit.
            int i;
            string zero = string.Empty;
            string itemConvertido;
            itemConvertido = codItem.Trim();

            //Concatena zeros atigindo 10 posições do codigo do item
            for (i = 0; i < 10 - itemConvertido.Length; i++)
            {
                zero += "0";
            }
            zero += itemConvertido;
            // At this point zero holds the padded code, so the digit is computed from the same
            // characters that are returned in front of it.
            zero += CalculaDVCodigoEspecial(zero);
            return zero;
        }
        #endregion

        #region RetiraAssociacaoDoItem
        //retira dos itens a associação indicada pelos campos informados
        public void RetiraAssociacaoDoItem(string campoCodigo, string campoUtiliza)
        {
            // Both field names are bracket-quoted before being placed into the SQL text, since
            // String.Format inserts them directly instead of passing them as parameters.
            campoCodigo = DelimitaIdentificador(campoCodigo);
            campoUtiliza = DelimitaIdentificador(campoUtiliza);

            string comandoSQL;
            // The first command advances the programmed load number of every scale that carries an
            // affected item, wrapping 9999 back to 1: 42 becomes 43 and 9999 becomes 1.
            comandoSQL = "update tbBalanca set BAL_NUMERO_CARGA_PROG = CASE WHEN BAL_NUMERO_CARGA_PROG >= 9999 THEN "
                       + " 1  "
                       + "ELSE BAL_NUMERO_CARGA_PROG + 1 "
                       + "END where ";

            // Only scales whose programmed load equals their current load are advanced, so a scale
            // that already has a pending programmed load is left as it is.
            comandoSQL += "(BAL_NUMERO_CARGA_PROG = BAL_NUMERO_CARGA_ATUAL) AND ";

            comandoSQL += "(BAL_CODIGO in (select distinct BAL_CODIGO from tbItemBalanca where ITN_CODIGO in "
                        + "(select ITN_CODIGO from tbItens where (IsNull({1}, -1) <> -1) or ({2} = 1)))) ";

            // {0} is the Desassociado status, {1} the code field and {2} the flag field, and this
            // first command does not use {0}. An item counts as associated when the code field
            // holds a value other than null or -1, or when the flag equals 1.
            comandoSQL = String.Format(comandoSQL, (int)Comuns.Enums.StatusItemDispositivoEnum.Desassociado, campoCodigo, campoUtiliza);
            Executa(comandoSQL);

            // The second command marks every scale link of those items as Desassociado. Like the
            // first, it finds items through the association fields, so both must run before the
            // third command clears those fields; otherwise they would match no items.
            comandoSQL = "update tbItemBalanca set ITB_ESTADO = {0} where ";
            comandoSQL += "ITN_CODIGO in (select ITN_CODIGO from tbItens where (IsNull({1}, -1) <> -1) or ({2} = 1)) ";

            comandoSQL = String.Format(comandoSQL, (int)Comuns.Enums.StatusItemDispositivoEnum.Desassociado, campoCodigo, campoUtiliza);
            Executa(comandoSQL);

            // Last, the code field is set to null and the flag to 0 on every associated item, so a
            // repeat call finds no items and changes nothing.
            comandoSQL = "update tbItens set {1} = null, {2} = 0 where (IsNull({1}, -1) <> -1) or ({2} = 1)";
            comandoSQL = String.Format(comandoSQL, (int)Comuns.Enums.StatusItemDispositivoEnum.Desassociado, campoCodigo, campoUtiliza);

            Executa(comandoSQL);
        }

        /// <summary>
        /// Delimita um nome de campo para uso seguro no comando SQL
        /// </summary>
        private static string DelimitaIdentificador(string nome)
        {
            // Null or empty names are returned unchanged, without brackets.
            if (string.IsNullOrEmpty(nome))
            {
                return nome;
            }

            // Each dot-separated part is trimmed, stripped of surrounding brackets and has inner
            // closing brackets doubled before being wrapped. So "x.y" gives "[x].[y]", "[x]" gives
            // "[x]" and "a]b" gives "[a]]b]".
            return string.Join(".", nome.Split('.')
                .Select(parte => "[" + parte.Trim().Trim('[', ']').Replace("]", "]]") + "]"));
        }
        #endregion

        /// <summary>
        /// Seleciona o preco dos produtos
        /// </summary>
        #region SelecionaPrecoProduto

        public decimal SelecionaPrecoProduto(int codigoItem, out decimal precoPromocional)
        {
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = Funcoes.CriaParametro("@ITN_CODIGO", codigoItem);

            DataSet dsItens = Seleciona("selecionarPrecoItensPorCodigo", parametros);

            precoPromocional = 0;

            // Prices are read only when the query returns exactly one row; no row or several rows
            // give 0 for both the price and the promotional price.
            if (dsItens.Tables.Count > 0 && dsItens.Tables[0].Rows.Count == 1)
            {
                decimal preco = Convert.ToDecimal(dsItens.Tables[0].Rows[0]["ITN_PRECO"]);

                precoPromocional = Convert.ToDecimal(dsItens.Tables[0].Rows[0]["ITN_PROMOCAO"]);

                return preco;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Seleciona preco promocional dos produtos
        /// </summary>
        #region SelecionaPrecoPromocional
        private bool SelecionaPrecoPromocional(int codigoItem, out decimal precoPromocional)
        {
            bool sucesso = false;
            precoPromocional = 0;

            // When no item is found for the code, the method returns false with a promotional
            // price of 0; otherwise it returns true with the item's PrecoPromocional.
            ItemTO item = SelecionaPorCodigo(codigoItem, true, false);

            if (item != null)
            {
                precoPromocional = item.PrecoPromocional;

                sucesso = true;
            }

            return sucesso;
        }
        #endregion

        /// <summary>
        /// Verifica se o preco promocional é menor que o preco dos itens
        /// </summary>
        #region VerificaSePrecoMaiorQuePrecoPromocional
        public bool VerificaSePrecoMaiorQuePrecoPromocional(int codigoItem, decimal precoProduto)
        {
            bool sucesso = false;
            decimal precoPromocional;

            sucesso = SelecionaPrecoPromocional(codigoItem, out precoPromocional);

            // True only when the item exists and precoProduto is strictly above its promotional
            // price. With a promotion of 4.50, a price of 5.00 gives true and 4.50 gives false; a
            // promotional price of 0 makes any positive price give true.
            return (sucesso && precoProduto > precoPromocional);
        }
        #endregion


        /// <summary>
        /// Atualiza o código de fornecedor do item
        /// </summary>
        #region AtualizaFornecedor
        public bool AtualizaFornecedor(int codigoItem, int codigoArquivoFornecedor)
        {
            // Failures never reach the caller. SQL errors are translated through
            // TransformaErroSGBD and other errors keep their own message; the error event is then
            // raised and false returned, whatever ChamaErroEvento answers.
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];

                parametros[0] = new SqlParameter("@ITN_CODIGO", codigoItem);
                parametros[1] = new SqlParameter("@FRN_CODIGO_ARQ_TXT", codigoArquivoFornecedor);

                Executa("atualizaFornecedor", parametros, false);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROS, ex,  this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                {
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                }
                else
                {
                    MensagemErroCadastro = ex.Message;
                }

                ChamaErroEvento();
                return false;
            }

            return true;
        }
        #endregion


        /// <summary>
        /// Atualiza o código de tara do item
        /// </summary>
        #region AtualizaTara
        public bool AtualizaTara(int codigoItem, int codigoItemTara)
        {
            // Error handling matches AtualizaFornecedor: the error is logged and its message
            // stored, the event is raised, and the method returns false instead of throwing.
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];

                parametros[0] = new SqlParameter("@ITN_CODIGO", codigoItem);
                parametros[1] = new SqlParameter("@TAR_CODIGO", codigoItemTara);

                Executa("atualizaTara", parametros, false);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROS, ex,  this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                {
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                }
                else
                {
                    MensagemErroCadastro = ex.Message;
                }

                ChamaErroEvento();
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Retira a associação do banco e da lista dos idem da mídia.
        /// </summary>
        /// <param name="lstItens"></param>
        /// <param name="codigoMidia"></param>
        #region DesassociaMidia

        internal void DesassociaMidia(List<AbstractTO> lstItens, string codigoMidia)
        {
            // Every entry is cast to ItemTO, so a list holding another AbstractTO type throws
            // InvalidCastException when that entry is reached.
            foreach (ItemTO item in lstItens)
            {
                // codigoMidia must be numeric text, or Convert.ToInt32 throws FormatException.
                // Items whose CodMidia differs, including those where it is null, are left
                // untouched.
                if (Convert.ToInt32(codigoMidia).Equals(item.CodMidia))
                {
                    // Each match is cleared and then passed through AtualizaDados and Atualiza on
                    // its own, so n matching items mean n separate update calls.
                    item.CodMidia = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Lista de balanças desativadas
        /// </summary>
        public List<BalancaItemDesativadoTO> FlistaBalancasDesativadas { get; set; }

        /// <summary>
        /// Indica se solicita tara na operação
        /// </summary>
        public bool FSolicitaTaraOpereracao { get; set; }


        #endregion
        #region ImportaPrecoAlterado
        /// <summary>
        /// Opens this instance's connection and hands it to ImportacaoPrecoAlterado through
        /// ConexaoBD, so the whole file is imported over one connection, with TrabalharDesconectado
        /// false only while the import runs. Exceptions from the import reach the caller after the
        /// finally block has run.
        /// </summary>
        internal void ImportaPrecoAlterado(StreamReader arquivo, int qtdLinhasArquivo, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                base.AbreConexao();
                TrabalharDesconectado = false;
                LayoutArquivoPrecoAlterado layout = new LayoutArquivoPrecoAlterado(this.NumeroUnidadeNegocio);
                ImportacaoPrecoAlterado importacao = new ImportacaoPrecoAlterado(layout, this.NumeroUnidadeNegocio);
                importacao.EstadoImportNegocio = estadoImportacaoNegocio;
                importacao.ConexaoBD = this.Conexao;
                importacao.Importa(arquivo, qtdLinhasArquivo);
            }
            finally
            {
                // Sets TrabalharDesconectado back to true whatever its value was before the call,
                // then closes the connection.
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }
        #endregion
        #region SalvaPrecoAlterado

        /// <summary>
        /// Does nothing when the two prices are equal. The row written uses this.Preco and
        /// this.Codigo, not novoPreco, so the caller must load the new price into this instance
        /// first; precoAnterior and novoPreco only feed the log and the history entry.
        /// </summary>
        internal void SalvaPrecoAlterado(decimal precoAnterior, decimal novoPreco, ItemTO itemCadastrado)
        {
            if (precoAnterior != novoPreco)
            {
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                {
                    // Without cents, a price whose text is longer than six characters is cut to
                    // its first six, so 1234567 becomes 123456.
                    if (this.Preco.ToString().Length > 6)
                    {
                        this.Preco = Convert.ToDecimal(this.Preco.ToString().Substring(0, 6));
                    }
                }

                // Runs after the cut above and throws DadosInvalidosException before anything is
                // written if the price still has more than six digits.
                ValidaCampoTipoPreco(this.Preco);

                SqlParameter[] parametros = new SqlParameter[2];

                parametros[0] = new SqlParameter("@ITN_CODIGO", this.Codigo);
                parametros[1] = new SqlParameter("@ITN_PRECO", this.Preco);

                Executa("salvarPrecoAlterado", parametros, false);

                var legendaPreco = DicionarioLegendasCached;
                // The log text comes from a translated template filled with the price legend
                // stored at key 1 and the old and new prices; "$#$" markers are turned into
                // spaces.
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(123008), legendaPreco[1], precoAnterior, novoPreco).Replace("$#$", " "), Alnolor.Componentes.Logger.CategoriaLogAplicacao.ALTERACAO_CADASTROS, null, Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);

                // A price history entry, flagged as changed by hand, is recorded only when the
                // registered item has no positive promotional price.
                if (itemCadastrado.PrecoPromocional <= 0)
                {
                    HistPrecoTO histPrecoTO = new HistPrecoTO();
                    histPrecoTO.DescricaoPreco = TraducaoAlnolor.TraduzTagCache(2002679);
                    histPrecoTO.PrecoAnterior = precoAnterior;
                    histPrecoTO.PrecoNovo = novoPreco;
                    histPrecoTO.PrecoAlteradoManualmente = true;
                    AvaliarHistoricoPreco(new List<HistPrecoTO>() { histPrecoTO }, itemCadastrado, itemCadastrado.ListaDeptosAssociados);
                }
            }
        }
        /// <summary>
        /// Apenas valida o campo se possue mais de 6 caracteries
        /// </summary>
        /// <param name="valor"></param>
        private void ValidaCampoTipoPreco(decimal valor)
        {
            // Counts the price's digits after removing both "." and ",", so the result does not
            // depend on the culture's decimal separator. With cents, 1234.56 becomes "123456"
            // (six, accepted) and 12345.6 becomes "1234560" (seven, rejected). Without cents, "#"
            // rounds first, so 123456.7 becomes "123457" (accepted) and 999999.6 becomes "1000000"
            // (rejected).
            string valorSemVirgula;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                valorSemVirgula = valor.ToString("#.00").Replace(".", "").Replace(",", "");
            }
            else
            {
                valorSemVirgula = valor.ToString("#").Replace(".", "").Replace(",", "");
            }

            if (valorSemVirgula.Length > 6)
            {
                // The exception carries the item's description, with "$#$" markers replaced by
                // spaces.
                var itemCodigo = Descricao.Replace("$#$", " ").Trim();
                throw new DadosInvalidosException("8504", itemCodigo);
            }
        }
        #endregion
        #region ConsultaCodigosItens
        /// <summary>
        /// Returns the code from every row of "selecionaApenasCodigos", in the order the query
        /// gives; each ITN_CODIGO must convert to int.
        /// </summary>
        public List<int> ConsultaCodigosItens()
        {
            List<int> codigos = new List<int>();

            DataSet ds = Seleciona("selecionaApenasCodigos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    codigos.Add(Convert.ToInt32(dr["ITN_CODIGO"]));
                }
            }

            return codigos;
        }
        #endregion

        #region ObtemProximoCodigoDisponivel
        internal int ObtemProximoCodigoDisponivel()
        {
            int codigo = 1;

            // Returns the highest code plus one, or 1 when the table has no rows. With codes 1, 2
            // and 5 it returns 6, so gaps below the highest code are not reused.
            DataSet ds = Seleciona("SELECT TOP 1 (ITN_CODIGO + 1) from tbItens ORDER BY ITN_CODIGO DESC");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                codigo = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            return codigo;
        }
        #endregion

        #region ItensComPrecoPromocionalInvalido

        /// <summary>
        /// Consulta itens com preco promocional maior que o preco.
        /// </summary>
        /// <returns></returns>
        public List<ItemTO> ItensComPrecoPromocionalMaiorQuePreco()
        {
            // Each returned item carries only code, description, price and promotional price, all
            // read as text through DBNullAsString into the string-typed properties.
            var itens = new List<ItemTO>();
            var dsDeptos = Seleciona("selecionaItensPrecoInvalido");

            if (dsDeptos.Tables.Count > 0)
            {
                foreach (DataRow dr in dsDeptos.Tables[0].Rows)
                {
                    var itemTo = new ItemTO();
                    itemTo.Codigo = dr["ITN_CODIGO"].DBNullAsString();
                    itemTo.Descricao = dr["ITN_DESCRITIVO"].DBNullAsString();
                    itemTo.PrecoStr = dr["ITN_PRECO"].DBNullAsString();
                    itemTo.PrecoPromocionalStr = dr["ITN_PROMOCAO"].DBNullAsString();

                    itens.Add(itemTo);
                }
            }

            return itens;
        }

        #endregion

        public System.Collections.Generic.List<int> PesquisarCodigosPorDescricao(string descricao, int limite = 5)
        {
            System.Collections.Generic.List<int> codigos = new System.Collections.Generic.List<int>();

            // The description is wrapped in %, SQL Server's LIKE wildcard for any run of
            // characters, and @limite (5 by default) is sent as a separate parameter.
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@limite", limite),
                new SqlParameter("@ITN_DESCRITIVO", "%" + descricao + "%")
            };

            DataSet ds = Seleciona("selecionarCodigosPorDescricao", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    codigos.Add(Convert.ToInt32(dr["ITN_CODIGO"]));
                }
            }

            return codigos;
        }

        #region Overrides

        /// <summary>
        /// Explicit ICadastro members: each property here only reads or writes the AbstractNegocio
        /// member of the same name, with no logic of its own.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        System.Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }



        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }



        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The navigation, listing, counting and key-check methods of ICadastro likewise just call
        /// the base version with the same arguments.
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

        /// <summary>
        /// The IAcessoBanco members below follow the same pattern, passing connection settings and
        /// query calls straight through to the base class.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        System.DateTime IAcessoBanco.DataEHoraServidor()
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
        #endregion
    }
    #endregion ItemNegocio
}
