/*
 * Exports item extra information as tab-separated lines: a header written by EscreveCabecalho,
 * then the item's numeric code and its text for each item passed to EscreveLinha. The text is
 * fetched by CodInfoExtra through an InformacaoExtraNegocio created on first use. It is cut to
 * 1000 characters, trimmed, and cached per code, so items sharing a text cause a single database
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnolor.MGV6.Comuns.TOs;
using System.IO;
using Alnolor.Componentes;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoInformacaoExtraAclas : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        /// <summary>
        /// Cache of prepared texts keyed by extra-information code. Codes whose record is not found
        /// are never added, so they are looked up again each time.
        /// </summary>
        private Dictionary<int, string> ListaIEExportados;
        private InformacaoExtraNegocio _IENegocio;

        public LayoutArquivoInformacaoExtraAclas(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
            ListaIEExportados = new Dictionary<int, string>();
        }

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        private int NumeroUnidadeNegocio { get; set; }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO item = (ItemTO)TOParaTransformar;
            InformacaoExtraTO IETO = null;
            string informacaoExtra = string.Empty;
            string codItemToStr = item.CodigoInt.ToString();

            // CodInfoExtra.Value throws when the item has no extra-information code, so only items
            // that have one may be passed in.
            if (!ListaIEExportados.ContainsKey(item.CodInfoExtra.Value))
            {
                IETO = InfExtraNegocio.SelecionaPorCodigo(item.CodInfoExtra.Value);

                if (IETO != null)
                {
                    // The text is truncated before trimming. For example, a 1500-character text
                    // keeps its first 1000 characters, and trailing spaces among those are then
                    // removed.
                    if (IETO.InformacaoExtra.Length > 1000)
                        informacaoExtra = IETO.InformacaoExtra.Substring(0, 1000).Trim();
                    else
                        informacaoExtra = IETO.InformacaoExtra.Trim();

                    ListaIEExportados.Add(item.CodInfoExtra.Value, informacaoExtra);
                }
            }
            else
            {
                informacaoExtra = ListaIEExportados[item.CodInfoExtra.Value];
            }

            // No line is written when the record is missing or the trimmed text is empty.
            if (informacaoExtra != string.Empty)
            {
                StringBuilder linha = new StringBuilder();
                linha.AppendFormat("{0}\t", codItemToStr);
                linha.AppendFormat("{0}\t", informacaoExtra);
                arquivoExportacao.WriteLine(linha.ToString());
            }
        }

        /// <summary>
        /// Created on first use with the connection and unit current at that moment, so ConexaoBD
        /// must be set before the first write.
        /// </summary>
        private InformacaoExtraNegocio InfExtraNegocio
        {
            get
            {
                if (_IENegocio == null)
                {
                    _IENegocio = new InformacaoExtraNegocio();
                    _IENegocio.Conexao = ConexaoBD;
                    _IENegocio.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
                }
                return _IENegocio;
            }
        }
        /// <summary>
        /// Le a linha que esta sendo processada e da um new em um objeto AbstractTO onde o 
        /// e sabido com certeza qual e a classe concreta do objeto.
        /// Na sobrecarga deste metodo atraves dos layouts especificos deve ser implementado
        /// o parse que identifica os dados na linha.
        /// </summary>
        /// <param name="linha">linha atual do arquivo</param>
        /// <returns></returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // This layout is export-only; reading is not supported.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Column names follow the order written by EscreveLinha: item code, then text.
        /// </summary>
        public void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            StringBuilder linha = new StringBuilder();
            linha.AppendFormat("{0}\t", "PLUID");
            linha.AppendFormat("{0}\t", "Value");
            arquivoExportacao.WriteLine(linha.ToString());
        }
    }
}
