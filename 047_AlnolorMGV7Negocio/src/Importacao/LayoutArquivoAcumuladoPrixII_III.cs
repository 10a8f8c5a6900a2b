/*
 * Writes accumulated sales totals to an export file as comma-separated lines, one per AcumuladoTO.
 * The fields are: item code, a twenty-character description, unit price, daily weight and amount,
 * then monthly weight and amount. Each field comes from its own Seleciona helper, called in that
 * order by EscreveLinha. The price fields switch format on TrabalharCentavos, read from a
 * configuration that is loaded from the database the first time a price is formatted.
 */
using System.Data.SqlClient;
using System.IO;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoAcumuladoPrixII_III : ILayoutArquivo
    {
        #region Atributos
        private SqlConnection conexaoBD;
        /// <summary>
        /// Lazily filled cache of the configuration; null until the first price field is needed.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private LogErroImportacao FLogErro;
        #endregion

        #region Construtores
        public LayoutArquivoAcumuladoPrixII_III(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        } 
        #endregion

        #region Propriedades
        public int NumeroUnidadeNegocio { get; set; }
        public SqlConnection ConexaoBD { get => conexaoBD; set => conexaoBD = value; }
        /// <summary>
        /// Builds, connects and loads the configuration on first access only. ConexaoBD and
        /// NumeroUnidadeNegocio must be set before then, because later changes are ignored.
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

        #region Metodos
        /// <summary>
        /// Unlike the other layouts, there is no fixed-width option: every line is comma-separated.
        /// Nothing is written when ListaAcumulados is empty.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            // Because a comma separates fields, the numeric helpers replace any decimal comma with
            // a dot, so that a number never splits into two fields.
            string separador = ','.ToString();
            ExportarAcumuladosTO exportarAcumuladosTO = (ExportarAcumuladosTO)TOParaTransformar;
            foreach (AcumuladoTO acumulado in exportarAcumuladosTO.ListaAcumulados)
            {
                linha = SelecionaCodigoItem(acumulado) + separador;
                linha = linha + SelecionaDescritivoItem(acumulado) + separador;
                linha = linha + SelecionaPreco(acumulado) + separador;
                linha = linha + SelecionaPesoDiario(acumulado) + separador;
                linha = linha + SelecionaPrecoDiario(acumulado) + separador;
                linha = linha + SelecionaPesoMensal(acumulado) + separador;
                linha += SelecionaPrecoMensal(acumulado);

                arquivoExportacao.WriteLine(linha);
            }
        }

        private string SelecionaCodigoItem(AcumuladoTO acumulado)
        {
            // Zero-pads to six characters, so "42" becomes "000042"; longer codes are kept whole.
            return acumulado.Item.Codigo.PadLeft(6, '0');
        }

        private string SelecionaDescritivoItem(AcumuladoTO acumulado)
        {
            // Each "$#$" in the description becomes a space before sizing. For example,
            // "ABC$#$DEF" becomes "ABC DEF".
            string descricao = acumulado.Item.Descricao.Replace("$#$", " ");
            // Padding to twenty and then taking twenty characters makes the field exactly twenty
            // wide: short text is filled with spaces and longer text is cut.
            return descricao.PadRight(20, ' ').Substring(0, 20);
        }

        private string SelecionaPreco(AcumuladoTO acumulado)
        {
            string preco;
            // With cents, the price is formatted as "0000.00", so 3.5 becomes "0003.50".
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = string.Format("{0:0000.00}", acumulado.Item.Preco).Replace(",",".");
            }
            else
            {
                // Without cents, the fraction is dropped toward zero and the number is
                // right-aligned with spaces in seven characters, so 3.5 becomes "      3".
                preco = decimal.ToInt32(acumulado.Item.Preco).ToString().PadLeft(7);
            }
            return preco;
        }

        private string SelecionaPesoDiario(AcumuladoTO acumulado)
        {
            // Three decimals after seven integer digits, so 0.75 becomes "0000000.750".
            string pesoDiario = string.Format("{0:0000000.000}",  acumulado.PesoDiario);
            return pesoDiario.Replace(",", ".");
        }

        private string SelecionaPrecoDiario(AcumuladoTO acumulado)
        {
            string precoDiario;

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // Two decimals after nine integer digits, so 80 becomes "000000080.00".
                precoDiario = string.Format("{0:000000000.00}",  acumulado.PrecoDiario).Replace(",", ".");
            }
            else          
            {
                // Without cents, the amount is truncated and zero-padded to twelve digits, so 80.9
                // becomes "000000000080".
                precoDiario = decimal.ToInt32(acumulado.PrecoDiario).ToString().PadLeft(12, '0');
            }
            return precoDiario;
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

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new System.Exception("The method or operation is not implemented.");
        } 
        #endregion
    }
}
