using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    partial class LayoutArquivoGarveDexTarifa : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        public LayoutArquivoGarveDexTarifa(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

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

        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar;
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                {
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                }
                return FlistaIgnorar;
            }
        }

        ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Executa a leitura de uma linha
        /// </summary>
        /// <param name="linha">Linha a ser lida</param>
        /// <param name="unidadeNegocio"></param>
        /// <returns>TO preenchida</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Tariff layout: tariff 3, barcode 13, store 5, price 9; when the barcode does not
            // start with 2, the item code is taken from a fixed position at 30.
            if (string.IsNullOrEmpty(linha))
            {
                return null;
            }
            PrecoFuturoTO itemTO = new PrecoFuturoTO();
            int posicao = 0;
            try
            {
                itemTO.CodigoTarifa = Convert.ToInt32(linha.Substring(0, 3).Trim());
                posicao += 3;
                string codigo = linha.Substring(posicao, 13).Trim();

                // A "24" barcode carries the item code in the six digits after the leading 2; for
                // example "2401234500000" gives item 401234.
                if (codigo.StartsWith("24"))
                {
                    itemTO.CodigoItem = Convert.ToInt32(codigo.Substring(1, 6));
                }
                else if (codigo.StartsWith("2"))//casos em que o sistema de origem faz o arredondamento na soma do código de barras (desde que o valor não passe de 14 caracteres (4 casas decimais))
                {
                    // Other barcodes starting with 2 are skipped without logging.
                    return null;
                }
                else
                {
                    // Any other barcode takes the item code from the 6 characters at position 30.
                    string codigoFornecedor = linha.Substring(30, 6).Trim();
                    itemTO.CodigoItem = Convert.ToInt32(codigoFornecedor);
                }
                posicao += 13;

                itemTO.CodigoLoja = Convert.ToInt32(linha.Substring(posicao, 5).Trim());
                posicao += 5;
                // The price field is nine characters wide, but the position only moves six
                // further; it is not read again after this.
                string preco = linha.Substring(posicao, 9).Trim();
                ValidaPreco(itemTO, preco);
                posicao += 6;
            }
            catch (ImportarException iEx)
            {
                LogErro.GravaLogErro(iEx.Message, iEx.InfoAuxiliar);
                return null;
            }
            catch (Exception ex)
            {
                // A short line or a non-numeric tariff, store or supplier code is logged and the
                // line is skipped.
                LogErro.GravaLogErro(ex.Message, ex.Message);
                return null;
            }
            return itemTO;
        }
        /// <summary>
        /// Valida a Descricao do item, e caso esteja em branco verifica a lista de ignorar.
        /// </summary>
        /// <param name="itemTO">Objeto com os dados do item</param>
        private void ValidaDescricao(ItemTO itemTO)
        {
            //Quando a lista de ignorar.
            if (!ListaIgnorar[TipoDadoEnum.Descritivo])
            {
                //Quando a descrição é vazia e a lista de ignorar na Descrição é falsa.
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }
        /// <summary>
        /// Valida o preço do item e o converte em decimal
        /// </summary>
        /// <param name="precoTO">Objeto que recebe o preço</param>
        /// <param name="preco">Preço a ser validado</param>
        private void ValidaPreco(PrecoFuturoTO precoTO, string preco)
        {
            Regex FRegExNumerico = new Regex(@"^[0-9]+$");
            // After trimming, a price with fewer than six digits or with any character that is not
            // a digit is rejected; the digits are stored as a whole number.
            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("55506", precoTO.Codigo);
            }
            if (!FRegExNumerico.IsMatch(preco))
            {
                throw new ImportarException("55507", precoTO.Codigo);
            }
            precoTO.Preco = Convert.ToDecimal(preco);          
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }
    }
}
