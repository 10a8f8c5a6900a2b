/*
 * Exports daily transaction totals per operator and item, one line each, in fixed-width fields
 * followed by the constructor's separator. Day, month and two-digit year run together as one
 * ddMMyy field with a single separator after the year. Numbers use the current culture's decimal
 * separator. Reading is not supported, and LeLinha always throws.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.IO;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoTransacoesTotais : ILayoutArquivo
    {
        #region Campos & Property

        private LogErroImportacao FLogErro;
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

        private string caractereSeparador;
        public string CaractereSeparador
        {
            get { return caractereSeparador; }
        }

        #endregion

        public LayoutArquivoTransacoesTotais(string caractereSeparador)
        {
            this.caractereSeparador = caractereSeparador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string LinhaExportacao = string.Empty;
            ExportaTransacoesTotaisTO transaoTot = (ExportaTransacoesTotaisTO)TOParaTransformar;

            //DECLARAÇÃO DOS CAMPOS
            string dataDia = transaoTot.Dia.ToString("00");
            string dataMes = transaoTot.Mes.ToString("00");
            // The year is written relative to 2000 with two digits, which fits 2000 to 2099. Later
            // years give three digits and earlier ones a minus sign, for example -01.
            string dataAno = (transaoTot.Ano - 2000).ToString("00") + caractereSeparador;
            string OperadorCod = transaoTot.CodigoOperador.ToString("000") + caractereSeparador;
            // Operator name and description are padded and then cut to exactly 12 and 25
            // characters. The numeric fields are padded but grow when a value has more digits than
            // its format.
            string Operador = transaoTot.OperadorNome.PadRight(12, ' ').Substring(0, 12) + caractereSeparador;
            string tipoVendaItem = transaoTot.TipoVendaItem.ToString() + caractereSeparador;
            string codigoItem = transaoTot.CodigoItem.ToString("000000") + caractereSeparador;
            string descrItem = transaoTot.DescricaoItem.PadRight(25, ' ').Substring(0, 25) + caractereSeparador;
            string qtdeTransacao = transaoTot.QtdeTransacoes.ToString("000000") + caractereSeparador;

            string pesoQtde = string.Empty;
            // Types 1 and 5 report the summed quantity as a six-digit count, so 42 becomes 000042.
            // Other types report the summed weight, so 2.25 is written 02.250 under a period
            // culture.
            if (transaoTot.TipoVendaItem == 1 ||
                transaoTot.TipoVendaItem == 5)
            {
                pesoQtde = transaoTot.QtdeSomada.ToString("000000") + caractereSeparador;
            }
            else
            {
                pesoQtde = transaoTot.PesoSomado.ToString("00.000") + caractereSeparador;
            }

            // A total of 1234.5 becomes 1234.50, and totals of 10000 or more take more than four
            // integer digits.
            string precoItem = transaoTot.PrecoTotalSomado.ToString("0000.00") + caractereSeparador;

            //DADOS NA ORDEM DE EXIBIÇÃO FINAL
            LinhaExportacao = dataDia + dataMes + dataAno + OperadorCod + Operador + tipoVendaItem + codigoItem + descrItem + qtdeTransacao + pesoQtde + precoItem;
            arquivoExportacao.WriteLine(LinhaExportacao);
        }


        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new Exception("Só exportação...");
        }
    }
}
