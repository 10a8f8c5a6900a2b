/*
 * Reads and writes the scale-department association file, where each line holds a two-digit scale
 * code followed by two-digit department codes. LeLinha(ref) consumes one department per call. It
 * returns the association for the first department and rewrites the line to the scale code plus
 * the unread departments, emptying it once none remain, so the caller repeats the call until the
 * line is empty. Known scales and departments are loaded on the first call and kept for the life
 * of the instance. EscreveLinha produces the same layout from a BalancaTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LayoutArquivoDeptoBal : ILayoutArquivo
    {
        #region [PROPRIEDADES PRIVADAS]
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        /// <summary>
        /// Registered scales and departments keyed by code; LeLinha rejects any code not found
        /// here.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaDeBalancas;
        private IDictionary<String, AbstractTO> ListaDeDepartamentos;
        #endregion [PROPRIEDADES PRIVADAS]

        #region [PROPRIEDADES]
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        #endregion [PROPRIEDADES]

        #region [MÉTODOS PÚBLICOS]

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }
        public AbstractTO LeLinha(ref string linha, int unidadeNegocio)
        {
            // Loaded lazily on the first line read through ConexaoBD, so the connection must be
            // assigned before reading.
            if (ListaDeBalancas == null)
            {
                BalancaNegocio balancaNegocio = new BalancaNegocio(unidadeNegocio);
                balancaNegocio.Conexao = this.ConexaoBD;
                ListaDeBalancas = balancaNegocio.SelecionaDicionarioTOs();
            }
            if (ListaDeDepartamentos == null)
            {
                using (DepartamentoNegocio departamentoBancoDadosNegocio = new DepartamentoNegocio(unidadeNegocio))
                {
                    departamentoBancoDadosNegocio.Conexao = this.ConexaoBD;
                    ListaDeDepartamentos = departamentoBancoDadosNegocio.SelecionaDicionarioTOs();
                }
            }

            Regex regex = new Regex("^[0-9]+$");

            try
            {
                linha = linha.Trim();
                if (string.IsNullOrEmpty(linha))
                {
                    throw new ImportarException("50509", string.Empty);
                }

                // Every field is two characters, so an odd length cannot be split into pairs.
                if (linha.Length % 2 == 1)
                {
                    throw new ImportarException("110031", string.Empty);
                }

                string qtdRegistros;
                string valor;

                // A line holding only a scale code, with no department, is emptied so the caller
                // stops on it, and then logged.
                if (linha.Trim().Length == "02".Length)
                {
                    string linhaTMP = linha;
                    linha = string.Empty;
                    throw new ImportarException("111503", linhaTMP);
                }

                // Parsing drops leading zeros so the key matches the dictionary form, e.g. "05"
                // becomes "5"; a non-numeric pair is kept as read and rejected by the checks
                // below. Example "050307": scale 5, department 3, remaining line "0507".
                qtdRegistros = linha.PadRight(2, ' ').Substring(0, 2);         //PadRight complementa com caracteres
                valor = linha.PadRight(4, ' ').Substring(2, 2);       //vazios caso segundo departamento não exista.
                int valorCampo;
                if (int.TryParse(qtdRegistros, out valorCampo))
                    qtdRegistros = valorCampo.ToString();
                if (int.TryParse(valor, out valorCampo))
                    valor = valorCampo.ToString();
                // The department pair is cut out before validation, so even when that department
                // is rejected below, the line keeps the scale and the departments after it.
                linha = linha.PadRight(4, ' ').Remove(2, 2);

                // An invalid or unknown scale empties the line and drops all its departments. An
                // invalid or unknown department leaves the rest in place, so the next call moves
                // on to the next pair.
                if (!regex.IsMatch(qtdRegistros))
                {
                    linha = string.Empty;
                    throw new ImportarException("110023", qtdRegistros);
                }

                if (!regex.IsMatch(valor))
                {
                    throw new ImportarException("110024", valor);
                }

                if (!ListaDeBalancas.Keys.Contains(qtdRegistros))
                {
                    linha = string.Empty;
                    throw new ImportarException("110026", qtdRegistros);
                }

                if (!ListaDeDepartamentos.Keys.Contains(valor))
                {
                    throw new ImportarException("110027", valor);
                }

                DeptosBalancaTO deptoBalancaTO = new DeptosBalancaTO { CodigoBalanca = Convert.ToInt32(qtdRegistros), CodigoDepto = Convert.ToInt32(valor) };
                // Codigo carries the department code, not the scale code.
                deptoBalancaTO.Codigo = valor;

                // Only the scale code is left, so the line is finished. Continuing the example,
                // "0507" returns department 7 and leaves "05", which becomes empty here.
                if (linha.Trim().Length == "02".Length)
                {
                    linha = string.Empty;
                }

                return deptoBalancaTO;

            }
            catch (ImportarException ipe)
            {
                // Rejected pairs are logged and reported as null, with the line already adjusted
                // for the next call.
                LogErro.GravaLogErro(ipe.Message, ipe.InfoAuxiliar);
                return null;
            }
        }

        /// <summary>
        /// Writes the scale code, then its main department, then each associated department other
        /// than the main one, all as two-digit numbers. Example: scale "5" with main department 3
        /// and associated departments 3 and 7 gives "050307", which LeLinha reads back as two
        /// associations.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            System.Text.StringBuilder linha = new System.Text.StringBuilder();
            BalancaTO balanca = (BalancaTO)TOParaTransformar;

            string codBalanca = Convert.ToInt32(balanca.Codigo).ToString("00");
            string codDepartamento = balanca.CodDepartamento.ToString("00");

            linha.Append(codBalanca);
            linha.Append(codDepartamento);


            foreach (DeptosBalancaTO deptoBalancaTO in balanca.ListaDeptosAssociados)
            {
                // Skipping the main department keeps it from being written twice, since it already
                // follows the scale code.
                if (deptoBalancaTO.CodigoDepto != balanca.CodDepartamento)
                {
                    codDepartamento = deptoBalancaTO.CodigoDepto.ToString("00");
                    linha.Append(codDepartamento);
                }
            }

            arquivoExportacao.WriteLine(linha.ToString());
        }

        #endregion [MÉTODOS PÚBLICOS]
    }
}
