/*
 * Parses one line of the item import layout. The base layout reads the fixed columns; this class
 * then reads the glaciamento code at columns 150–155 and a pipe-delimited tail that starts at
 * column 156. The tail holds a department list, then an optional extension block: a 70-character
 * description, three mandatory 6-digit codes, and optional promotional price, supplier flag and
 * list, tare flag and scale list, and special code. Each field is cut from the front of the
 * shrinking campoExtra string, so the order of steps must follow the layout order. Private helpers
 * validate each slice and store it in the ItemTO. On bad input they throw ImportarException, which
 * LeLinha catches around most fields, logs, and answers with null.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Reuses the whole parse of the previous layout through base.LeLinha and adds only the columns
    /// from 150 onward.
    /// </summary>
    class LayoutArquivoItemITENSMGV3 : LayoutArquivoItemITENSMGV2
    {
        #region Estruturas
        public struct CONSTANTES
        {
            /// <summary>
            /// 156 is 150 plus the 6 glaciamento columns, so it is both the padded length needed
            /// for that field and the offset where the pipe-delimited tail begins.
            /// </summary>
            public const int TAMANHO = 156;
        }
        #endregion

        #region Construtores
        public LayoutArquivoItemITENSMGV3(int unidadeNegocio)
            : base(unidadeNegocio)
        {
        }
        #endregion
        #region ILayoutArquivo<ItemTO> Members

        /// <summary>
        /// Lê uma linha de arquivo e transforma em ItemTO
        /// </summary>
        /// <param name="linha">Linha a ser transformada</param>
        /// <returns>ItemTO</returns>
        public override AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // A null from the base means the fixed part was already rejected, so none of the
            // extended fields are read.
            AbstractTO itemTO = base.LeLinha(linha, unidadeNegocio);

            if (itemTO != null)
            {
                //Código do percentual
                #region - Código do percentual -
                String percGlaciamento;
                try
                {
                    // Padding to 156 means Substring(150, 6) cannot throw; a short line yields an
                    // empty code, which ValidaCodigoPercGlaciamento rejects because the field is
                    // required.
                    percGlaciamento = linha.PadRight(CONSTANTES.TAMANHO, ' ').Substring(150, 6).Trim();
                    ValidaCodigoPercGlaciamento(itemTO as ItemTO, percGlaciamento);
                }
                catch (ImportarException ex)
                {
                    // Every catch in this method follows the same rule: it logs the message code
                    // with its auxiliary info and drops the whole item by returning null,
                    // discarding whatever fields were already filled.
                    LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                    return null;
                }
                #endregion

                //campoExtra
                string campoExtra = string.Empty;

                //Lista de Departamentos
                #region - Departamentos -
                String departamentos;
                try
                {
                    // Padding to 156 lets a shorter line yield an empty tail instead of throwing.
                    departamentos = linha.PadRight(CONSTANTES.TAMANHO, ' ').Substring(CONSTANTES.TAMANHO).Trim();
                    // A pipe marks an explicit department list, for example the tail "|0102|extra"
                    // gives departments 01 and 02 and leaves "extra" in campoExtra. Remove(0, 1)
                    // drops the first character, which is expected to be that opening pipe.
                    if (departamentos.IndexOf('|') != -1)
                    {
                        departamentos = departamentos.Remove(0, 1);
                        if (departamentos.IndexOf('|') != -1)
                        {
                            campoExtra = departamentos.Substring(departamentos.IndexOf('|') + 1);
                            departamentos = departamentos.Substring(0, departamentos.IndexOf('|'));
                            PreencheListaDepartamento(itemTO as ItemTO, departamentos);
                        }
                        else
                        {
                            // The list was opened but never closed by a second pipe, so the item
                            // is rejected.
                            throw new ImportarException("55558", departamentos);
                        }
                    }
                    else
                    {
                        // Without a list, the item's own CodDepartamento becomes the only entry,
                        // for example 5 formatted as "05" gives one department 5.
                        PreencheListaDepartamento(itemTO as ItemTO, ((ItemTO)itemTO).CodDepartamento.ToString("00"));
                    }
                }
                catch (ImportarException ex)
                {
                    LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                    return null;
                }
                #endregion

                // Everything below is read only when text follows the closing pipe of the
                // department list; a line ending there keeps just the base fields, glaciamento and
                // departments.
                if (campoExtra.Trim().Length > 0)
                {
                    //Complemento de descricao
                    ((ItemTO)itemTO).DescricaoExtra = campoExtra.PadRight(70, ' ').Substring(0, 35).Trim();
                    ((ItemTO)itemTO).DescricaoExtra += "$#$";
                    ((ItemTO)itemTO).DescricaoExtra += campoExtra.PadRight(70, ' ').Substring(35, 35).Trim();
                    // Both description slices use Substring(0, 35) and Substring(35, 35) on the
                    // text padded to 70 characters, so a shorter tail yields blank text instead
                    // of throwing.
                    campoExtra = campoExtra.PadRight(70, ' ').Remove(0, 70);
                    //CampoExtra3
                    #region - CampoExtra3 -
                    try
                    {
                        // After the 70 description characters, the next 6 are required. If
                        // campoExtra has fewer, padding produces a value shorter than 6 after
                        // Trim, and ValidaCE3 throws before the Remove below could fail.
                        String ce3 = campoExtra.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaCE3(itemTO as ItemTO, ce3);
                    }
                    catch (ImportarException ex)
                    {
                        LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                        return null;
                    }
                    // This Remove is reached only after ValidaCE3 accepted 6 digits, so at least 6
                    // characters are present; the same holds for CE4 and CodMidia below.
                    campoExtra = campoExtra.Remove(0, 6);
                    #endregion

                    //CampoExtra4
                    #region - CampoExtra4 -
                    try
                    {
                        String ce4 = campoExtra.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaCE4(itemTO as ItemTO, ce4);
                    }
                    catch (ImportarException ex)
                    {
                        LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                        return null;
                    }
                    campoExtra = campoExtra.Remove(0, 6);
                    #endregion

                    //CodMidia
                    #region - CodMidia -
                    try
                    {
                        String CodMidia = campoExtra.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaMidia(itemTO as ItemTO, CodMidia);
                    }
                    catch (ImportarException ex)
                    {
                        LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                        return null;
                    }
                    campoExtra = campoExtra.Remove(0, 6);
                    #endregion

                    // The promotional price is optional: it is read only when characters remain
                    // after CodMidia, but once present it must be 6 digits.
                    if (campoExtra.Length > 0)
                    {
                        //PreçoPromocional
                        #region - Campo Preco Promocional -
                        try
                        {
                            String precoPromocional = campoExtra.PadRight(6, ' ').Substring(0, 6).Trim();
                            ValidaPrecoPromocional(itemTO as ItemTO, precoPromocional);
                        }
                        catch (ImportarException ex)
                        {
                            LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                            return null;
                        }
                        campoExtra = campoExtra.Remove(0, 6);
                        #endregion
                    }

                    // The supplier flag is a single character that must be 0 or 1; a blank is
                    // trimmed to empty and rejected with 55022.
                    if (campoExtra.Length > 0)
                    {
                        //Solicita fornecedor
                        #region - Campo SolicitaFornecedor -

                        String solicitaFornecedor = campoExtra.PadRight(1, ' ').Substring(0, 1).Trim();
                        try
                        {
                            ValidaSolicitacaoFonecedor(itemTO as ItemTO, solicitaFornecedor);
                            campoExtra = campoExtra.Remove(0, 1);

                            // Only a pipe in the column right after the flag opens a supplier
                            // list; a pipe from a later section does not match here.
                            int index = campoExtra.IndexOf('|');
                            // Example: after the flag, "|00120034|rest" yields suppliers 12 and 34
                            // and leaves "rest" for the tare field. Without a pipe here,
                            // campoExtra keeps its next character, which the tare section reads.
                            if (index == 0)
                            {
                                string listaFornecedores = campoExtra.Substring(index);
                                if (listaFornecedores.IndexOf('|') != -1)
                                {
                                    listaFornecedores = listaFornecedores.Remove(0, 1);
                                    if (listaFornecedores.IndexOf('|') != -1)
                                    {
                                        campoExtra = listaFornecedores.Substring(listaFornecedores.IndexOf('|') + 1);
                                        listaFornecedores = listaFornecedores.Substring(0, listaFornecedores.IndexOf('|'));
                                        PreencheListaFornecedores(itemTO as ItemTO, listaFornecedores);
                                    }
                                    else
                                    {
                                        throw new ImportarException("110036", listaFornecedores);
                                    }
                                }
                                else
                                {
                                    if (((ItemTO)itemTO).CodFornecedor != null && ((ItemTO)itemTO).CodFornecedor != 0)
                                        PreencheListaFornecedores(itemTO as ItemTO, ((ItemTO)itemTO).CodFornecedor.Value.ToString("0000"));
                                }
                            }
                        }
                        catch (ImportarException ex)
                        {
                            LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                            return null;
                        }

                        #endregion
                    }

                    if (campoExtra.Length > 0)
                    {
                        //Solicita Tare
                        #region - Campo SolicitaTara -

                        String solicitaTara = campoExtra.PadRight(1, ' ').Substring(0, 1).Trim();
                        // The tare flag is the first character of campoExtra and is not removed
                        // before the pipe search, so the scale list is found at the first pipe
                        // after it, for example "1|0102|X" gives scales 01 and 02 and leaves "X".
                        ValidaSolicitaTara((ItemTO)itemTO, solicitaTara);

                        int index = campoExtra.IndexOf('|');
                        if (index != -1)
                        {
                            string listaBalancas = campoExtra.Substring(index);
                            listaBalancas = listaBalancas.Remove(0, 1);
                            if (listaBalancas.IndexOf('|') != -1)
                            {
                                campoExtra = listaBalancas.Substring(listaBalancas.IndexOf('|') + 1);
                                listaBalancas = listaBalancas.Substring(0, listaBalancas.IndexOf('|'));
                                PreencheListaBalancasItemDesativado(itemTO as ItemTO, listaBalancas);
                            }
                            else
                            {
                                throw new ImportarException("110036", listaBalancas);
                            }
                        }
                        #endregion

                        #region Código especial do produto
                        // The special code takes up to 12 characters from what remains;
                        // ValidaCodEspecial is given the field width 12.
                        if (campoExtra.Length > 0)
                        {
                            ((ItemTO)itemTO).CodEspecial = campoExtra.PadRight(12, ' ').Substring(0, 12).Trim();
                            ValidaCodEspecial(itemTO as ItemTO, 12);
                            campoExtra = campoExtra.PadRight(12, ' ').Remove(0, 12);
                        }
                        #endregion
                    }
                }
            }
            return itemTO;
        }

        /// <summary>
        /// Converts the one-character flag to a number and then to a boolean: "0" gives false, any
        /// digit 1 to 9 gives true, and an empty or non-digit value makes Convert.ToInt32 throw,
        /// which becomes message 116751.
        /// </summary>
        private void ValidaSolicitaTara(ItemTO itemTO, string solicitaTara)
        {
            try
            {
                itemTO.SolicitaTaraOpereracao = Convert.ToBoolean(Convert.ToInt32(solicitaTara));
            }
            catch
            {
                throw new ImportarException("116751", itemTO.Codigo);
            }
        }

        /// <summary>
        /// Lê uma string que colocáda na ordem balacaXbalanca2 e extrair um valor de 2 em 2 casas
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="balancas"></param>
        private void PreencheListaBalancasItemDesativado(ItemTO itemTO, string balancas)
        {
            Regex regex = new Regex("^[0-9]+$");
            string cod = String.Empty;
            BalancaItemDesativadoTO balanca;

            while (balancas.Length != 0)
            {
                try
                {
                    cod = balancas.Substring(0, 2);
                    balancas = balancas.Remove(0, 2);
                }
                catch
                {
                    throw new ImportarException("55530", cod);
                }

                if (!regex.IsMatch(cod))
                    throw new ImportarException("55531", cod);

                balanca = itemTO.ListaBalancaItemDesativado.Find(e => e.CodigoDaBalanca == Convert.ToInt32(cod));
                if (balanca == null)
                {
                    BalancaItemDesativadoTO nova = new BalancaItemDesativadoTO();
                    nova.CodigoDaBalanca = Convert.ToInt32(cod);
                    nova.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaBalancaItemDesativado.Add(nova);
                }
            }
        }

        /// <summary>
        /// Called with a trimmed slice, so a value with spaces becomes shorter than 6 and fails
        /// with 55561 rather than with the digit error 55562.
        /// </summary>
        private void ValidaPrecoPromocional(ItemTO itemTO, String precoPromocional)
        {
            Regex regex = new Regex("^[0-9]+$");
            if (precoPromocional == null || precoPromocional.Length < 6)
            {
                throw new ImportarException("55561", itemTO.Codigo);
            }
            if (!regex.IsMatch(precoPromocional))
            {
                throw new ImportarException("55562", itemTO.Codigo);
            }
            // The six digits are stored as a whole number, for example "001250" gives 1250.
            itemTO.PrecoPromocional = Convert.ToDecimal(precoPromocional);
        }

        private void ValidaSolicitacaoFonecedor(ItemTO itemTO, String solicitaFornecedor)
        {
            Regex regex = new Regex("^[0-9]+$");
            if (solicitaFornecedor.Length < 1)
            {
                throw new ImportarException("55022", itemTO.Codigo);
            }
            if (!regex.IsMatch(solicitaFornecedor))
            {
                throw new ImportarException("55022", itemTO.Codigo);
            }
            int num = Convert.ToInt32(solicitaFornecedor);
            // The regex already limits the value to one digit; this check narrows it to 0 or 1,
            // and every failure uses the same message 55022.
            if (num != 1 && num != 0)
            {
                throw new ImportarException("55022", itemTO.Codigo);
            }

            itemTO.SolicitaFornecedorNaBalanca = Convert.ToBoolean(Convert.ToInt32(solicitaFornecedor));
        }

        /// <summary>
        /// Lê uma string que colocáda na ordem depto1depto2 e extrair um valor de 2 em 2 casas
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="departamentos"></param>
        private void PreencheListaDepartamento(ItemTO itemTO, string departamentos)
        {
            // Both callers in LeLinha run on separate branches, so only one department list is
            // built per line.
            itemTO.ListaDeptosAssociados = new List<DeptosItemTO>();
            Regex regex = new Regex("^[0-9]+$");
            String cod = String.Empty;
            while (departamentos.Length != 0)
            {
                try
                {
                    cod = departamentos.Substring(0, 2);
                    departamentos = departamentos.Remove(0, 2);
                }
                catch
                {
                    throw new ImportarException("55502", cod);
                }

                if (!regex.IsMatch(cod))
                    throw new ImportarException("55503", cod);

                DeptosItemTO novo = new DeptosItemTO();
                novo.CodigoDepto = Convert.ToInt32(cod);
                novo.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(novo);
            }
        }

        /// <summary>
        /// Lê uma string que colocáda na ordem forn1forn2 e extrair um valor de 4 em 4 casas
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="fornecedores"></param>
        private void PreencheListaFornecedores(ItemTO itemTO, string fornecedores)
        {
            itemTO.ListaFornecedoressAssociados = new List<FornecedorItemTO>();
            Regex regex = new Regex("^[0-9]+$");
            String cod = String.Empty;
            FornecedorItemTO forn;
            while (fornecedores.Length != 0)
            {
                try
                {
                    cod = fornecedores.Substring(0, 4);
                    fornecedores = fornecedores.Remove(0, 4);
                }
                catch
                {
                    throw new ImportarException("55530", cod);
                }

                if (!regex.IsMatch(cod))
                    throw new ImportarException("55531", cod);

                forn = itemTO.ListaFornecedoressAssociados.Find(e => e.CodigoDoFornecedor == Convert.ToInt32(cod));
                if (forn == null)
                {
                    FornecedorItemTO novo = new FornecedorItemTO();
                    novo.CodigoDoFornecedor = Convert.ToInt32(cod);
                    novo.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaFornecedoressAssociados.Add(novo);
                }
            }

            if (itemTO.CodFornecedor != null && itemTO.CodFornecedor != 0)
            {
                forn = itemTO.ListaFornecedoressAssociados.Find(obj => obj.CodigoDoFornecedor == itemTO.CodFornecedor);
                if (forn == null)
                {
                    FornecedorItemTO novo = new FornecedorItemTO();
                    novo.CodigoDoFornecedor = itemTO.CodFornecedor.Value;
                    novo.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaFornecedoressAssociados.Add(novo);
                }
            }
        }

        /// <summary>
        /// Valida o campo do código do percentual de glaciamento
        /// </summary>
        /// <param name="itemTO">itemTO a ser validado</param>
        /// <param name="codPercGlaciamento">Código do percentual de glaciamento</param>
        private void ValidaCodigoPercGlaciamento(ItemTO itemTO, string codPercGlaciamento)
        {
            Regex regex = new Regex("^[0-9]+$");
            // The pattern needs at least one digit, so an empty or blank glaciamento field is
            // rejected with 55549; surrounding spaces were already trimmed, so "  12  " is stored
            // as 12.
            if (!regex.IsMatch(codPercGlaciamento))
            {
                throw new ImportarException("55549", itemTO.Codigo);
            }
            itemTO.CodGlaciamento = Convert.ToInt32(codPercGlaciamento);
        }

        /// <summary>
        /// Valida o valor do campo do campoExtra3
        /// </summary>
        /// <param name="itemTO">itemTO a ser validado</param>
        /// <param name="ce3">Valor que deve ser validado</param>
        private void ValidaCE3(ItemTO itemTO, string ce3)
        {
            Regex regex = new Regex("^[0-9]+$");
            // The length check runs on the trimmed value, so fewer than 6 digits fails with 55012,
            // and 6 characters containing a non-digit fail with 55014; CE4 and CodMidia follow the
            // same two-step pattern with their own codes.
            if (ce3.Length < 6)
            {
                throw new ImportarException("55012", itemTO.Codigo);
            }
            if (!regex.IsMatch(ce3))
            {
                throw new ImportarException("55014", itemTO.Codigo);
            }
            itemTO.CodCampoExtra3 = Convert.ToInt32(ce3);
        }

        /// <summary>
        /// Valida o valor do campo do campoExtra4
        /// </summary>
        /// <param name="itemTO">itemTO a ser validado</param>
        /// <param name="ce4">Valor que deve ser validado</param>
        private void ValidaCE4(ItemTO itemTO, string ce4)
        {
            Regex regex = new Regex("^[0-9]+$");
            if (ce4.Length < 6)
            {
                throw new ImportarException("55013", itemTO.Codigo);
            }
            if (!regex.IsMatch(ce4))
            {
                throw new ImportarException("55015", itemTO.Codigo);
            }
            itemTO.CodCampoExtra4 = Convert.ToInt32(ce4);
        }

        /// <summary>
        /// Valida o valor do campo do codMidia
        /// </summary>
        /// <param name="itemTO">itemTO a ser validado</param>
        /// <param name="codMidia">Valor que deve ser validado</param>
        private void ValidaMidia(ItemTO itemTO, string codMidia)
        {
            Regex regex = new Regex("^[0-9]+$");
            if (codMidia.Length < 6)
            {
                throw new ImportarException("55017", itemTO.Codigo);
            }
            if (!regex.IsMatch(codMidia))
            {
                throw new ImportarException("55016", itemTO.Codigo);
            }
            itemTO.CodMidia = Convert.ToInt32(codMidia);
        }
        #endregion
    }
}
