/*
 * Exports weighing transactions, one line each, with every field followed by the separator given
 * to the constructor, the last one included. Text fields are padded or cut to fixed widths, and
 * numbers are zero-padded. LeLinha throws, because this layout is only written.
 */
using System;
using System.Data.SqlClient;
using System.IO;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoTransacoes : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        private string caractereSeparador;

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
        public string CaractereSeparador
        {
            get
            {
                return caractereSeparador;
            }
        }

        public LayoutArquivoTransacoes(string caractereSeparador)
        {
            this.caractereSeparador = caractereSeparador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string stLinha = string.Empty;

            TransacaoBalancaTO transBalancaTO = (TransacaoBalancaTO)TOParaTransformar;

            // The operator name is forced to exactly 12 characters, and the description below is
            // forced to 25.
            string operador = transBalancaTO.NomeOperador.PadRight(12, ' ').Substring(0, 12) + caractereSeparador;
            string dataEmbalagem = transBalancaTO.Data.ToString("ddMMyy") + caractereSeparador;
            // dataValidade holds the hour and minute of Data in HHmm form, placed right after the
            // ddMMyy date taken from the same value.
            string dataValidade = transBalancaTO.Data.ToString("HHmm") + caractereSeparador;
            string numeroItem = transBalancaTO.Item.ToString("000000") + caractereSeparador;
            string descritivo = transBalancaTO.Descritivo.PadRight(25, ' ').Substring(0, 25) + caractereSeparador;
            string tipoVenda = transBalancaTO.TipoDavenda.ToString() + caractereSeparador;
            string qtdOuPeso;        
            // Sale types 1 and 5 write the quantity as six digits. Every other type writes the
            // weight with three decimals, using the current culture's decimal separator.
            if ((transBalancaTO.TipoDavenda == 1) || (transBalancaTO.TipoDavenda == 5))
                qtdOuPeso = transBalancaTO.Quantidade.ToString("000000") + caractereSeparador;
            else
                qtdOuPeso = transBalancaTO.Peso.ToString("00.000") + caractereSeparador;
            // Also culture-dependent: 12.5 is written as 0012.50, with the culture's separator.
            string preco =  transBalancaTO.Preco.ToString("0000.00") + caractereSeparador;
            string codOperador = "000" + caractereSeparador;
            // An empty Operador keeps "000". Otherwise it must be a number within Int16 range,
            // which is rewritten as three digits, so "7" becomes "007".
            if (transBalancaTO.Operador.Length > 0)
            {
                // Se transacao tiver um operador no formato antigo, tem que ser feito um tratamento, para o formato aceito pela View
                codOperador = Convert.ToInt16(transBalancaTO.Operador).ToString("000") + caractereSeparador;
            }

            stLinha = operador + dataEmbalagem + dataValidade + numeroItem + descritivo + tipoVenda + qtdOuPeso + preco + codOperador;

            arquivoExportacao.WriteLine(stLinha);
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new Exception("Só exportação...");
        }
    }
}
