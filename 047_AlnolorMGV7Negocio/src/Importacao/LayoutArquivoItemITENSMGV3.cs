/*
 * Reads one item line of a fixed-width import file by building on the base layout's parse. It adds
 * the glaciamento code from columns 150–155 and then reads a variable tail that starts after
 * column 156. The tail is held in campo and read from left to right: each section cuts its own
 * width off the front, so the order of the sections is the order of the fields. The tail mixes
 * fixed-width numeric fields with lists framed by bars. The PreencheLista methods turn each list
 * into ItemTO collections of 2- or 4-digit codes. Most failures are logged and the line becomes
 * null, but some ImportarExceptions are left to reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Implementa os metodos referentes ao Layout 3.0
    /// </summary>
    class LayoutArquivoItemITENSMGV3 : LayoutArquivoItemITENSMGV2
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unidadeNegocio">unidade de negócio. pode-se digitar 'TODAS' ou 'BAL'</param>
        public LayoutArquivoItemITENSMGV3(int unidadeNegocio)
            : base(unidadeNegocio)
        {
        }

        /// <summary>
        /// Le uma linha e retorna uma <see cref="AbstractTO"/> correspondente a essa linha
        /// </summary>
        /// <param name="linha">Uma linha do arquivo a ser lida</param>
        /// <param name="unidadeNegocio">Unidade na qual esta sendo feita a importação, pode ser 'TODAS' ou 'BAL'</param>
        /// <returns>Uma <see cref="AbstractTO"/> que representa essa linha</returns>
        public override AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // The base layout parses the earlier fields. A null from it skips every step below,
            // and that null is what this method returns.
            AbstractTO ato = base.LeLinha(linha, unidadeNegocio);
            // campo holds the unread rest of the tail. Each section removes the characters it has
            // read, so a later section always starts where the previous one stopped.
            string campo;
            string infoAuxiliar;

            if (ato != null)
            {
                #region Percentual de Glaciamento 
                try
                {
                    // Padding to CONSTANTES.TAMANHO (156) keeps Substring(150, 6) in range on
                    // short lines. A 152-character line gives two real characters plus four
                    // spaces, and Trim drops the spaces.
                    infoAuxiliar = linha.PadRight(CONSTANTES.TAMANHO, ' ').Substring(150, 6).Trim();
                    ValidaCodigoPercGlaciamento(ato as ItemTO, infoAuxiliar);
                }
                catch (ImportarException exc)
                {
                    // A section that catches an ImportarException logs its code and extra info,
                    // then drops the whole line by returning null, so no later field is read.
                    LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                    return null;
                }
                #endregion
                // campo stays empty unless a department list is framed with a second bar, and an
                // empty campo makes the check below skip every extended field.
                campo = String.Empty;
                #region Descrição Extra
                try
                {
                    // Everything past column 156 is the variable tail. Trim strips its trailing
                    // blanks, so later fields can be shorter than their nominal width, which is
                    // why they pad before cutting.
                    string departamentos = linha.PadRight(CONSTANTES.TAMANHO, ' ').Substring(CONSTANTES.TAMANHO).Trim();
                    // A tail such as "|0102|rest" gives departments "0102" and campo "rest". A
                    // tail without any bar keeps the item's own CodDepartamento, formatted as two
                    // digits, as the only entry.
                    if (departamentos.IndexOf('|') != -1)
                    {
                        // Removes the leading character so that the next IndexOf finds the closing
                        // bar.
                        departamentos = departamentos.Remove(0, 1);
                        if (departamentos.IndexOf('|') != -1)
                        {
                            // campo must be cut before departamentos is shortened, because both
                            // use the closing bar's position in the unshortened string.
                            campo = departamentos.Substring(departamentos.IndexOf('|') + 1);
                            departamentos = departamentos.Substring(0, departamentos.IndexOf('|'));
                            PreencheListaDepartamento(ato as ItemTO, departamentos);
                        }
                        else
                            throw new ImportarException("55558", departamentos);
                    }
                    else
                        PreencheListaDepartamento(ato as ItemTO, ((ato as ItemTO).CodDepartamento).ToString("00"));
                }
                catch(ImportarException exc)
                {
                    LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                    return null;
                }

                // A blank campo means the line has no extended section. The description, extra
                // fields, lists and flags then keep whatever the base parse set.
                if (campo.Trim().Length > 0)
                {
                    ((ato as ItemTO).DescricaoExtra) = campo.PadRight(70, ' ').Substring(0, 35).Trim();
                    ((ato as ItemTO).DescricaoExtra) += "$#$";
                    ((ato as ItemTO).DescricaoExtra) += campo.PadRight(70, ' ').Substring(35, 35).Trim();
                    // The extra description takes two 35-character lines, joined by the "$#$"
                    // marker. A campo shorter than 70 characters is padded, so it yields blank
                    // text instead of throwing.
                    campo = campo.PadRight(70, ' ').Remove(0, 70);
                    #endregion
                    #region Campo Extra 3
                    try
                    {
                        // Campo extra 3 takes the next six characters. ValidaCE3 needs all six to
                        // be digits, so blanks or a short campo are rejected there.
                        string campoExtra3 = campo.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaCE3(ato as ItemTO, campoExtra3);
                    }
                    catch (ImportarException exc)
                    {
                        LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                        return null;
                    }
                    // Reaching this Remove means ValidaCE3 accepted six characters after Trim, so
                    // campo holds at least six and the Remove stays in range. The same reasoning
                    // holds for the next three fixed fields.
                    campo = campo.Remove(0, 6);
                    #endregion

                    #region Campo Extra 4
                    try
                    {
                        // Campo extra 4 follows the same six-digit rule, with its own error codes.
                        string campoExtra4 = campo.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaCE4(ato as ItemTO, campoExtra4);
                    }
                    catch (ImportarException exc)
                    {
                        LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                        return null;
                    }
                    campo = campo.Remove(0, 6);
                    #endregion

                    #region Campo Midia
                    try
                    {
                        // The media code is the last field read without first checking whether
                        // campo still has text.
                        string codMidia = campo.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaMidia(ato as ItemTO, codMidia);
                    }
                    catch (ImportarException exc)
                    {
                        LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                        return null;
                    }
                    campo = campo.Remove(0, 6);

                    #endregion

                    #region Preco Promocional
                    // From here on, each section is read only while campo still has text, so a
                    // line may end after the media code.
                    if (campo.Length > 0)
                    {
                        try
                        {
                            // The promotional price is six digits with no decimal point, and the
                            // digits become a whole-number decimal: "001250" becomes 1250.
                            string precoPromocional = campo.PadRight(6, ' ').Substring(0, 6).Trim();
                            ValidaPrecoPromocional(ato as ItemTO, precoPromocional);
                        }
                        catch (ImportarException exc)
                        {
                            LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                            return null;
                        }
                        campo = campo.Remove(0, 6);
                    }
                    #endregion

                    #region Solicitação Fornecedor
                    if (campo.Length > 0)
                    {
                        try
                        {
                            // A one-digit flag, 0 or 1, is followed by an optional supplier list
                            // framed as |codes|, which opens only right after the flag.
                            string solicitaFornecedor = campo.PadRight(1, ' ').Substring(0, 1).Trim();
                            ValidaSolicitacaoFonecedor(ato as ItemTO, solicitaFornecedor);
                            // The flag is cut off before the list search, so the bar test below
                            // looks at the character right after the flag.
                            campo = campo.Remove(0, 1);

                            int separadorcomposto = campo.IndexOf('|');
                            // A bar anywhere else, or no bar at all, means there is no supplier
                            // list. campo is then left as is for the next section.
                            if (separadorcomposto == 0)
                            {
                                string fornecedores = campo.Substring(separadorcomposto);
                                if (fornecedores.IndexOf('|') != -1)
                                {
                                    fornecedores = fornecedores.Remove(0, 1);
                                    if (fornecedores.IndexOf('|') != -1)
                                    {
                                        // Text after the closing bar becomes the new campo. The
                                        // codes between the bars go to PreencheListaFornecedores,
                                        // which also adds the item's own CodFornecedor.
                                        campo = fornecedores.Substring(fornecedores.IndexOf('|') + 1);
                                        fornecedores = fornecedores.Substring(0, fornecedores.IndexOf('|'));
                                        PreencheListaFornecedores(ato as ItemTO, fornecedores);
                                    }
                                    else
                                        throw new ImportarException("110036", fornecedores);
                                }
                                else
                                {
                                    if (((ato as ItemTO).CodFornecedor != null) && ((ato as ItemTO).CodFornecedor != 0))
                                    {
                                        int codForncedor = (int)(ato as ItemTO).CodFornecedor;
                                        PreencheListaFornecedores(ato as ItemTO, codForncedor.ToString("0000"));
                                    }
                                }
                            }
                        }
                        catch (ImportarException exc)
                        {
                            LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                            return null;
                        }
                    }
                    #endregion

                    #region Solicita Tara na Operação
                    if (campo.Length > 0)
                    {
                        // ValidaSolicitaTara is called outside any catch here, so its 116751 error
                        // reaches the caller unlogged instead of turning into a null result.
                        var solicitaTara = campo.PadRight(1, ' ').Substring(0, 1).Trim();
                        this.ValidaSolicitaTara(ato as ItemTO, solicitaTara);

                        // Unlike the supplier list, the bar is searched for anywhere in campo.
                        // When one is found, the flag character and anything before the bar are
                        // dropped, and campo resumes after the closing bar. Without a bar, campo
                        // is left unchanged.
                        int separadorcomposto = campo.IndexOf('|');
                        if (separadorcomposto != -1)
                        {
                            string balancas = campo.Substring(separadorcomposto);
                            balancas = balancas.Remove(0, 1);
                            if (balancas.IndexOf('|') != -1)
                            {
                                // Example: "1|0105|XYZ" yields scales 01 and 05, and campo becomes
                                // "XYZ".
                                campo = balancas.Substring(balancas.IndexOf('|') + 1);
                                balancas = balancas.Substring(0, balancas.IndexOf('|'));
                                this.PreencheListaBalancasItemDesativado(ato as ItemTO, balancas);
                            }
                            else
                            {
                                // A missing closing bar raises 110036 outside any catch in this
                                // method, so the exception propagates.
                                throw new ImportarException("110036", balancas);
                            }
                        }
                    }
                    #endregion

                    #region Código Especial
                    // The special code is twelve characters, trimmed. ValidaCodEspecial is called
                    // without a catch in this method.
                    if (campo.Length > 0)
                    {
                        ((ItemTO)ato).CodEspecial = campo.PadRight(12, ' ').Substring(0, 12).Trim();
                        ValidaCodEspecial(ato as ItemTO, 12);
                        // Padding before Remove turns a campo shorter than twelve characters into
                        // an empty string instead of throwing.
                        campo = campo.PadRight(12, ' ').Remove(0, 12);
                    }
                    #endregion

                    #region Campo dsuso da balança 2.0
                    if (campo.Length > 0)
                    {
                        // Skips four characters that this layout does not use. The padding keeps
                        // the Remove valid when less text remains.
                        campo = campo.PadRight(4, ' ').Remove(0, 4);
                    }
                    #endregion
                    #region Preco 3
                    if (campo.Length > 0)
                    {
                        // Preço 3 must be six digits. Its 123009 and 123010 errors are not caught
                        // in this method.
                        string campoPreco3 = campo.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaPreco3(ato as ItemTO, campoPreco3);
                        campo = campo.PadRight(6, ' ').Remove(0, 6);
                    }
                    #endregion
                    #region Taras

                    if (campo.Length > 0)
                    {
                        try
                        {
                            // The tara list is found by its first bar anywhere in campo. With no
                            // bar, nothing is read and campo stays as is.
                            int separadorcomposto = campo.IndexOf('|');
                            if (separadorcomposto > -1)
                            {
                                string slinha = campo.Substring(separadorcomposto);
                                if (slinha.IndexOf('|') != -1)
                                {
                                    slinha = slinha.Remove(0, 1);
                                    if (slinha.IndexOf('|') != -1)
                                    {
                                        // Example: "|00120034|1" yields taras 12 and 34, and campo
                                        // becomes "1" for the industrialised flag.
                                        campo = slinha.Substring(slinha.IndexOf('|') + 1);
                                        slinha = slinha.Substring(0, slinha.IndexOf('|'));
                                        PreencheListaTaras(ato as ItemTO, slinha);
                                    }
                                    else
                                        throw new ImportarException("110036", slinha);
                                }
                                else
                                {
                                    if (((ato as ItemTO).CodTara != null) && ((ato as ItemTO).CodTara != 0))
                                    {
                                        int codTara = (int)(ato as ItemTO).CodTara;
                                        PreencheListaTaras(ato as ItemTO, codTara.ToString("0000"));
                                    }
                                }
                            }
                        }
                        catch (ImportarException exc)
                        {
                            LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                            return null;
                        }
                    }

                    #endregion

                    #region Item indutrializado
                    if (campo.Length > 0)
                    {
                        // Takes and removes one character. Substring(0, 1) is in range because
                        // campo is not empty here.
                        string tem = campo.Substring(0, 1);
                        campo = campo.Remove(0, 1);


                        int itemIndustrializado;
                        // A non-digit character is consumed silently and sets nothing.
                        if (int.TryParse(tem, out itemIndustrializado))
                        {
                            try
                            {
                                bool itemIndReal = false;
                                // Convert.ToBoolean maps 0 to false and any other digit to true,
                                // so '5' also counts as industrialised.
                                itemIndReal = Convert.ToBoolean(itemIndustrializado);
                                // Only true is written. A 0 leaves ItemIndustrializado as the base
                                // parse set it.
                                if (itemIndReal)
                                {
                                    // Marking an item as industrialised requires feature
                                    // ItemIndustrializado_68 to be active; otherwise 2002787 is
                                    // raised with the item code.
                                    if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ItemIndustrializado_68))
                                        throw new ImportarException("2002787", ato.Codigo);

                                    ((ItemTO)ato).ItemIndustrializado = itemIndReal;
                                }
                            }
                            catch (ImportarException)
                            {
                                // Rethrowing keeps code 2002787 rather than letting the general
                                // catch below turn it into 2002786. Neither exception is logged
                                // here.
                                throw;
                            }
                            catch
                            {
                                // Any other failure is reported as 2002786 with the flag
                                // character. The exception reaches the caller unlogged.
                                throw new ImportarException("2002786", tem);
                            }
                        }
                    }
                    #endregion
                }
            }
            // Returns the filled item, or null when the base parse rejected the line.
            return ato;
        }

        /// <summary>
        /// Parses the flag as an integer and maps it to a bool: '0' gives false, and any other
        /// digit gives true. Blank or non-digit text fails Convert.ToInt32 and is reported as
        /// 116751 with the item code.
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
        /// Splits balancas into two-digit scale codes and appends each new one to
        /// ListaBalancaItemDesativado. It does not create a fresh list, so existing entries stay
        /// and duplicates are skipped. An empty string adds nothing.
        /// </summary>
        private void PreencheListaBalancasItemDesativado(ItemTO itemTO, string balancas)
        {
            var validador = new Regex("^[0-9]+$");
            var codigo = string.Empty;

            while (balancas.Length != 0)
            {
                try
                {
                    // An odd length leaves one character, so Substring throws and 55530 is raised.
                    // At that point codigo still holds the last complete code, or is empty.
                    codigo = balancas.Substring(0, 2);
                    balancas = balancas.Remove(0, 2);
                }
                catch
                {
                    throw new ImportarException("55530", codigo);
                }
                // A code containing a non-digit, such as "0A", is rejected with 55531.
                if (!validador.IsMatch(codigo))
                    throw new ImportarException("55531", codigo);

                if (itemTO.ListaBalancaItemDesativado.Find(e => e.CodigoDaBalanca == Convert.ToInt32(codigo)) == null)
                {
                    var balanca = new BalancaItemDesativadoTO();
                    balanca.CodigoDaBalanca = Convert.ToInt32(codigo);
                    balanca.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaBalancaItemDesativado.Add(balanca);
                }
            }
        }

        /// <summary>
        /// Valida e atribui o valor do preço promocional
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="precoPromocional"></param>
        private void ValidaPrecoPromocional(ItemTO itemTO, string precoPromocional)
        {
            Regex validador = new Regex("^[0-9]+$");
            // The caller passes the field trimmed, so a blank or space-padded value is shorter
            // than six characters and gets 55561.
            if (precoPromocional == null || precoPromocional.Length < 6)
                throw new ImportarException("55561", itemTO.Codigo);

            if (!validador.IsMatch(precoPromocional))
                throw new ImportarException("55562", itemTO.Codigo);

            itemTO.PrecoPromocional = Convert.ToDecimal(precoPromocional);
        }

        /// <summary>
        /// Accepts only the single digit 0 or 1 and stores it as SolicitaFornecedorNaBalanca. Every
        /// rejection, whether blank, non-digit or another digit, uses the same code, 55022.
        /// </summary>
        private void ValidaSolicitacaoFonecedor(ItemTO itemTO, string solicitaFornecedor)
        {
            var validador = new Regex("^[0-9]+$");
            if (solicitaFornecedor.Length < 1)
                throw new ImportarException("55022", itemTO.Codigo);

            if (!validador.IsMatch(solicitaFornecedor))
                throw new ImportarException("55022", itemTO.Codigo);

            int situacao = Convert.ToInt32(solicitaFornecedor);
            if (situacao != 1 && situacao != 0)
                throw new ImportarException("55022", itemTO.Codigo);

            itemTO.SolicitaFornecedorNaBalanca = Convert.ToBoolean(situacao);
        }
        /// <summary>
        /// Valida os códigos dos departamento e popula a lista de departamento do item
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="departamentos"></param>
        private void PreencheListaDepartamento(ItemTO itemTO, string departamentos)
        {
            Regex validador = new Regex("^[0-9]+$");
            string codigo = String.Empty;
            // A new list replaces any departments already on the item, so a later call discards
            // the earlier entries.
            itemTO.ListaDeptosAssociados = new List<DeptosItemTO>();

            // Codes are two digits each: "0107" gives departments 1 and 7. Duplicates are not
            // filtered here, unlike in the supplier, tara and scale lists.
            while (departamentos.Length != 0)
            {
                try
                {
                    // A single leftover character makes Substring throw, which is reported as
                    // 55502. A non-digit code is reported as 55503 below.
                    codigo = departamentos.Substring(0, 2);
                    departamentos = departamentos.Remove(0, 2);
                }
                catch
                {
                    throw new ImportarException("55502", codigo);
                }
                if(!validador.IsMatch(codigo))
                    throw new ImportarException("55503", codigo);

                DeptosItemTO depto = new DeptosItemTO();
                depto.CodigoDepto = Convert.ToInt32(codigo);
                depto.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(depto);
            }
        }

        /// <summary>
        /// Rebuilds the supplier list from four-digit codes and skips duplicates. It then adds the
        /// item's own CodFornecedor when that is set, non-zero and not already listed. Example:
        /// "00120034" with CodFornecedor 7 gives 12, 34 and 7.
        /// </summary>
        private void PreencheListaFornecedores(ItemTO itemTO, string fornecedores)
        {
            itemTO.ListaFornecedoressAssociados = new List<FornecedorItemTO>();
            var validador = new Regex("^[0-9]+$");
            string codigo = String.Empty;

            while (fornecedores.Length != 0)
            {
                try
                {
                    // A remainder that is not a multiple of four makes Substring throw, which is
                    // reported as 55530. A non-digit code gets 55531.
                    codigo = fornecedores.Substring(0, 4);
                    fornecedores = fornecedores.Remove(0, 4);
                }
                catch
                {
                    throw new ImportarException("55530", codigo);
                }
                if (!validador.IsMatch(codigo))
                    throw new ImportarException("55531", codigo);

                if (itemTO.ListaFornecedoressAssociados.Find(e => e.CodigoDoFornecedor == Convert.ToInt32(codigo)) == null)
                {
                    FornecedorItemTO fornecedor = new FornecedorItemTO();
                    fornecedor.CodigoDoFornecedor = Convert.ToInt32(codigo);
                    fornecedor.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaFornecedoressAssociados.Add(fornecedor);
                }
            }
            // The item's default supplier is appended after the listed codes, and only when it is
            // absent from them.
            if ((itemTO.CodFornecedor != null) && (itemTO.CodFornecedor != 0) && (itemTO.ListaFornecedoressAssociados.Find(obj => obj.CodigoDoFornecedor == itemTO.CodFornecedor) == null))
            {
                FornecedorItemTO fornecedor = new FornecedorItemTO();
                fornecedor.CodigoDoFornecedor = (int)(itemTO.CodFornecedor);
                fornecedor.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaFornecedoressAssociados.Add(fornecedor);
            }
        }

        /// <summary>
        /// Rebuilds the tara list from four-digit codes and skips duplicates. It then adds the
        /// item's own CodTara when that is set, non-zero and missing. A leftover shorter than four
        /// characters gives 55538, and a non-digit code gives 55539.
        /// </summary>
        private void PreencheListaTaras(ItemTO itemTO, string taras)
        {
            itemTO.ListaTarassAssociadas = new List<TaraItemTO>();
            var validador = new Regex("^[0-9]+$");
            string codigo = String.Empty;

            while (taras.Length != 0)
            {
                try
                {
                    codigo = taras.Substring(0, 4);
                    taras = taras.Remove(0, 4);
                }
                catch
                {
                    throw new ImportarException("55538", codigo);
                }
                if (!validador.IsMatch(codigo))
                    throw new ImportarException("55539", codigo);

                if (itemTO.ListaTarassAssociadas.Find(e => e.CodigoDaTara == Convert.ToInt32(codigo)) == null)
                {
                    TaraItemTO tara = new TaraItemTO();
                    tara.CodigoDaTara = Convert.ToInt32(codigo);
                    tara.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaTarassAssociadas.Add(tara);
                }
            }
            if ((itemTO.CodTara != null) && (itemTO.CodTara != 0) && (itemTO.ListaTarassAssociadas.Find(obj => obj.CodigoDaTara == itemTO.CodTara) == null))
            {
                TaraItemTO tara = new TaraItemTO();
                tara.CodigoDaTara = (int)(itemTO.CodTara);
                tara.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaTarassAssociadas.Add(tara);
            }
        }
        /// <summary>
        /// Valida e atribui o valor do campo codigo do percentual de glaciamento
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="codPercGlaciamento"></param>
        private void ValidaCodigoPercGlaciamento(ItemTO itemTO, string codPercGlaciamento)
        {
            var validador = new Regex("^[0-9]+$");

            // The six glaciamento columns arrive trimmed, and one to six digits are accepted, so "
            // 12  " gives 12. An all-blank field becomes empty and fails with 55549.
            if (!validador.IsMatch(codPercGlaciamento))
                throw new ImportarException("55549", itemTO.Codigo);

            itemTO.CodGlaciamento = Convert.ToInt32(codPercGlaciamento);
        }
        /// <summary>
        /// Valida e atribui o valor do campo extra 3
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="ce3"></param>
        private void ValidaCE3(ItemTO itemTO, string ce3)
        {
            Regex validador = new Regex("^[0-9]+$");
            // Length is checked after the caller's Trim, so the value must fill all six columns: "
            // 1234" is rejected with 55012 instead of being read as 1234.
            if (ce3.Length < 6)
                throw new ImportarException("55012", itemTO.Codigo);

            if (!validador.IsMatch(ce3))
                throw new ImportarException("55014", itemTO.Codigo);

            // Six digits are at most 999999, which fits in an int, so Convert.ToInt32 cannot
            // overflow here.
            itemTO.CodCampoExtra3 = Convert.ToInt32(ce3);
        }

        /// <summary>
        /// Valida e atribui o valor do campo extra 4
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="ce4"></param>
        private void ValidaCE4(ItemTO itemTO, string ce4)
        {
            Regex validador = new Regex("^[0-9]+$");
            // Same rule as campo extra 3: a short value gives 55013 and a non-digit gives 55015.
            if (ce4.Length < 6)
                throw new ImportarException("55013", itemTO.Codigo);

            if (!validador.IsMatch(ce4))
                throw new ImportarException("55015", itemTO.Codigo);

            itemTO.CodCampoExtra4 = Convert.ToInt32(ce4);
        }

        /// <summary>
        /// Valida o campo código da midia
        /// </summary>
        /// <param name="itemTO"></param>
        /// <param name="codMidia"></param>
        private void ValidaMidia(ItemTO itemTO, string codMidia)
        {
            Regex validador = new Regex("^[0-9]+$");
            // The media code also needs six digits: a short value gives 55017 and a non-digit
            // gives 55016.
            if (codMidia.Length < 6)
                throw new ImportarException("55017", itemTO.Codigo);

            if (!validador.IsMatch(codMidia))
                throw new ImportarException("55016", itemTO.Codigo);

            itemTO.CodMidia = Convert.ToInt32(codMidia);
        }
        /// <summary>
        /// Uses the same six-digit rule as the promotional price, with codes 123009 and 123010. The
        /// digits are stored as a whole-number decimal in Preco3.
        /// </summary>
        private void ValidaPreco3(ItemTO itemTO, string preco)
        {
            Regex validador = new Regex("^[0-9]+$");
            if (preco == null || preco.Length < 6)
                throw new ImportarException("123009", itemTO.Codigo);

            if (!validador.IsMatch(preco))
                throw new ImportarException("123010", itemTO.Codigo);

            itemTO.Preco3 = Convert.ToDecimal(preco);
        }


        /// <summary>
        /// Tamanhos dos campos
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Tamanho
            /// </summary>
            public const int TAMANHO = 156;

        }
    }
}
