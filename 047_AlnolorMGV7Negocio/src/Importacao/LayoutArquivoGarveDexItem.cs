/*
 * Parses one fixed-width text line into an ItemTO for import. LeLinha reads a 13-character barcode
 * field, a 2-character unit field and a 20-character description. From the barcode it decides
 * whether the item is sold by weight or by unit, and it drops lines whose unit disagrees with that
 * choice. A non-empty description is required unless the application configuration marks
 * descriptions as ignorable; that configuration is loaded lazily through ConexaoBD and cached.
 * Parse errors are written to LogErro and yield null, so LogErro must be set before reading.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public partial class LayoutArquivoGarveDexItem : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        public LayoutArquivoGarveDexItem(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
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

        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar;
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                {
                    // Loaded once from the configuration and reused for every later line.
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                }
                return FlistaIgnorar;
            }
        }

        ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    // Built on first access with whatever ConexaoBD holds at that moment; changing
                    // the connection later does not affect the cached instance.
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }
        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Executa a leitura de uma linha
        /// </summary>
        /// <param name="linha">Linha a ser lida</param>
        /// <param name="unidadeNegocio"></param>
        /// <returns>TO preenchida</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            if (string.IsNullOrEmpty(linha))
            {
                return null;
            }
            ItemTO itemTO = new ItemTO();
            int posicao = 0;
            try
            {
                itemTO.InformacaoExtraDescricao = null;
                itemTO.Ativo = true;

                string codigo = linha.Substring(posicao, 13).Trim();

                // A barcode starting with 24 is a variable-weight item whose code is the six
                // characters starting at index 1. Any other barcode starting with 2 is rejected
                // without logging.
                if (codigo.StartsWith("24"))
                {
                    itemTO.Codigo = codigo.Substring(1, 6);
                    itemTO.TipoVenda = TipoVendaEnum.tvPesoVariavel;
                }
                else if (codigo.StartsWith("2"))
                {
                    return null;
                }
                else
                {
                    // Unit items take their code from columns 35 to 40 of the line and keep at
                    // most the first 12 barcode digits as EAN. For example, 7891234567895 gives
                    // 789123456789.
                    itemTO.Codigo = linha.Substring(35, 6).Trim();
                    itemTO.CodEAN = codigo.Substring(0, Math.Min(12, codigo.Length));
                    itemTO.TipoVenda = TipoVendaEnum.tvUnidade;
                }
                posicao += 13;
                string uMedidaCap = linha.Substring(posicao, 2);

                // Weight items must have unit KG and unit items must not. The comparison ignores
                // case, and a mismatch skips the line silently.
                if (itemTO.TipoVenda == TipoVendaEnum.tvPesoVariavel && uMedidaCap.ToUpper() != "KG")
                {
                    return null;
                }
                else if (itemTO.TipoVenda != TipoVendaEnum.tvPesoVariavel && uMedidaCap.ToUpper() == "KG")
                {
                    return null;
                }
                posicao += 2;

                itemTO.Descricao = linha.Substring(posicao, 20).Trim();
                // The $#$ marker is appended to every description; ValidaDescricao strips it again
                // before checking for blank text.
                itemTO.Descricao += "$#$";

                ValidaDescricao(itemTO);
            }
            catch (ImportarException iEx)
            {
                LogErro.GravaLogErro(iEx.Message, iEx.InfoAuxiliar);
                return null;
            }
            catch (Exception ex)
            {
                // A line too short for any of the fixed fields ends here through
                // ArgumentOutOfRangeException; it is logged and skipped.
                LogErro.GravaLogErro(ex.Message, ex.Message);
                return null;
            }
            return itemTO;
        }
        /// <summary>
        /// Valida a Descricao do item, e caso esteja em branco verifica a lista de ignorar.
        /// </summary>
        /// <param name="itemTO">Objeto com os dados do item</param>
        private void ValidaDescricao(ItemTO itemTO)
        {
            //Quando a lista de ignorar.
            if (!ListaIgnorar[TipoDadoEnum.Descritivo])
            {
                //Quando a descrição é vazia e a lista de ignorar na Descrição é falsa.
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
                    // Raised only when the Descritivo ignore option is false and the description
                    // is blank; LeLinha logs it with the item code.
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }
    }
}
