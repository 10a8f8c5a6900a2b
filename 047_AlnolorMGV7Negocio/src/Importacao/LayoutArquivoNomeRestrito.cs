/*
 * Reads each line of a fixed-width text file into a NomeRestritoTO and writes such objects back
 * out as lines, using a list of Layout fields built in the constructor. LeLinha creates a fresh
 * entity, pads the line to the summed field width and checks it, then cuts the fields off the left
 * in list order. EscreveLinha joins the field values in that same order. Both methods put their
 * object in _entidade, which the field expressions read, so an instance handles one line at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alnolor.MGV7.Comuns.TOs;
using System.IO;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LayoutArquivoNomeRestrito : ILayoutArquivo
    {
        /// <summary>
        /// Field definitions in file order; their widths add up to the fixed line length, which is
        /// 100 with the single Nome field.
        /// </summary>
        private List<Layout> _layoutArquivo;
        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        SqlConnection conexaoBD;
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

        int _NumeroUnidadeNegocio;
        public int NumeroUnidadeNegocio
        {
            get
            {
                return _NumeroUnidadeNegocio;
            }
            set
            {
                _NumeroUnidadeNegocio = value;
            }
        }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (this.FConfiguracaoApp == null)
                {
                    // Built on first access with the unit number and connection held at that
                    // moment, then loaded once; later changes to ConexaoBD do not reach this
                    // cached instance.
                    this.FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    this.FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return this.FConfiguracaoApp;
            }
        }

        private NomeRestritoNegocio _NomeRestritoNegocio;
        public NomeRestritoNegocio itemNegocio
        {
            get
            {
                if (this._NomeRestritoNegocio == null)
                {
                    // Created on first access, keeping whatever connection ConexaoBD held then.
                    this._NomeRestritoNegocio = new NomeRestritoNegocio(this.NumeroUnidadeNegocio);
                    this._NomeRestritoNegocio.Conexao = ConexaoBD;
                }
                return this._NomeRestritoNegocio;
            }
        }

        private NomeRestritoTO _entidade;

        private LayoutArquivoNomeRestrito()
            : base()
        {
            _layoutArquivo = new List<Layout>();
            // The lambda reads _entidade when it runs, not when the layout is built, so it follows
            // whichever object LeLinha or EscreveLinha assigned last.
            _layoutArquivo.Add(Layout.Cria<string>(() => _entidade.Nome, 100, 116969));
        }

        public LayoutArquivoNomeRestrito(int unidadeNegocio)
            : this()
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            string linhaFormatada = string.Empty;
            _entidade = new NomeRestritoTO();
            ValidaTamanhoDoArquivo(linha, out linhaFormatada);
            BindObject(linhaFormatada);
            return _entidade;
        }

        private void ValidaTamanhoDoArquivo(string linha, out string linhaFormatada)
        {
            var tamanhoTotal = _layoutArquivo.Sum(p => p.Tamanho);

            // Outer blanks are dropped and the text is right-aligned to the full width, so "  ABC
            // " becomes 97 spaces followed by "ABC". PadLeft never shortens, so the check below
            // fails only when the trimmed text is longer than 100 characters.
            linhaFormatada = linha.Trim().PadLeft(tamanhoTotal, ' ');

            if (tamanhoTotal != linhaFormatada.Length)
            {
                throw new ImportarException(116978.ToString(), tamanhoTotal.ToString());
            }
        }

        private void BindObject(string linha)
        {
            foreach (Layout campo in _layoutArquivo)
            {
                string value = linha.Substring(0, campo.Tamanho);

                try
                {
                    campo.SetPropertyValue<NomeRestritoTO>(_entidade, value);
                }
                catch (Exception ex)
                {
                    // A format failure reports the field's own tag, and any other failure reports
                    // a general code; both carry the raw slice.
                    if (ex is FormatException)
                        throw new ImportarException(campo.Tag.ToString(), value);
                    else
                        throw new ImportarException(116821.ToString(), value);
                }
                // Drops the consumed width from the front and trims, so the next field starts at
                // the first non-blank character left. Padding first keeps Remove from running past
                // the end of the string.
                linha = linha.PadRight(campo.Tamanho, ' ').Remove(0, campo.Tamanho).Trim();

            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            _entidade = (NomeRestritoTO)TOParaTransformar;

            var sb = new StringBuilder();

            foreach (var campo in _layoutArquivo)
            {
                // Values are appended with no separator, so the output width depends on what
                // GetPropertyValue returns for each field.
                sb.Append(campo.GetPropertyValue<NomeRestritoTO>(_entidade));
            }

            arquivoExportacao.WriteLine(sb.ToString());
        }


    }
}
