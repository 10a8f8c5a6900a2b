/*
 * Reads and writes the fixed-width promotional-price line: six characters of item code, then six
 * digits of price. LeLinha validates a line into an ItemTO; when it raises an ImportarException it
 * logs it through LogErro and returns null. EscreveLinha builds the same layout back, scaling the
 * price by the cents setting. ConexaoBD must be set before the configuration is first read,
 * because it is loaded lazily on that connection.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoPrecoPromocional : ILayoutArquivo
    {
        LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        private int _NumeroUnidadeNegocio;

        public int NumeroUnidadeNegocio
        {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        /// <summary>
        /// Loaded once on first use through CarregaConfiguracaoAtual. Later changes to the stored
        /// configuration are not seen by this instance.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
          get
          {
            if (FConfiguracaoApp == null)
            {
              FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
              FConfiguracaoApp.Conexao = this.ConexaoBD;
              FConfiguracaoApp.CarregaConfiguracaoAtual();
            }
            return FConfiguracaoApp;
          }
        }

        private ItemNegocio _ItemNegocio;
        public ItemNegocio itemNegocio
        {
            get
            {
                if (_ItemNegocio == null)
                {
                    _ItemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    _ItemNegocio.Conexao = this.ConexaoBD;
                }
                return _ItemNegocio;
            }
        }

        public LayoutArquivoPrecoPromocional(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");
            ItemTO pp = new ItemTO();
            try
            {
                // The code is the first six characters, padded so short lines do not throw. It
                // must be all digits and at least 1, so "000000" is rejected with 58508.
                pp.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (!regex.IsMatch(pp.Codigo))
                {
                    throw new ImportarException("58501", pp.Codigo);
                }

                if (Convert.ToInt32(pp.Codigo) < 1)
                {
                    throw new ImportarException("58508", pp.Codigo);
                }

                // Leading zeros are removed, so "000123" becomes "123".
                pp.Codigo = pp.Codigo.TrimStart('0');
                // The price is characters 6 to 11. Only trailing spaces are trimmed, so a leading
                // space fails the digit check with 58502.
                string valor = linha.PadRight(12, ' ').Substring(6, 6).TrimEnd(' ');
                if (pp.Codigo.Length == 0)
                {
                    throw new ImportarException("58507", pp.Codigo);
                }

                if (valor.Length == 0)
                {
                    // A blank price field gives 0 and skips the length check below.
                    pp.PrecoPromocional = 0;
                }
                else
                {
                  if (!regex.IsMatch(valor))
                  {
                    throw new ImportarException("58502", pp.Codigo);
                  }
                  pp.PrecoPromocional = Convert.ToDecimal(valor);

                  // Lines longer than twelve characters are rejected with 58504, but only when a
                  // price is present.
                  if (linha.Length > 12)
                  {
                    throw new ImportarException("58504", pp.Codigo);
                  }
                }
            }
            catch (ImportarException ie)
            {
                // LogErro must be assigned before any rejected line reaches this point.
                LogErro.GravaLogErro(ie.Message, new string[] { ie.InfoAuxiliar});
                return null;
            }

            return pp;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = String.Empty;
            ItemTO itemTO = (ItemTO)TOParaTransformar;

            // The code is written zero-padded to six digits, so 123 becomes "000123".
            string codigoItem = Convert.ToInt32(itemTO.Codigo).ToString("000000");
            string precoPromocional;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
              // In cents mode 12.50 becomes 1250 and is written as "001250".
              precoPromocional = (itemTO.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                // Math.Round uses its default round-half-to-even rule, so 12.5 is written as
                // "000012".
                precoPromocional = Math.Round(itemTO.PrecoPromocional).ToString().PadLeft(6, '0');
            }
            linha = codigoItem + precoPromocional;
            arquivoExportacao.WriteLine(linha);
        }
    }
}
