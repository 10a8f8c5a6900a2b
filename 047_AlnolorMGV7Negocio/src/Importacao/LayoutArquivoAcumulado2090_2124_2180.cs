/*
 * Export-only layout that writes accumulated item totals as comma-separated lines, one for each
 * AcumuladoTO in the ExportarAcumuladosTO passed to EscreveLinha. Each line holds the code,
 * description, price, daily weight and monthly weight. The price format depends on the
 * TrabalharCentavos setting of a configuration that is loaded once, lazily. LeLinha always throws.
 */
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoAcumulado2090_2124_2180 : ILayoutArquivo
    {
        #region Propriedades

        public int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoAcumulado2090_2124_2180(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                // Loaded on first use with the connection current at that moment and then cached,
                // so setting ConexaoBD after the first price is formatted has no effect on it.
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        #region ILayoutArquivo

        private SqlConnection conexaoBD;

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        #endregion

        #endregion

        #region ILayoutArquivo implementation

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string delimitador = ','.ToString();
            ExportarAcumuladosTO exportarAcumulados = (ExportarAcumuladosTO)TOParaTransformar;
            

            foreach (AcumuladoTO item in exportarAcumulados.ListaAcumulados)
            {
                // Example: code "12", description "Pao$#$Frances", price 3.5 with cents, daily
                // 1.25 and monthly 30 give "000012,Pao Frances
                // ,0003.50,0000001.250,0000030.000".
                linha = SelecionaCodigoItem(item) + delimitador;
                linha += SelecionaDescritivoItem(item) + delimitador;
                linha += SelecionaPreco(item) + delimitador;
                linha += SelecionaPesoDiario(item) + delimitador;
                linha += SelecionaPesoMensal(item);

                arquivoExportacao.WriteLine(linha);
            }
        }

        private string SelecionaCodigoItem(AcumuladoTO acumulado)
        {
            return acumulado.Item.Codigo.PadLeft(6, '0'); 
        }

        private string SelecionaDescritivoItem(AcumuladoTO acumulado)
        {
            // The "$#$" marker becomes a space, then the text is padded or cut to exactly 20
            // characters.
            string descricao = acumulado.Item.Descricao.Replace("$#$", " ");
            return descricao.PadRight(20, ' ').Substring(0, 20); 
        }

        private string SelecionaPreco(AcumuladoTO acumulado)
        {
            string valor;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // Replacing the comma keeps the decimal mark a dot under cultures that use a
                // comma, so it cannot clash with the field delimiter. A price of 10000 or more
                // makes the field wider.
                valor = string.Format("{0:0000.00}", acumulado.Item.Preco).Replace(",", ".");
            }
            else
            {
                // Without cents the price is truncated toward zero and right-aligned in 7
                // characters; for example, 12.9 becomes "     12".
                valor = decimal.ToInt32(acumulado.Item.Preco).ToString().PadLeft(7);
            }
            
            return valor;
        }
        private string SelecionaPesoDiario(AcumuladoTO acumulado)
        {
            // Seven integer digits and three decimals, e.g. 1.25 becomes 0000001.250; larger
            // values make the field wider.
            string valor = string.Format("{0:0000000.000}", acumulado.PesoDiario);
            return valor.Replace(",", ".");
        }

        private string SelecionaPesoMensal(AcumuladoTO acumulado)
        {
            string valor = string.Format("{0:0000000.000}", acumulado.PesoMensal);
            return valor.Replace(",", ".");
        }

        #region ILayoutArquivo

        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            //Não Implementado!!! Não faz a Leitura!!!
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
