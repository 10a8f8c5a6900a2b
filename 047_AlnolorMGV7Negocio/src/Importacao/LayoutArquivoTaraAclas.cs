/*
 * Writes tare records as tab-separated lines, with EscreveCabecalho supplying the matching ID,
 * Name, Type and Value header. Every field, including the last, is followed by a tab, and the Type
 * column is always 0. Reading is not implemented.
 */
using System;
using System.Text;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.IO;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoTaraAclas : ILayoutArquivo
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

        #endregion

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string LinhaExportacao = string.Empty;
            TaraTO tara = (TaraTO)TOParaTransformar;

            string idTara = tara.Codigo;
            // The name column is the code again, parsed as a number and zero-padded to four
            // digits. Code "7" gives ID 7 and name 0007, and a non-numeric code throws here.
            string nomeTara = Convert.ToInt32(tara.Codigo).ToString("0000");
            // Every "." and "," is removed from the tare's text and the digits are kept as an
            // integer, so the scale depends on the decimals shown. "1,5" is written 0015 and
            // "1,50" is written 0150.
            string valorTara = Convert.ToInt32(tara.Tara.ToString().Replace(".", "").Replace(",", "")).ToString("0000");

            StringBuilder linha = new StringBuilder();
            linha.AppendFormat("{0}\t", idTara);
            linha.AppendFormat("{0}\t", nomeTara);
            linha.AppendFormat("{0}\t", 0);
            linha.AppendFormat("{0}\t", valorTara);
            arquivoExportacao.WriteLine(linha.ToString());

        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new NotImplementedException();
        }

        public void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            var linha = new StringBuilder();
            linha.AppendFormat("{0}\t", "ID");
            linha.AppendFormat("{0}\t", "Name");
            linha.AppendFormat("{0}\t", "Type");
            linha.AppendFormat("{0}\t", "Value");

            arquivoExportacao.WriteLine(linha.ToString());
        }
    }
}
