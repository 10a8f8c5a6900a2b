/*
 * Reads and writes the layout that links scales to departments: each line holds a two-digit scale
 * code followed by two-digit department codes. LeLinha (ref overload) reads the first department
 * pair into a DeptosBalancaTO and removes that pair from the caller's string, leaving the scale
 * code and the remaining pairs. It empties the string when nothing more can or needs to be read.
 * The scale and department dictionaries are loaded from the database on the first call and kept
 * for the life of the instance. EscreveLinha writes a scale's main department and then its other
 * associated departments on a single line.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoDeptoBal : ILayoutArquivo
    {
        #region Atributos
        private IDictionary<string, AbstractTO> ListaDeBalancas = null;

        private IDictionary<string, AbstractTO> ListaDeDepartamentos = null;

        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                this.FLogErro = value;
            }
        }

        SqlConnection conexaoBD;
        public System.Data.SqlClient.SqlConnection ConexaoBD
        {
            get
            {
                return this.conexaoBD;
            }
            set
            {
                this.conexaoBD = value;
            }
        }

        #endregion Atributos

        /// <summary>
        /// The non-ref overload always returns null; parsing is done only through the ref overload.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }

        public AbstractTO LeLinha(ref string linha, int unidadeNegocio)
        {
            // ConexaoBD must be set before the first call, because both lookup dictionaries are
            // loaded from it once and reused on later calls.
            if (ListaDeBalancas == null)
            {
                BalancaNegocio balanca = new BalancaNegocio(unidadeNegocio);
                balanca.Conexao = ConexaoBD;
                ListaDeBalancas = balanca.SelecionaDicionarioTOs();
            }

            if (ListaDeDepartamentos == null)
            {
                using (DepartamentoNegocio depto = new DepartamentoNegocio(unidadeNegocio))
                {
                    depto.Conexao = ConexaoBD;
                    ListaDeDepartamentos = depto.SelecionaDicionarioTOs();
                }
            }

            Regex r = new Regex("^[0-9]+$");

            try
            {
                linha = linha.Trim();
                if (String.IsNullOrEmpty(linha))
                {
                    throw new ImportarException("50509", string.Empty);
                }

                // An odd length cannot split into two-character pairs and is rejected. For
                // example, "0102030" has 7 characters.
                if (linha.Length % 2 == 1)
                {
                    throw new ImportarException("110031", string.Empty);
                }

                //Linha contendo apenas o código da balança, sem departamentos
                if (linha.Trim().Length == 2)
                {
                    // The original text is kept for the message, and the caller's string is
                    // cleared so a scale code with no departments is not read again.
                    string linhaOriginal = linha;
                    linha = string.Empty;
                    throw new ImportarException("111503", linhaOriginal);
                }

                // Parsing strips leading zeros, so "03" becomes "3" to match dictionary
                // keys; a non-digit pair is kept as read and rejected by the checks below.
                string txtBalanca = linha.PadRight(2, ' ').Substring(0, 2);
                // By this point the line is even, non-empty and longer than 2 characters, so
                // positions 2–3 always hold a real department pair.
                string txtDepto = linha.PadRight(4, ' ').Substring(2, 2);
                int valorCampo;
                if (int.TryParse(txtBalanca, out valorCampo))
                    txtBalanca = valorCampo.ToString();
                if (int.TryParse(txtDepto, out valorCampo))
                    txtDepto = valorCampo.ToString();
                // Removes only the department pair and keeps the scale code in front. For example,
                // "010203" gives scale "1" and department "2" and leaves "0103". The next call
                // reads department 3 and leaves "01", which the check at the end then empties.
                linha = linha.PadRight(4, ' ').Remove(2, 2);

                // An invalid scale code clears the whole line, since no pair on it can be valid.
                // Text that TryParse accepts but prints with a sign, such as "-1", fails this
                // digits-only test.
                if (!r.IsMatch(txtBalanca))
                {
                    linha = string.Empty;
                    throw new ImportarException("110023", txtBalanca);
                }

                // An invalid department does not clear the line; its pair has already been
                // removed, so the next call reads the following pair.
                if (!r.IsMatch(txtDepto))
                    throw new ImportarException("110024", txtDepto);

                if (!ListaDeBalancas.Keys.Contains(txtBalanca))
                {
                    linha = string.Empty;
                    throw new ImportarException("110026", txtBalanca);
                }

                if (!ListaDeDepartamentos.Keys.Contains(txtDepto))
                {
                    throw new ImportarException("110027", txtDepto);
                }

                DeptosBalancaTO deptosBalancaTO = new DeptosBalancaTO();
                deptosBalancaTO.CodigoBalanca = Convert.ToInt32(txtBalanca);
                deptosBalancaTO.CodigoDepto = Convert.ToInt32(txtDepto);
                // The TO's generic Codigo is set to the department code, not the scale code.
                deptosBalancaTO.Codigo = txtDepto;

                // Only the scale code is left, so the line is fully consumed.
                if (linha.Trim().Length == 2)
                {
                    linha = string.Empty;
                }

                return deptosBalancaTO;
            }
            catch (ImportarException expImport)
            {
                // The error is logged and null is returned, and the caller's string keeps any pair
                // already removed before the failure.
                LogErro.GravaLogErro(expImport.Message, new string[] { expImport.InfoAuxiliar });
                return null;
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            StringBuilder linha = new StringBuilder();
            BalancaTO bal = (BalancaTO)TOParaTransformar;
            // The scale code is stored as text and converted to an int for zero padding. For
            // example, scale "5" with main department 2 and associated departments 2 and 7 writes
            // "050207".
            string txtCodigoBalanca = Convert.ToInt32(bal.Codigo).ToString("00");
            string txtCodigoDepto = bal.CodDepartamento.ToString("00");
            linha.Append(txtCodigoBalanca);
            linha.Append(txtCodigoDepto);

            foreach (DeptosBalancaTO dptosBalancaTO in bal.ListaDeptosAssociados)
            {
                // The main department is already written after the scale code, so it is skipped
                // here to avoid writing it twice.
                if (dptosBalancaTO.CodigoDepto != bal.CodDepartamento)
                {
                    txtCodigoDepto = dptosBalancaTO.CodigoDepto.ToString("00");
                    linha.Append(txtCodigoDepto);
                }
            }

            arquivoExportacao.WriteLine(linha.ToString());

        }

        public LayoutArquivoDeptoBal()
        {
        }

    }
}
