/*
 * Writes tab-separated extra-information rows for an Aclas export, pairing each item code with the
 * text of the extra information it references. EscreveLinha looks up the text once per
 * extra-information code through a lazily created InformacaoExtraNegocio. It caches the text in
 * ListaIEExportados, so items sharing a code reuse it. EscreveCabecalho writes the matching PLUID
 * and Value header. ConexaoBD must be set before the first EscreveLinha, because the lookup object
 * captures it then. Reading lines is not supported.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Descrição do layout de arquivo:
    /// - InformaçaoExtra no ACLAS
    /// </summary>
    public partial class LayoutArquivoInformacaoExtraAclas : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        /// <summary>
        /// Lista de códigos que já foram gravados, para evitar duplicidades na lista de exportação.
        /// </summary>
        private Dictionary<int, string> ListaIEExportados;

        public LayoutArquivoInformacaoExtraAclas(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
            ListaIEExportados = new Dictionary<int, string>();
        }

        #region ILayoutArquivo Members

        public LogErroImportacao LogErro { get { return FLogErro; } set { FLogErro = value; } }
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        private int NumeroUnidadeNegocio { get; set; }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            var itemTO = (ItemTO)TOParaTransformar;
            InformacaoExtraTO ieTO = null;
            string informacaoExtra = string.Empty;
            string codigo = itemTO.CodigoInt.ToString();

            // A cached code still produces a row for every item; the cache only saves the lookup.
            if (!ListaIEExportados.ContainsKey((int)itemTO.CodInfoExtra))
            {
                // When nothing is found the code is not cached, so the lookup is tried again for
                // the next item with the same code.
                ieTO = InfExtraNegocio.SelecionaPorCodigo((int)itemTO.CodInfoExtra);

                if (ieTO != null)
                {
                    // Text is cut to its first 1000 characters before trimming, so the stored
                    // value never exceeds 1000 characters.
                    if (ieTO.InformacaoExtra.Length > 1000)
                    {
                        informacaoExtra = ieTO.InformacaoExtra.Substring(0, 1000).Trim();
                    }
                    else
                    {
                        informacaoExtra = ieTO.InformacaoExtra.Trim();
                    }

                    ListaIEExportados.Add((int)itemTO.CodInfoExtra, informacaoExtra);
                }
            }
            else
            {
                informacaoExtra = ListaIEExportados[(int)itemTO.CodInfoExtra];
            }

            // Blank text, including text that was only whitespace, produces no row even though it
            // is cached.
            if (informacaoExtra != string.Empty)
            {
                string linhaExportacao = string.Empty;
                var informacao = new StringBuilder();
                const char tabulacao = '\t';
                // Each value is followed by a tab, matching the two header columns.
                informacao.AppendFormat("{0}" + tabulacao, codigo);
                informacao.AppendFormat("{0}" + tabulacao, informacaoExtra);
                linhaExportacao = informacao.ToString();
                arquivoExportacao.WriteLine(linhaExportacao);
            }
        }
   
        private InformacaoExtraNegocio _IENegocio;
        private InformacaoExtraNegocio InfExtraNegocio
        {
            get
            {
                if (_IENegocio == null)
                {
                    // Created once with the connection and business unit current at first use;
                    // later changes to ConexaoBD are not seen.
                    _IENegocio = new InformacaoExtraNegocio();
                    _IENegocio.Conexao = ConexaoBD;
                    _IENegocio.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
                }
                return _IENegocio;
            }
        }

        #endregion

        /// <summary>
        /// Escreve o cabeçalho
        /// </summary>
        public void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            StringBuilder linhaCabecalho = new StringBuilder();
            const char tabulacao = '\t';
            linhaCabecalho.AppendFormat("{0}" + tabulacao, "PLUID");
            linhaCabecalho.AppendFormat("{0}" + tabulacao, "Value");
            arquivoExportacao.WriteLine(linhaCabecalho.ToString());
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new NotSupportedException();
        }
    }
}
