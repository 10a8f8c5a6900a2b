/*
 * Builds export lines for accumulated sales totals, one line per AcumuladoTO. The layout is like
 * the other accumulated-totals layouts, but it adds a sale-type field after the item code and
 * widens both transaction counts to six digits. EscreveLinha calls the Seleciona helpers in a
 * fixed order and either separates the fields or concatenates them. The three price fields consult
 * TrabalharCentavos through a configuration loaded lazily from ConexaoBD and NumeroUnidadeNegocio.
 * Weights and amounts are formatted with fixed digit patterns and have any decimal comma turned
 * into a dot.
 */
using System.Data.SqlClient;
using System.IO;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoAcumuladoPrix4_5 : ILayoutArquivo
    {
        #region Atributos
        private SqlConnection conexaoBD;
        /// <summary>
        /// Holds the configuration after the first load; null until then.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private LogErroImportacao FLogErro;
        #endregion

        #region Propriedades
        public int NumeroUnidadeNegocio { get; set; }

        public SqlConnection ConexaoBD { get => conexaoBD; set => conexaoBD = value; }

        /// <summary>
        /// On first access, builds the configuration for the stored business unit, gives it the
        /// connection and loads it; later accesses return the cached instance. A connection
        /// assigned after that first access is never used.
        /// </summary>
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

        public LogErroImportacao LogErro { get => FLogErro; set => FLogErro = value; }
        #endregion

        #region Construtores

        /// <summary>
        /// Only the business unit is captured here; ConexaoBD must be set separately before the
        /// first line is written.
        /// </summary>
        public LayoutArquivoAcumuladoPrix4_5(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Every accumulated item produces exactly one line. No lines are written for an empty
        /// list.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string separador = Delimitador.PontoEVirgula.ToString();
            // A direct cast, so passing any other AbstractTO throws InvalidCastException before
            // anything is written.
            ExportarAcumuladosTO exportarAcumuladosTO = (ExportarAcumuladosTO)TOParaTransformar;

            foreach (AcumuladoTO acumulado in exportarAcumuladosTO.ListaAcumulados)
            {
                // The separated and concatenated branches emit the same ten fields in the same
                // order; only the separator differs.
                if (exportarAcumuladosTO.SeparadorPontoVirgula)
                {
                    linha = SelecionaDepartamento(acumulado) + separador;
                    linha = linha + SelecionaCodigoItem(acumulado) + separador;
                    linha = linha + SelecionaTipoVenda(acumulado) + separador;
                    linha = linha + SelecionaPreco(acumulado) + separador;
                    linha = linha + SelecionaTransacoesDiarias(acumulado) + separador;
                    linha = linha + SelecionaPesoDiario(acumulado) + separador;
                    linha = linha + SelecionaPrecoDiario(acumulado) + separador;
                    linha = linha + SelecionaTransacoesMensal(acumulado) + separador;
                    linha = linha + SelecionaPesoMensal(acumulado) + separador;
                    linha += SelecionaPrecoMensal(acumulado);
                }
                else
                {
                    linha = SelecionaDepartamento(acumulado);
                    linha += SelecionaCodigoItem(acumulado);
                    linha += SelecionaTipoVenda(acumulado);
                    linha += SelecionaPreco(acumulado);
                    linha += SelecionaTransacoesDiarias(acumulado);
                    linha += SelecionaPesoDiario(acumulado);
                    linha += SelecionaPrecoDiario(acumulado);
                    linha += SelecionaTransacoesMensal(acumulado);
                    linha += SelecionaPesoMensal(acumulado);
                    linha += SelecionaPrecoMensal(acumulado);
                }
                // The line is rebuilt from scratch on each pass, because the first assignment in
                // either branch overwrites the previous value.
                arquivoExportacao.WriteLine(linha);
            }
        }

        private string SelecionaDepartamento(AcumuladoTO acumulado)
        {
            return acumulado.Item.CodDepartamento.ToString().PadLeft(2, '0');
        }

        private string SelecionaCodigoItem(AcumuladoTO acumulado)
        {
            // Zero-pads to six characters; a longer code passes through whole, because PadLeft
            // never shortens a string.
            return acumulado.Item.Codigo.PadLeft(6, '0');
        }

        private string SelecionaTipoVenda(AcumuladoTO acumulado)
        {
            // Writes the decimal text of TipoVenda.GetHashCode() without padding, so this field's
            // width follows the number of digits.
            return acumulado.Item.TipoVenda.GetHashCode().ToString();
        }

        private string SelecionaPreco(AcumuladoTO acumulado)
        {
            string preco;
            // TrabalharCentavos picks between a two-decimal price, for example 12.5 as "0012.50",
            // and a whole-number price padded with spaces to width seven.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = string.Format("{0:0000.00}", acumulado.Item.Preco).Replace(",", ".");
            }
            else
            {
                // decimal.ToInt32 truncates toward zero, so 9.99 is written as "      9".
                preco = decimal.ToInt32(acumulado.Item.Preco).ToString().PadLeft(7);
            }
            return preco;
        }

        private string SelecionaTransacoesDiarias(AcumuladoTO acumulado)
        {
            // Six digits here, so 7 transactions become "000007".
            return acumulado.TransacoesDiario.ToString().PadLeft(6, '0');
        }

        private string SelecionaPesoDiario(AcumuladoTO acumulado)
        {
            // A weight of 2.25 becomes "0000002.250". A value with more than seven integer digits
            // prints them all, making the field longer.
            string pesoDiario = string.Format("{0:0000000.000}",  acumulado.PesoDiario);
            return pesoDiario.Replace(",", ".");
        }

        private string SelecionaPrecoDiario(AcumuladoTO acumulado)
        {
            string precoDiario;

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // Nine integer digits and two decimals, so 1234.5 becomes "000001234.50" after any
                // decimal comma is replaced.
                precoDiario = string.Format("{0:000000000.00}", acumulado.PrecoDiario).Replace(",", ".");
            }
            else
            {
                // Truncated to an integer and zero-padded to twelve, so 1234.5 becomes
                // "000000001234".
                precoDiario = decimal.ToInt32(acumulado.PrecoDiario).ToString().PadLeft(12, '0');
            }
            return precoDiario;
        }

        private string SelecionaTransacoesMensal(AcumuladoTO acumulado)
        {
            // Monthly count zero-padded to six digits, matching the daily count.
            return acumulado.TransacoesMensal.ToString().PadLeft(6, '0');
        }

        private string SelecionaPesoMensal(AcumuladoTO acumulado)
        {
            string pesoMensal =  string.Format("{0:0000000.000}",  acumulado.PesoMensal);
            return pesoMensal.Replace(",", ".");
        }

        private string SelecionaPrecoMensal(AcumuladoTO acumulado)
        {
            string precoMensal;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                precoMensal = string.Format("{0:000000000.00}", acumulado.PrecoMensal).Replace(",", ".");
            }
            else
            {
                precoMensal = decimal.ToInt32(acumulado.PrecoMensal).ToString().PadLeft(12, '0');
            }
            return precoMensal;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
