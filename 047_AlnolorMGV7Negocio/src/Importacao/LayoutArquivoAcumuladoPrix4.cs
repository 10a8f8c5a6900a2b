/*
 * Turns a batch of accumulated sales totals into text lines for an export file, one line per
 * AcumuladoTO, with fields in this order: department, item code, unit price, then daily and
 * monthly transaction counts, weights and amounts. EscreveLinha drives the work: it calls one
 * Seleciona helper per field in a fixed order, then either joins the pieces with a separator or
 * simply concatenates them as padded fields. The price fields depend on the TrabalharCentavos
 * setting. That setting comes from a configuration object loaded from the database once, on first
 * use, with the connection and business unit held by this instance.
 */
using System.Data.SqlClient;
using System.IO;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoAcumuladoPrix4 : ILayoutArquivo
    {
        #region Atributos
        private SqlConnection conexaoBD;
        /// <summary>
        /// Cache behind ConfiguracaoApp; it stays null until the first price field is formatted.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private LogErroImportacao FLogErro; 
        #endregion

        #region Construtores
        /// <summary>
        /// The unit number is only read when the configuration is first loaded, so changing it
        /// afterwards has no effect on the export.
        /// </summary>
        public LayoutArquivoAcumuladoPrix4(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        #region Propriedades
        public int NumeroUnidadeNegocio { get; set; }
        public SqlConnection ConexaoBD { get => conexaoBD; set => conexaoBD = value; }
        /// <summary>
        /// Lazy loader: the first read builds and loads the configuration, and every later read
        /// reuses it. ConexaoBD must therefore be set before EscreveLinha formats its first price.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    // The connection is assigned before CarregaConfiguracaoAtual because the load
                    // reads the current configuration through it.
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }
        public LogErroImportacao LogErro { get => FLogErro; set => FLogErro = value; }
        #endregion

        #region Metodos
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Writes one line per entry of ListaAcumulados, so an empty list writes nothing. The cast
        /// throws InvalidCastException if the object passed in is not an ExportarAcumuladosTO.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string separador = Delimitador.PontoEVirgula.ToString();
            ExportarAcumuladosTO exportarAcumuladosTO = (ExportarAcumuladosTO) TOParaTransformar;
            foreach (AcumuladoTO acumulado in exportarAcumuladosTO.ListaAcumulados)
            {
                // The flag belongs to the export object, so every line in one call uses the same
                // style: all separated, or all concatenated.
                if (exportarAcumuladosTO.SeparadorPontoVirgula)
                {

                    linha = SelecionaDepartamento(acumulado) + separador;
                    linha = linha + SelecionaCodigoItem(acumulado) + separador;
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
                    linha += SelecionaPreco(acumulado);
                    linha += SelecionaTransacoesDiarias(acumulado);
                    linha += SelecionaPesoDiario(acumulado);
                    linha += SelecionaPrecoDiario(acumulado);
                    linha += SelecionaTransacoesMensal(acumulado);
                    linha += SelecionaPesoMensal(acumulado);
                    linha += SelecionaPrecoMensal(acumulado);
                }
                // WriteLine adds the writer's newline, so each accumulated item ends up on its own
                // line.
                arquivoExportacao.WriteLine(linha);
            }
        }

        private string SelecionaDepartamento(AcumuladoTO acumulado)
        {
            // Pads the department code to at least two digits, so 5 becomes "05". PadLeft never
            // truncates, so 123 stays "123".
            return acumulado.Item.CodDepartamento.ToString().PadLeft(2, '0');
        }

        private string SelecionaCodigoItem(AcumuladoTO acumulado)
        {
            // Zero-pads the item code to six characters, so "42" becomes "000042".
            return acumulado.Item.Codigo.PadLeft(6, '0');
        }

        private string SelecionaPreco(AcumuladoTO acumulado)
        {
            string preco;
            // With cents, the price keeps two decimals, so 12.5 gives "0012.50". In a culture with
            // a decimal comma, Replace turns "0012,50" into the same result.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = string.Format("{0:0000.00}", acumulado.Item.Preco).Replace(",", ".");
            }
            else
            {
                // Without cents, decimal.ToInt32 drops the fraction toward zero, so 12.99 becomes
                // 12. The result is padded with spaces, not zeros, giving "     12".
                preco = decimal.ToInt32(acumulado.Item.Preco).ToString().PadLeft(7);
            }
            return preco;
        }

        private string SelecionaTransacoesDiarias(AcumuladoTO acumulado)
        {
            // Zero-pads the daily transaction count to four digits, so 7 becomes "0007".
            return acumulado.TransacoesDiario.ToString().PadLeft(4, '0');
        }

        private string SelecionaPesoDiario(AcumuladoTO acumulado)
        {
            // Seven integer digits and three decimals, so a weight of 1.5 becomes "0000001.500".
            // The Replace turns a culture's decimal comma into a dot.
            string pesoDiario = string.Format("{0:0000000.000}",  acumulado.PesoDiario);
            return pesoDiario.Replace(",", ".");
        }

        private string SelecionaPrecoDiario(AcumuladoTO acumulado)
        {
            string precoDiario;

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // With cents, the daily amount has nine integer digits and two decimals, so 150.2
                // becomes "000000150.20".
                precoDiario = string.Format("{0:000000000.00}",  acumulado.PrecoDiario).Replace(",", ".");
            }
            else          
            {
                // Without cents, the value is truncated to an integer and zero-padded to twelve
                // digits, unlike the unit price, which is padded with spaces.
                precoDiario = decimal.ToInt32(acumulado.PrecoDiario).ToString().PadLeft(12, '0');
            }
            return precoDiario;
        }

        private string SelecionaTransacoesMensal(AcumuladoTO acumulado)
        {
            return acumulado.TransacoesMensal.ToString().PadLeft(4, '0');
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
                precoMensal = string.Format("{0:000000000.00}",  acumulado.PrecoMensal).Replace(",", ".");
            }
            else
            {
                precoMensal = decimal.ToInt32(acumulado.PrecoMensal).ToString().PadLeft(12, '0');
            }
            return precoMensal;
        }
        #endregion
    }
}
