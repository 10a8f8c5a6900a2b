/*
 * Reads and writes a two-field price line: a 6-character item code followed by a 6-character
 * price. The private constructor lists the fields as Layout entries whose lambdas read the _item
 * field at the moment they run. LeLinha and EscreveLinha therefore each point _item at the object
 * being handled before they use the list. Reading checks the total width and then binds each field
 * in list order. Writing scales the price according to the application configuration, which is
 * loaded through ConexaoBD on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;

using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoPrecoAlterado : ILayoutArquivo
    {
        private List<Layout> _layoutArquivo;
        private LogErroImportacao FLogErro;
        private ItemTO _item;
        private ItemNegocio _ItemNegocio = null;
        private SqlConnection conexaoBD;
        private int _NumeroUnidadeNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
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

        public int NumeroUnidadeNegocio
        {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }

        /// <summary>
        /// Created and loaded once, on the first write, with the unit number and connection present
        /// at that moment; a connection set afterwards does not reach it.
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

        public Alnolor.MGV6.Negocio.Persistencia.ItemNegocio itemNegocio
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

        private LayoutArquivoPrecoAlterado()
        {
            _layoutArquivo = new List<Layout>();
            // Each entry pairs a property of _item with a width and a numeric tag. The tag becomes
            // the error code when that field throws a FormatException.
            _layoutArquivo.Add(Layout.Cria(() => _item.CodigoInt, 6, 116819));
            _layoutArquivo.Add(Layout.Cria(() => _item.Preco, 6, 116820));
        }

        public LayoutArquivoPrecoAlterado(int unidadeNegocio)
            : this()
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            _item = new ItemTO();

            //Eh validado o tamanho da linha pois no metodo "BindObject()" eh utilizado
            //o metodo Substring(), que retorna uma Exception se pedir um maior tamanho
            //de char do que o disponivel na string.
            ValidaTamanhoDoArquivo(linha);

            BindObject(linha);

            return _item;
        }

        private void ValidaTamanhoDoArquivo(string linha)
        {
            // Sums the widths, 6 + 6 = 12, so only a line of exactly 12 characters is accepted;
            // the error carries the actual length.
            int totalCampos = _layoutArquivo.Sum(p => p.Tamanho);

            //Se a linha nao estiver com o tamanho equivalente a soma de
            //todos tamanhos dos campos, devolve exception.
            if (totalCampos != linha.Length)
                throw new ImportarException("117080", linha.Length.ToString());
        }

        private void BindObject(string linha)
        {
            foreach (Layout layout in _layoutArquivo)
            {
                // Takes the first Tamanho characters of what remains of the line.
                string valor = linha.PadRight(layout.Tamanho, ' ').Substring(0, layout.Tamanho);
                try
                {
                    layout.SetPropertyValue(_item, valor);
                }
                catch (Exception ex)
                {
                    //Se for um erro de formatacao, uma excecao do layout eh passada na propria excecao de formatacao.
                    if (ex is FormatException)
                        throw new ImportarException(layout.Tag.ToString(), valor);
                    else
                        throw new ImportarException("116821", valor);
                }
                // Drops the consumed characters and trims the rest, so spaces before the next
                // field are skipped. For "000123   450", the price becomes "450" padded to "450
                // ".
                linha = linha.PadRight(layout.Tamanho,' ').Remove(0, layout.Tamanho).Trim();
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // The price of the passed object is changed in place. With TrabalharCentavos set,
            // 12.34 becomes 1234; otherwise it is rounded, and Math.Round's default sends halves
            // to the even neighbour, so 2.5 becomes 2. Writing the same object twice scales it
            // twice.
            _item = (ItemTO)TOParaTransformar;

            //verifica o valor da "ConfiguracaoAplicacao", para saber se os preços estão em centavos ou reais 
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                _item.Preco = _item.Preco * 100;
            else
                _item.Preco = Math.Round(_item.Preco);

            StringBuilder linha = new StringBuilder();

            foreach (Layout layout in _layoutArquivo)
            {
                // Each field is appended as its Layout entry formats it, with no separator between
                // fields.
                linha.Append(layout.GetPropertyValue(_item));
            }
            arquivoExportacao.WriteLine(linha.ToString());
        }
    }
}
