/*
 * Maps restricted-name records to and from text lines through a list of Layout descriptors. Each
 * descriptor ties a NomeRestritoTO property to a width and an error code. LeLinha puts a new
 * entity in the _entidade field, normalizes the line to the total layout width and binds each
 * slice into it. EscreveLinha reuses the same field and layout to concatenate property values, so
 * a read and a write on one instance replace each other's entity.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoNomeRestrito : ILayoutArquivo
    {
        #region Propriedades

        private List<Layout> _layoutArquivo;

        private LogErroImportacao FLogErro;
        private NomeRestritoTO _entidade;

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

        public int NumeroUnidadeNegocio { get; set; }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                // Created on first access with whatever ConexaoBD holds at that moment, then
                // cached; later changes to ConexaoBD do not reach it.
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        /// <summary>
        /// Utilizado para acesso ao banco de dados
        /// </summary>
        public NomeRestritoNegocio itemNegocio
        {
            get
            {
                // Created lazily and cached the same way, taking the connection that is current on
                // first access.
                if (_NomeRestritoNegocio == null)
                {
                    _NomeRestritoNegocio = new NomeRestritoNegocio(NumeroUnidadeNegocio);
                    _NomeRestritoNegocio.Conexao = ConexaoBD;
                }
                return _NomeRestritoNegocio;
            }
        }

        NomeRestritoNegocio _NomeRestritoNegocio = null;

        #endregion

        /// <summary>
        /// Construtor sem parametros
        /// </summary>
        private LayoutArquivoNomeRestrito()
        {
            this._layoutArquivo = new List<Layout>();
            // The expression refers to the _entidade field rather than a fixed object, so it
            // follows whichever entity the field holds when the layout uses it.
            _layoutArquivo.Add(Layout.Cria(() => _entidade.Nome, tam: 100, codMsgErro: 116969));
        }

        /// <summary>
        /// Construtor padrão da classe 
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public LayoutArquivoNomeRestrito(int unidadeNegocio)
            : this()
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Efetivamente faz a leitura das linhas e parseia para o objeto
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="unidadeNegocio"></param>
        /// <returns></returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            string linhaFormatada = string.Empty;

            _entidade = new NomeRestritoTO();

            ValidaTamanhoDoArquivo(linha, out linhaFormatada);
            BindObject(linhaFormatada);

            return _entidade;
        }

        #region Métodos

        private void ValidaTamanhoDoArquivo(string linha, out string linhaFormatada)
        {
            // With the single 100-character field, "ABC" is trimmed and left-padded to 97 spaces
            // followed by "ABC". Only a trimmed line longer than 100 characters fails, with the
            // expected width as the extra information.
            int tamanhoTotal = _layoutArquivo.Sum(p => p.Tamanho);
            linhaFormatada = linha.Trim().PadLeft(tamanhoTotal, ' ');
            if (tamanhoTotal != linhaFormatada.Length)
                throw new ImportarException(116978.ToString(), tamanhoTotal.ToString());
        }

        private void BindObject(string linha)
        {
            foreach (var propriedade in _layoutArquivo)
            {
                // Each field is taken from the start of the remaining text; Substring throws if
                // the remainder is shorter than the field width.
                string parteDaLinha = linha.Substring(0, propriedade.Tamanho);
                try
                {
                    propriedade.SetPropertyValue(_entidade, parteDaLinha);
                }
                catch (Exception ex)
                {
                    // A FormatException maps to the field's own code in Tag; any other failure
                    // maps to 116821. Both carry the offending slice.
                    if (ex is FormatException)
                        throw new ImportarException(propriedade.Tag.ToString(), parteDaLinha);

                    throw new ImportarException(116821.ToString(), parteDaLinha);
                }

                // Padding before Remove keeps Remove from running past the end. The trim also
                // strips leading spaces of the next field, so later widths count from its first
                // non-blank character.
                linha = linha.PadRight(propriedade.Tamanho, ' ').Remove(0, propriedade.Tamanho).Trim();
            }
        }

        /// <summary>
        /// Efetivamente faz a leitura dos TOs e escreve as linhas no arquivo
        /// </summary>
        /// <param name="TOParaTransformar"></param>
        /// <param name="arquivoExportacao"></param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Replaces _entidade with the given TO so the layout expressions read from it. The
            // line is every field's GetPropertyValue output joined with no separator.
            _entidade = (NomeRestritoTO)TOParaTransformar;
            StringBuilder sb = new StringBuilder();
            foreach (var propriedade in _layoutArquivo)
            {
                sb.Append(propriedade.GetPropertyValue(_entidade));
            }

            arquivoExportacao.WriteLine(sb.ToString());
        }

        #endregion
    }
}
