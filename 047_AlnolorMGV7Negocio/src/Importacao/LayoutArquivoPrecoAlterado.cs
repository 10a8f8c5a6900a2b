/*
 * Reads and writes price-change lines made of an item code and a price, driven by the Layout
 * entries built in the private constructor. LeLinha checks that the line length equals the summed
 * field widths. BindObject then assigns each slice to a fresh ItemTO through the entry's setter,
 * and failures propagate as ImportarException instead of being logged. EscreveLinha scales the
 * price using an application setting loaded lazily from the database, then joins each entry's
 * value. The unit number and ConexaoBD must be set before ConfiguracaoApp or itemNegocio is first
 * used, because both are created once and cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using System.IO;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LayoutArquivoPrecoAlterado : ILayoutArquivo
    {
        /// <summary>
        /// The order of the entries is the order of the fields on the line, for both reading and
        /// writing.
        /// </summary>
        private List<Layout> _layoutArquivo;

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

        private int _NumeroUnidadeNegocio = 0;

        public int NumeroUnidadeNegocio
        {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }

        #endregion
        #region Atributos da classe

        ItemTO _item;
        ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        
        /// <summary>
        /// Built on first use with the unit and connection current at that moment. Setting
        /// ConexaoBD or NumeroUnidadeNegocio later does not reach the cached instance.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        ItemNegocio _ItemNegocio;

        public ItemNegocio itemNegocio
        {
            get
            {
                if (_ItemNegocio == null)
                {
                    _ItemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    _ItemNegocio.Conexao = ConexaoBD;
                }
                return _ItemNegocio;
            }
        }

        #endregion

        #region Construtores

        private LayoutArquivoPrecoAlterado()
        {
            _layoutArquivo = new List<Layout>();
            _layoutArquivo.Add(Layout.Cria<int>(() => _item.CodigoInt, 6, 116819));
            _layoutArquivo.Add(Layout.Cria<decimal>(() => _item.Preco, 6, 116820));
        }

        public LayoutArquivoPrecoAlterado(int unidadeNegocio)
            : this()
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Each call replaces _item, so the returned TO belongs to the caller and the instance
        /// keeps only the latest one.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            _item = new ItemTO();
            ValidaTamanhoDoArquivo(linha);

            BindObject(linha);
            return _item;
        }

        private void ValidaTamanhoDoArquivo(string linha)
        {
            // The line must be exactly as long as all Tamanho values together, and trailing spaces
            // count. If both fields are six wide, only a 12-character line passes.
            if (_layoutArquivo.Sum(p => p.Tamanho) != linha.Length)
            {
                throw new ImportarException(117080.ToString(), linha.Length.ToString());
            }
        }

        private void BindObject(string linha)
        {
            foreach (var campoTela in _layoutArquivo)
            {
                var valor = linha.PadRight(campoTela.Tamanho, ' ').Substring(0, campoTela.Tamanho);
                try
                {
                    campoTela.SetPropertyValue(_item, valor);
                }
                catch (Exception e)
                {
                    // A FormatException is reported with the failing field's own Tag. Any other
                    // error uses the 116821 tag.
                    if (e is FormatException)
                        throw new ImportarException(campoTela.Tag.ToString(), valor);

                    throw new ImportarException(116821.ToString(), valor);
                }
                // Removing the consumed slice and trimming shifts the next field. For example
                // "000123   450" leaves "450" plus padding for the price, so leading spaces in a
                // later field are lost.
                linha = linha.PadRight(campoTela.Tamanho, ' ').Remove(0, campoTela.Tamanho).Trim();
            }
        }

        /// <summary>
        /// Changes Preco on the TO passed in, so the caller's object keeps the scaled value and
        /// writing the same TO twice scales it twice. With TrabalharCentavos, 12.34 becomes
        /// 1234.00. Otherwise Math.Round rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            _item = (ItemTO)TOParaTransformar;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                _item.Preco = (_item.Preco) * 100;
            }
            else
            {
                _item.Preco = Math.Round(_item.Preco);
            }

            StringBuilder linhaArquivo = new StringBuilder();
            foreach (var campoAux in _layoutArquivo)
            {
                // Values are appended with no separator, in list order.
                linhaArquivo.Append(campoAux.GetPropertyValue(_item));
            }
            arquivoExportacao.WriteLine(linhaArquivo.ToString());

            
        }
        #endregion

    }
}
