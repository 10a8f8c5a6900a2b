/*
 * Reads and writes promotional prices as 12-character lines: a 6-character item code followed by a
 * 6-character price. LeLinha validates one line into an ItemTO; on any ImportarException it logs
 * through LogErro and returns null. EscreveLinha formats the price by the application's
 * TrabalharCentavos setting. That setting comes from ConfiguracaoApp, which loads the
 * configuration once, on first use, with the connection set at that moment.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoPrecoPromocional : ILayoutArquivo
    {

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private int _NumeroUnidadeNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;

            }
            set
            {
                FLogErro = value;
            }
        }
        public SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                conexaoBD = value;
            }
        }
        public int NumeroUnidadeNegocio
        {
            get
            {
                return _NumeroUnidadeNegocio;
            }
            set
            {
                _NumeroUnidadeNegocio = value;
            }
        }
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (this.FConfiguracaoApp == null)
                {
                    this.FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    this.FConfiguracaoApp.Conexao = this.ConexaoBD;
                    this.FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }


        private ItemNegocio _ItemNegocio = null;
        /// <summary>
        /// Built on first access with the connection current then; a later change to ConexaoBD
        /// doesn't reach it.
        /// </summary>
        public ItemNegocio itemNegocio
        {
            get
            {
                if (_ItemNegocio == null)
                {
                    _ItemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    _ItemNegocio.Conexao = ConexaoBD;

                }
                return _ItemNegocio;
            }
        }

        public LayoutArquivoPrecoPromocional(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {

            Regex regexNum = new Regex("^[0-9]+$");
            ItemTO itemTO = new ItemTO();

            try
            {
                // Unlike the other layouts, code length isn't enforced: "12" followed by spaces is
                // accepted as 12. A blank code, or any non-digit including a space inside the
                // code, fails with 58501.
                itemTO.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();

                if (!regexNum.IsMatch(itemTO.Codigo))
                {
                    throw new ImportarException("58501", itemTO.Codigo);
                }

                if (Convert.ToInt32(itemTO.Codigo) < 1)
                {
                    throw new ImportarException("58508", itemTO.Codigo);
                }

                itemTO.Codigo = itemTO.Codigo.TrimStart(new char[] { '0' });
                // The price is characters 6–11 with trailing spaces trimmed; a blank price becomes
                // 0.
                string precoPromocional = linha.PadRight(12, ' ').Substring(6, 6).TrimEnd(new char[] { ' ' });

                if (itemTO.Codigo.Length == 0)
                {

                    throw new ImportarException("58507", itemTO.Codigo);

                }
                if (precoPromocional.Length == 0)
                {
                    itemTO.PrecoPromocional = 0;
                }
                else
                {
                    if (!regexNum.IsMatch(precoPromocional))
                    {
                        throw new ImportarException("58502", itemTO.Codigo);

                    }
                    // The digits are taken as written, with no scaling for centavos, so "001234"
                    // reads as 1234.
                    itemTO.PrecoPromocional = Convert.ToDecimal(precoPromocional);
                    // Length over 12 is checked only when a price is present; a line with a blank
                    // price skips this check.
                    if (linha.Length > 6 + 6)
                    {
                        throw new ImportarException("58504", itemTO.Codigo);

                    }
                }
            }
            catch (ImportarException importe)
            {
                this.LogErro.GravaLogErro(importe.Message, importe.InfoAuxiliar);
                return null;
            }

            return itemTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            ItemTO itemTO = (ItemTO)TOParaTransformar;

            string codigo = Convert.ToInt32(itemTO.Codigo).ToString("000000");
            String precoPromocional;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // With centavos the price is multiplied by 100, so 12.34 becomes 1234 and is
                // written "001234".
                precoPromocional = (itemTO.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                // Otherwise the price is rounded to a whole number and zero-padded to 6.
                // Math.Round on a decimal rounds halves to even, so 12.5 gives "000012".
                precoPromocional = Math.Round(itemTO.PrecoPromocional).ToString().PadLeft(6, '0');
            }
            linha = codigo + precoPromocional;
            arquivoExportacao.WriteLine(linha);
        }
    }
}
