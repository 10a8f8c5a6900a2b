/*
 * Exports tares as tab-separated text. EscreveCabecalho writes the four column names, and
 * EscreveLinha writes one tare per line in the same columns, with each field followed by a tab,
 * the last one included. Reading lines is not supported.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.IO;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoTaraAclas : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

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

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string stLinha = string.Empty;

            TaraTO taraTO = (TaraTO)TOParaTransformar;

            string id = taraTO.Codigo;

            // The same Codigo fills the ID column as given and the Name column as a four-digit
            // number, so it must parse as an integer.
            string codigoTara = Convert.ToInt32(taraTO.Codigo).ToString("0000");

            // Valor da tara, eliminando o . e ,
            string valorTara = Convert.ToInt32(taraTO.Tara.ToString().Replace(".", "").Replace(",", "")).ToString("0000");

            StringBuilder linha = new StringBuilder();
            linha.AppendFormat("{0}\t", id);
            linha.AppendFormat("{0}\t", codigoTara);
            // The Type column is always 0.
            linha.AppendFormat("{0}\t", 0);
            // valorTara removes dots and commas from the tare's text before parsing it, so a text
            // of 0,250 is written as 0250.
            linha.AppendFormat("{0}\t", valorTara);

            arquivoExportacao.WriteLine(linha.ToString());
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new NotSupportedException();
        }

        public void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            StringBuilder linha = new StringBuilder();
            linha.AppendFormat("{0}\t", "ID");
            linha.AppendFormat("{0}\t", "Name");
            linha.AppendFormat("{0}\t", "Type");
            linha.AppendFormat("{0}\t", "Value");

            arquivoExportacao.WriteLine(linha.ToString());
        }
    }
}
