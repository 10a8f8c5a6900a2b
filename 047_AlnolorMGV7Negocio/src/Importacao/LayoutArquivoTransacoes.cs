/*
 * Exports one sale transaction per line as fixed-width fields. Each field is followed by the
 * separator given to the constructor, including the last. Numbers are formatted with the current
 * culture's decimal separator. Import is refused, and LeLinha always throws.
 */
using System;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoTransacoes : ILayoutArquivo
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

        public LayoutArquivoTransacoes(string caractereSeparador)
        {
            this.caractereSeparador = caractereSeparador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string LinhaExportacao = string.Empty;
            // Operator name and description are padded and then cut, so they always take exactly
            // 12 and 25 characters. Numeric fields are only padded and grow when a value has more
            // digits than its format.
            TransacaoBalancaTO transacao = (TransacaoBalancaTO)TOParaTransformar;

            //DECLARAÇÃO DOS CAMPOS
            string nomeOperator = transacao.NomeOperador.PadRight(12, ' ').Substring(0, 12) + caractereSeparador;
            string data = transacao.Data.ToString("ddMMyy") + caractereSeparador;
            string hora = transacao.Data.ToString("HHmm") + caractereSeparador;
            string codigoItem = transacao.Item.ToString("000000") + caractereSeparador;
            string descItem = transacao.Descritivo.PadRight(25, ' ').Substring(0, 25) + caractereSeparador;
            string tipoDeVendaItem = transacao.TipoDavenda.ToString() + caractereSeparador;

            string pesoQtde = "";
            // Types 1 and 5 export a count instead of a weight. A quantity of 3 gives 000003,
            // while another type with weight 1.5 gives 01.500 under a period culture.
            if (transacao.TipoDavenda == 1 ||
                transacao.TipoDavenda == 5)
            {
                pesoQtde = transacao.Quantidade.ToString("000000") + caractereSeparador;
            }
            else
            {
                pesoQtde = transacao.Peso.ToString("00.000") + caractereSeparador;
            }

            // A price of 12.3 is written 0012.30, and a value of 10000 or more takes more than
            // four integer digits.
            string precoItem = transacao.Preco.ToString("0000.00") + caractereSeparador;
            string codigoOperator = "000" + caractereSeparador;

            // The code stays 000 unless Operador has text. The value then comes from
            // CodigoDoOperador through Int16, so it must fit that range.
            if (transacao.Operador.Length > 0)
                codigoOperator = Convert.ToInt16(transacao.CodigoDoOperador).ToString("000") + caractereSeparador;


            //DADOS NA ORDEM DE EXIBIÇÃO FINAL
            LinhaExportacao = nomeOperator + data + hora + codigoItem + descItem + tipoDeVendaItem + pesoQtde + precoItem + codigoOperator;
            arquivoExportacao.WriteLine(LinhaExportacao);

        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new Exception("Só exportação...");
        }
    }
}
