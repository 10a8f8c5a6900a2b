/*
 * Parses one fixed-width item record of the ITENSMGV3 layout. The inherited layout reads the line
 * first; this code then reads a glaciamento code at positions 150–155 and, after position 156, a
 * '|'-delimited department list followed by an optional variable-length tail. The tail is consumed
 * left to right through the local string resto: extra description, campo extra 3 and 4, media
 * code, then optional promotional price, supplier flag and list, tare flag and disabled-scale
 * list, special code and glaciamento percentage. Each private Valida/Preenche helper checks one
 * field and writes it into the same ItemTO, throwing ImportarException with a message code on bad
 * input. LeLinha catches most of these, logs them through LogErro and returns null, so the whole
 * line is rejected.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using cloud.zalvivik.MGV.Shared.TO;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts {
    /// <summary>
    /// Extends the ITENSMGV2 layout: everything the base LeLinha reads is kept, and only the fields
    /// past it are added here.
    /// </summary>
    public class LayoutArquivoItemITENSMGV3 : LayoutArquivoItemITENSMGV2 {
        public struct CONSTANTES {
            /// <summary>
            /// Length of the fixed part of the record; the glaciamento code is its last six
            /// characters (150–155), and anything from index 156 onward is the delimited tail.
            /// </summary>
            public const int TAMANHO = 156;
        }
        public LayoutArquivoItemITENSMGV3(int assinatura, int unidadeNegocio) : base(assinatura, unidadeNegocio) { }

        /// <summary>
        /// Returns null whenever a caught field fails validation, and returns the base result
        /// unchanged when the base layout already returned null.
        /// </summary>
        public override AbstractTO LeLinha(string linha, int unidadeNegocio) {
            AbstractTO item = base.LeLinha(linha, unidadeNegocio);
            if (item != null) {
                string codigoPercGlaciamento;
                string resto;
                try {
                    // Padding to 156 first lets short lines reach Substring without throwing; a
                    // blank code trims to empty, fails the digits-only check and rejects the item
                    // with 55549.
                    codigoPercGlaciamento = linha.PadRight(CONSTANTES.TAMANHO, ' ').Substring(150, 6).Trim();
                    ValidaCodigoPercGlaciamento(item as ItemTO, codigoPercGlaciamento);
                } catch (ImportarException ex) {
                    LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                    return null;
                }

                resto = string.Empty;
                string depto;
                try {
                    // The whole tail after position 156 is trimmed here, so trailing spaces never
                    // count toward the later resto.Length checks that decide whether the optional
                    // fields exist.
                    depto = linha.PadRight(CONSTANTES.TAMANHO, ' ').Substring(CONSTANTES.TAMANHO).Trim();
                    // A tail such as "|0102|rest" gives depto "0102" (departments 1 and 2) and
                    // resto "rest"; an opening '|' without a closing one raises 55558.
                    if (depto.IndexOf('|') != -1) {
                        // Drops the first character, treating it as the opening '|'.
                        depto = depto.Remove(0, 1);
                        if (depto.IndexOf('|') != -1) {
                            resto = depto.Substring(depto.IndexOf('|') + 1);
                            depto = depto.Substring(0, depto.IndexOf('|'));
                            PreencheListaDepartamento(item as ItemTO, depto);
                        } else {
                            throw new ImportarException("55558", depto);
                        }
                    } else {
                        // With no '|' in the tail, the item's own CodDepartamento becomes the
                        // single associated department, e.g. 7 is formatted "07" and read back as
                        // code 7.
                        PreencheListaDepartamento(item as ItemTO, (item as ItemTO).CodDepartamento.ToString("00"));
                    }
                } catch (ImportarException ex) {
                    LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                    return null;
                }

                // campo de 70 caracteres referente a descricao extra
                if (resto.Trim().Length > 0) {
                    (item as ItemTO).Descritivo3aLinha = resto.PadRight(70, ' ').Substring(0, 35).Trim();
                    (item as ItemTO).Descritivo4aLinha = resto.PadRight(70, ' ').Substring(35, 35).Trim();
                    (item as ItemTO).DescricaoExtra = (item as ItemTO).Descritivo3aLinha + "$#$" + (item as ItemTO).Descritivo4aLinha;
                    // Whatever follows the 70-character description stays in resto; when resto was
                    // shorter than 70, it becomes empty and the mandatory fields below then fail.
                    resto = resto.PadRight(70, ' ').Remove(0, 70);

                    try {
                        // CE3, CE4 and the media code are required once a description is present:
                        // each must be exactly six digits, so a blank or short value is rejected
                        // before Remove(0, 6) runs, and that Remove therefore always has six
                        // characters to drop.
                        string ce3 = resto.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaCE3(item as ItemTO, ce3);
                    } catch (ImportarException ex) {
                        LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                        return null;
                    }
                    resto = resto.Remove(0, 6);

                    try {
                        string ce4 = resto.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaCE4(item as ItemTO, ce4);
                    } catch (ImportarException ex) {
                        LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                        return null;
                    }
                    resto = resto.Remove(0, 6);

                    try {
                        string codMidia = resto.PadRight(6, ' ').Substring(0, 6).Trim();
                        ValidaMidia(item as ItemTO, codMidia);
                    } catch (ImportarException ex) {
                        LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                        return null;
                    }
                    resto = resto.Remove(0, 6);

                    // The promotional price is optional and only read when characters remain; when
                    // present it must be six digits.
                    if (resto.Length > 0) {
                        try {
                            string precoPromocional = resto.PadRight(6, ' ').Substring(0, 6).Trim();
                            ValidaPrecoPromocional(item as ItemTO, precoPromocional);
                        } catch (ImportarException ex) {
                            LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                            return null;
                        }
                        resto = resto.Remove(0, 6);
                    }

                    if (resto.Length > 0) {
                        try {
                            // One-character flag, 0 or 1, followed directly by the supplier list.
                            string solicitaFornecedor = resto.PadRight(1, ' ').Substring(0, 1).Trim();
                            ValidaSolicitacaoFonecedor(item as ItemTO, solicitaFornecedor);
                            resto = resto.Remove(0, 1);
                            // The supplier list is read only when '|' comes right after the flag;
                            // otherwise resto is left as it is for the tare field.
                            int index = resto.IndexOf('|');
                            if (index == 0) {
                                // Example: after the flag, "|00120034|x" gives suppliers 12 and 34
                                // and leaves "x" in resto.
                                string fornecedores = resto.Substring(index);
                                if (fornecedores.IndexOf('|') != -1) {
                                    fornecedores = fornecedores.Remove(0, 1);
                                    if (fornecedores.IndexOf('|') != -1) {
                                        resto = fornecedores.Substring(fornecedores.IndexOf('|') + 1);
                                        fornecedores = fornecedores.Substring(0, fornecedores.IndexOf('|'));
                                        PreencheListaFornecedores(item as ItemTO, fornecedores);
                                    } else {
                                        // An opening '|' with no closing '|' rejects the item.
                                        throw new ImportarException("110036", fornecedores);
                                    }
                                } else if ((item as ItemTO).CodFornecedor != null && (item as ItemTO).CodFornecedor != 0) {
                                    PreencheListaFornecedores(item as ItemTO, ((int)(item as ItemTO).CodFornecedor).ToString("0000"));
                                }
                            }
                        } catch (ImportarException ex) {
                            LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                            return null;
                        }
                    }

                    if (resto.Length > 0) {
                        #region SolicitaTara
                        // Any integer is accepted for the tare flag, and any nonzero value maps to
                        // true; an empty or non-numeric character raises 116751. This block has no
                        // try, so that exception is not logged here and propagates out of LeLinha.
                        string solicitaTara = resto.PadRight(1, ' ').Substring(0, 1).Trim();
                        ValidaSolicitaTara((ItemTO)item, solicitaTara);
                        // The scale list is taken from the first '|' anywhere in resto, and on
                        // success resto moves past the closing '|'.
                        int index = resto.IndexOf('|');
                        if (index != -1) {
                            string balancas = resto.Substring(index);
                            balancas = balancas.Remove(0, 1);
                            if (balancas.IndexOf('|') != -1) {
                                resto = balancas.Substring(balancas.IndexOf('|') + 1);
                                balancas = balancas.Substring(0, balancas.IndexOf('|'));
                                PreencheListaBalancasItemDesativado(item as ItemTO, balancas);
                            } else {
                                throw new ImportarException("110036", balancas);
                            }
                        }
                        #endregion SolicitaTara
                    }

                    if (resto.Length > 0) {
                        (item as ItemTO).CodEspecial = resto.PadRight(12, ' ').Substring(0, 12).Trim();
                        // The validator receives the length 12 along with the item.
                        ValidaCodEspecial(item as ItemTO, 12);
                        // Padding before Remove keeps a special code shorter than 12 characters
                        // from throwing; resto then becomes empty.
                        resto = resto.PadRight(12, ' ').Remove(0, 12);
                    }

                    if (resto.Length > 0) {
                        #region PercGlaciamento

                        // Four characters, untrimmed; two implied decimals, so "1250" becomes
                        // 12.50 and "0500" becomes 5.
                        String percGlaciamento = resto.PadRight(4, ' ').Substring(0, 4);
                        resto = resto.PadRight(4, ' ').Remove(0, 4);

                        decimal percGlaciamentoNumerico;
                        // A value that does not parse is skipped silently: the item is kept and
                        // PercentualGlaciamento is left unchanged.
                        if (Decimal.TryParse(percGlaciamento, out percGlaciamentoNumerico)) {
                            ((ItemTO)item).PercentualGlaciamento = Convert.ToDecimal(percGlaciamento) / 100;
                        }

                        #endregion PercGlaciamento
                    }
                }
            }
            return item;
        }

        private void ValidaSolicitaTara(ItemTO itemTO, String solicitaTara) {
            try {
                // Convert.ToInt32 throws on empty or non-numeric text, and the catch turns that
                // into ImportarException 116751.
                itemTO.SolicitaTaraOpereracao = Convert.ToBoolean(Convert.ToInt32(solicitaTara));
            } catch {
                throw new ImportarException("116751", itemTO.Codigo);
            }
        }

        /// <summary>
        /// Reads two-digit scale codes and adds one BalancaItemDesativadoTO per code not already in
        /// the list. The list is not reset here, so entries already on the item are kept. An odd
        /// leftover character makes Substring throw, which is reported as 55530; a non-digit pair
        /// is reported as 55531.
        /// </summary>
        private void PreencheListaBalancasItemDesativado(ItemTO itemTO, String balancas) {
            Regex regex = new Regex("^[0-9]+$");
            String balanca = String.Empty;
            while (balancas.Length != 0) {
                try {
                    balanca = balancas.Substring(0, 2);
                    balancas = balancas.Remove(0, 2);
                } catch {
                    throw new ImportarException("55530", balanca);
                }
                if (!regex.IsMatch(balanca)) {
                    throw new ImportarException("55531", balanca);
                }

                BalancaItemDesativadoTO bid = itemTO.ListaBalancaItemDesativado.Find(e => e.CodigoDaBalanca == Convert.ToInt32(balanca));

                if (bid == null) {
                    BalancaItemDesativadoTO balancaItemDesativado = new BalancaItemDesativadoTO();
                    balancaItemDesativado.CodigoDaBalanca = Convert.ToInt32(balanca);
                    balancaItemDesativado.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaBalancaItemDesativado.Add(balancaItemDesativado);
                }
            }
        }
        /// <summary>
        /// Requires exactly six digits after trimming: a blank or short value gives 55561 and any
        /// non-digit gives 55562. With TrabalharCentavos set for the store, "001250" becomes 12.50;
        /// without it the value stays 1250.
        /// </summary>
        private void ValidaPrecoPromocional(ItemTO itemTO, String precoPromocional) {
            Regex regex = new Regex("^[0-9]+$");
            if (precoPromocional == null || precoPromocional.Length < 6) {
                throw new ImportarException("55561", itemTO.Codigo);
            }
            if (!regex.IsMatch(precoPromocional)) {
                throw new ImportarException("55562", itemTO.Codigo);
            }
            itemTO.PrecoPromocional = Convert.ToDecimal(precoPromocional);
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
                itemTO.PrecoPromocional /= 100;
        }
        /// <summary>
        /// Only "0" or "1" passes; empty, non-digit or any other number all give the same code
        /// 55022.
        /// </summary>
        private void ValidaSolicitacaoFonecedor(ItemTO itemTO, String solicitaFornecedor) {
            Regex regex = new Regex("^[0-9]+$");
            if (solicitaFornecedor.Length < 1) {
                throw new ImportarException("55022", itemTO.Codigo);
            }
            if (!regex.IsMatch(solicitaFornecedor)) {
                throw new ImportarException("55022", itemTO.Codigo);
            }
            int solicitaFornecedorInt = Convert.ToInt32(solicitaFornecedor);
            if (solicitaFornecedorInt != 1 && solicitaFornecedorInt != 0) {
                throw new ImportarException("55022", itemTO.Codigo);
            }
            itemTO.SolicitaFornecedorNaBalanca = Convert.ToBoolean(solicitaFornecedorInt);
        }
        /// <summary>
        /// Replaces the item's department list and adds every two-digit code in order, with no
        /// duplicate check, so "0101" yields two entries for department 1. An odd leftover
        /// character gives 55502 and a non-digit pair gives 55503.
        /// </summary>
        private void PreencheListaDepartamento(ItemTO itemTO, String departamentos) {
            itemTO.ListaDeptosAssociados = new List<DeptosItemTO>();
            Regex regex = new Regex("^[0-9]+$");
            string depto = string.Empty;
            while (departamentos.Length != 0) {
                try {
                    depto = departamentos.Substring(0, 2);
                    departamentos = departamentos.Remove(0, 2);
                } catch {
                    throw new ImportarException("55502", depto);
                }
                if (!regex.IsMatch(depto)) {
                    throw new ImportarException("55503", depto);
                }
                DeptosItemTO deptoItem = new DeptosItemTO();
                deptoItem.CodigoDepto = Convert.ToInt32(depto);
                deptoItem.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(deptoItem);
            }
        }
        /// <summary>
        /// Replaces the supplier list, then reads four-digit codes and skips duplicates, e.g.
        /// "00120012" yields one entry for supplier 12. A leftover shorter than four characters
        /// gives 55530 and non-digits give 55531.
        /// </summary>
        private void PreencheListaFornecedores(ItemTO itemTO, String fornecedores) {
            itemTO.ListaFornecedoressAssociados = new List<FornecedorItemTO>();
            Regex regex = new Regex("^[0-9]+$");
            string forn = string.Empty;
            while (fornecedores.Length != 0) {
                try {
                    forn = fornecedores.Substring(0, 4);
                    fornecedores = fornecedores.Remove(0, 4);
                } catch {
                    throw new ImportarException("55530", forn);
                }
                if (!regex.IsMatch(forn)) {
                    throw new ImportarException("55531", forn);
                }
                FornecedorItemTO fornecedor = itemTO.ListaFornecedoressAssociados.Find(e => e.CodigoDoFornecedor == Convert.ToInt32(forn));

                if (fornecedor == null) {
                    FornecedorItemTO fornecedorItem = new FornecedorItemTO();
                    fornecedorItem.CodigoDoFornecedor = Convert.ToInt32(forn);
                    fornecedorItem.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaFornecedoressAssociados.Add(fornecedorItem);
                }
            }
            // After the list is read, the item's own CodFornecedor is added when it is nonzero and
            // not already present, so it is always part of the list.
            if (itemTO.CodFornecedor != null && itemTO.CodFornecedor != 0) {
                FornecedorItemTO fornecedor = itemTO.ListaFornecedoressAssociados.Find(obj => obj.CodigoDoFornecedor == itemTO.CodFornecedor);

                if (fornecedor == null) {
                    FornecedorItemTO fornecedorItem = new FornecedorItemTO();
                    fornecedorItem.CodigoDoFornecedor = (int)itemTO.CodFornecedor;
                    fornecedorItem.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaFornecedoressAssociados.Add(fornecedorItem);
                }
            }
        }
        /// <summary>
        /// Digits only, with at least one required, so an empty code fails with 55549. Leading
        /// zeros are accepted, e.g. "000003" becomes 3.
        /// </summary>
        private void ValidaCodigoPercGlaciamento(ItemTO itemTO, string codPercGlaciamento) {
            Regex regex = new Regex("^[0-9]+$");
            if (!regex.IsMatch(codPercGlaciamento)) {
                throw new ImportarException("55549", itemTO.Codigo);
            }
            itemTO.CodGlaciamento = Convert.ToInt32(codPercGlaciamento);
        }
        /// <summary>
        /// Six characters must remain after trimming, so a blank field gives 55012 and any
        /// non-digit gives 55014.
        /// </summary>
        private void ValidaCE3(ItemTO itemTO, string ce3) {
            Regex regex = new Regex("^[0-9]+$");
            if (ce3.Length < 6) {
                throw new ImportarException("55012", itemTO.Codigo);
            }
            if (!regex.IsMatch(ce3)) {
                throw new ImportarException("55014", itemTO.Codigo);
            }
            itemTO.CodCampoExtra3 = Convert.ToInt32(ce3);
        }
        /// <summary>
        /// Same checks as CE3, but with codes 55013 for a short or blank value and 55015 for
        /// non-digits.
        /// </summary>
        private void ValidaCE4(ItemTO itemTO, string ce4) {
            Regex regex = new Regex("^[0-9]+$");
            if (ce4.Length < 6) {
                throw new ImportarException("55013", itemTO.Codigo);
            }
            if (!regex.IsMatch(ce4)) {
                throw new ImportarException("55015", itemTO.Codigo);
            }
            itemTO.CodCampoExtra4 = Convert.ToInt32(ce4);
        }
        /// <summary>
        /// Six digits are required; here the code for a short or blank value is 55017 and the code
        /// for non-digits is 55016.
        /// </summary>
        private void ValidaMidia(ItemTO itemTO, string codMidia) {
            Regex regex = new Regex("^[0-9]+$");
            if (codMidia.Length < 6) {
                throw new ImportarException("55017", itemTO.Codigo);
            }
            if (!regex.IsMatch(codMidia)) {
                throw new ImportarException("55016", itemTO.Codigo);
            }
            itemTO.CodMidia = Convert.ToInt32(codMidia);
        }
    }
}
