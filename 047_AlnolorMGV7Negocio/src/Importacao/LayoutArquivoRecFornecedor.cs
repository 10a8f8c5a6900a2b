/*
 * Reads and writes fixed-width supplier lines with this layout: 12 blank columns, a six-digit item
 * code, a six-digit supplier code, up to 280 data columns, and a closing '@'. LeLinha checks a
 * line and turns it into a FornecedorTO. If a check fails with an ImportarException, LeLinha logs
 * it through LogErro and returns null, so LogErro must be set before any bad line is read.
 * EscreveLinha goes the other way: it writes one line per associated item, or a single line with
 * item code 000000 when the supplier has none.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoRecFornecedor : ILayoutArquivo
    {
        #region Atributos

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return this.FLogErro; }
            set { this.FLogErro = value; }
        }
        public SqlConnection ConexaoBD { get { return this.conexaoBD; } set { this.conexaoBD = value; } }
        #endregion

        #region ILayoutArquivo Members

        /// <summary>
        /// The checks run in a fixed order: blank prefix, digits, six-digit length, closing '@',
        /// then total length. Only ImportarException is caught; any other exception leaves the
        /// method. Example: 12 spaces + "000123" + "000045" + "ABC@" gives CodigoItemRecForn 123,
        /// CodigoArqTxt 45 and Dados "ABC".
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            FornecedorTO objeto = new FornecedorTO();
            try
            {
                //casa 1-12 - brancos
                if (linha.PadRight(12, ' ').Substring(0, 12).Trim().Length > 0)
                    throw new ImportarException("51508", string.Empty);
                //casa 13-18 - codigo da mercadoria com zeros à esquerda
                string CodigoProduto = linha.PadRight(24, ' ').Substring(12, 6).TrimEnd(' ');
                //casa 19-24 - codigo do fornecedor com zeros à esquerda
                string CodigoFornecedor = linha.PadRight(24, ' ').Substring(18, 6).TrimEnd(' ');
                // The regex runs before the length check. A blank code, which happens when the
                // line is under 13 characters, is reported as 51503. A code such as "123   " is
                // trimmed to "123", passes the regex, and then fails the length check with 51502.
                if (!regexInteiro.IsMatch(CodigoProduto))
                    throw new ImportarException("51503", CodigoProduto);
                if (!regexInteiro.IsMatch(CodigoFornecedor))
                    throw new ImportarException("51503", CodigoFornecedor);
                if (CodigoProduto.Length < 6)
                    throw new ImportarException("51502", CodigoProduto);
                if (CodigoFornecedor.Length < 6)
                    throw new ImportarException("51502", CodigoFornecedor);
                //verificar se o ultimo caracter eh (@)
                linha = linha.TrimEnd(' ');
                // By this point both code fields are non-blank digits, so the trimmed line is at
                // least 24 characters long and this Substring cannot go out of range.
                if (linha.Substring(linha.Length - 1, 1) != "@")
                    throw new ImportarException("51510", CodigoFornecedor);
                //removo a @ (arroba que ocupa 1 caracter)
                // Drops the '@' so the length check measures only the 304 data columns.
                linha = linha.Substring(0, linha.Length - 1);
                // A line longer than 304 columns is rejected, not truncated. This TrimEnd also
                // discards any spaces that stood just before the '@'.
                if (linha.TrimEnd(' ').Length > 304)
                    throw new ImportarException("51509", CodigoFornecedor);
                // Both codes were checked to be exactly six digits, so these conversions cannot
                // fail.
                objeto.CodigoItemRecForn = Convert.ToInt32(CodigoProduto);
                objeto.CodigoArqTxt = Convert.ToInt32(CodigoFornecedor);
                objeto.Dados = linha.PadRight(304, ' ').Substring(24, 280).TrimEnd(' ');
            }
            catch (ImportarException ex)
            {
                this.LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                objeto = null;
            }

            return objeto;
        }

        /// <summary>
        /// Every line written is 12 + 6 + 6 + 280 + 1 = 305 characters, the same layout LeLinha
        /// reads. The data is padded or cut to exactly 280 columns.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            var sLinha = string.Empty;
            var objeto = (FornecedorTO)TOParaTransformar;

            //mandar sempre em branco
            var brancos = "".PadRight(12);

            //casa 13-18 - codigo da mercadoria com zeros à esquerda
            var codigo = "000000";
            //casa 19-24 - codigo do fornecedor com zeros à esquerda
            var codigoArqTx = objeto.CodigoArqTxt.ToString("000000");
            //posicao 25 a 304 - dados
            var dados = objeto.Dados.PadRight(280, ' ').Substring(0, 280);

            //se o fornecedor tiver pelo menos um produto associado entao grava uma linha para cada produto
            if (objeto.ListaDeItensAssociados != null && objeto.ListaDeItensAssociados.Count > 0)
            {
                // The supplier code and data are the same on every line; only the item code
                // changes, one line per associated item.
                foreach (var fornecItem in objeto.ListaDeItensAssociados)
                {
                    codigo = fornecItem.CodigoItem.ToString("000000");
                    sLinha = brancos + codigo + codigoArqTx + dados + "@";
                    arquivoExportacao.WriteLine(sLinha);
                }
            }
            else
            {
                // With no associated items, the "000000" placeholder stays in the item code
                // columns.
                sLinha = brancos + codigo + codigoArqTx + dados + "@";
                arquivoExportacao.WriteLine(sLinha);
            }                        
        }
        #endregion
    }
}
