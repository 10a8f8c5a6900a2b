/*
 * Three fixed-width line parsers for GarveDex import files: store tariff dates, tariff prices and
 * items. Each LeLinha returns a TO for a usable line, or null for lines it skips or cannot parse.
 * Parse exceptions are written to LogErro before null is returned. Some skip cases return null
 * silently, such as an all-zero date or a sales unit that does not match the barcode. The item
 * parser checks descriptions against the ignore options from ConfiguracaoAplicacaoNegocio, loaded
 * lazily over ConexaoBD. None of the classes supports writing.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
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
	/// <summary>
	/// Store tariff layout: store code in columns 0-4, tariff in 5-7, then year 8-11, month 12-13
	/// and day 14-15. A line must be at least 16 characters long.
	/// </summary>
	internal class LayoutArquivoGarveDexTarifaLoja : ILayoutArquivo 
	{
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        /// <summary>
        /// Loaded on first use and then cached for the life of the parser.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar =  null;

        public LayoutArquivoGarveDexTarifaLoja(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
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

        /// <summary>
        /// Lista com tipos de dados a serem ignorados na validação do arquivo de importação
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    // The configuration is built and loaded on first access over ConexaoBD, which
                    // must already be set.
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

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
            // Null or empty lines are skipped without logging.
            if (String.IsNullOrEmpty(linha)) return null;

            PrecoFuturoTO precoLoja = new PrecoFuturoTO();
            int posicaoAtual = 0;
            try
            {
                // Each field is trimmed before conversion. A blank field makes Convert.ToInt32
                // throw FormatException, which is logged below and gives null.
                precoLoja.CodigoLoja = Convert.ToInt32(linha.Substring(posicaoAtual, 5).Trim());
                posicaoAtual += 5;

                precoLoja.CodigoTarifa = Convert.ToInt32(linha.Substring(posicaoAtual, 3).Trim());
                posicaoAtual += 3;

                #region data de vigencia

                int ano = Convert.ToInt32(linha.Substring(posicaoAtual, 4).Trim());
                posicaoAtual += 4;
                int mes = Convert.ToInt32(linha.Substring(posicaoAtual, 2).Trim());
                posicaoAtual += 2;
                int dia = Convert.ToInt32(linha.Substring(posicaoAtual, 2).Trim());
                posicaoAtual += 2;

                // An all-zero date is skipped silently, without a log entry.
                if (ano == 0 && mes == 0 && dia == 0)
                    return null;

                try
                {
                    // An impossible date, such as month 13 or day 31 in a 30-day month, makes the
                    // constructor throw. The inner catch returns null without logging.
                    precoLoja.DataVigencia = new DateTime(ano, mes, dia);
                }
                catch
                {
                    return null;
                }

                // Dates whose year exceeds the bound checked here are also dropped without
                // logging.
                if (precoLoja.DataVigencia.Year > 2050)
                    return null;
                #endregion
            }
            catch (Exception ex)
            {
                // LogErro must be assigned before parsing, because every caught failure is written
                // through it.
                this.LogErro.GravaLogErro(ex.Message, new string[] { ex.Message });
                return null;
            }

            return precoLoja;
        }

        private void ValidaDescricao(ItemTO itemTO)
        {
            if (!this.ListaIgnorar[TipoDadoEnum.Descricao])
            {
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }
    }

    //////////////////////////////////////////////////////////////////////

	internal class LayoutArquivoGarveDexTarifa : ILayoutArquivo 
	{
        /// <summary>
        /// Tariff price layout: tariff code in 0-2, barcode in 3-15, store in 16-20 and price
        /// digits in 21-29. For barcodes that do not start with "24", the item PLU is read from
        /// columns 30-35.
        /// </summary>
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar =  null;

        public LayoutArquivoGarveDexTarifa(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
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

        /// <summary>
        /// Lista com tipos de dados a serem ignorados na validação do arquivo de importação
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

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
            if (String.IsNullOrEmpty(linha)) return null;

            PrecoFuturoTO precoTO = new PrecoFuturoTO();
            int posicaoAtual = 0;
            try
            {
                #region codigo da tarifa
                // The tariff is read at a fixed offset of 0, matching posicaoAtual's starting
                // value.
                precoTO.CodigoTarifa = Convert.ToInt32(linha.Substring(0, 3).Trim());
                #endregion
                posicaoAtual += 3;

                #region codigo de barras

                string temp = linha.Substring(posicaoAtual, 13).Trim();
                // For a barcode starting "24", the item code is characters 1-6 of the trimmed
                // barcode. For example, "2400123000005" gives "400123", which converts to 400123.
                if (temp.StartsWith("24"))
                {
                    precoTO.CodigoItem = Convert.ToInt32(temp.Substring(1, 6));
                }
                else //não é plu de peso...
                {
                    // Other barcodes starting with "2" are skipped without logging.
                    if (temp.StartsWith("2"))
                        return null;

                    // Every other barcode takes the item code from the fixed PLU column,
                    // independent of posicaoAtual.
                    string plu = linha.Substring(30, 6).Trim();
                    precoTO.CodigoItem = Convert.ToInt32(plu);
                }
                posicaoAtual += 13;
                #endregion


                precoTO.CodigoLoja = Convert.ToInt32(linha.Substring(posicaoAtual, 5).Trim());
                posicaoAtual += 5;

                // The price field is trimmed before validation, so surrounding spaces are allowed
                // but inner spaces fail the digit check.
                string sPreco = linha.Substring(posicaoAtual, 9).Trim();
                ValidaPreco(precoTO, sPreco);

                posicaoAtual += 6;
            }
            catch (ImportarException ie)
            {
                // Validation failures log the exception's auxiliary information instead of
                // repeating its message.
                this.LogErro.GravaLogErro(ie.Message, new string[] { ie.InfoAuxiliar });
                return null;
            }
            catch (Exception ex)
            {
                this.LogErro.GravaLogErro(ex.Message, new string[] { ex.Message });
                return null;
            }

            return precoTO;
        }

        private void ValidaDescricao(ItemTO itemTO)
        {
            if (!this.ListaIgnorar[TipoDadoEnum.Descricao])
            {
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Rejects null or shorter than 6 characters with tag 55506, and anything other than plain
        /// digits with tag 55507. A valid string becomes the decimal value of its digits; for
        /// example, "000012990" becomes 12990 with no decimal point inserted.
        /// </summary>
        private void ValidaPreco(PrecoFuturoTO precoTO, string preco)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9]+$");
            if ((preco == null) || (preco.Length < 6))
            {
                throw new ImportarException("55506", precoTO.Codigo);
            }
            if (!regex.IsMatch(preco))
            {
                throw new ImportarException("55507", precoTO.Codigo);
            }

            // Converte o valor para o campo preco
            precoTO.Preco = System.Convert.ToDecimal(preco);
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }
    }

	
    //////////////////////////////////////////////////////////////////////

    public class LayoutArquivoGarveDexItem : ILayoutArquivo
    {
        /// <summary>
        /// Item layout: barcode in columns 0-12, sales unit in 13-14 and description in 15-34. For
        /// non-"24" barcodes the item code is read from columns 35-40.
        /// </summary>
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar =  null;

        public LayoutArquivoGarveDexItem(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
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

        /// <summary>
        /// Lista com tipos de dados a serem ignorados na validação do arquivo de importação
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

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
            if (String.IsNullOrEmpty(linha)) return null;

            ItemTO itemTO = new ItemTO();
            int posicaoAtual = 0;
            try
            {
                // Every parsed item is marked active.
                itemTO.Ativo = true;

                #region codigo de barras

				itemTO.InformacaoExtraDescricao       = null;
                string temp = linha.Substring(posicaoAtual, 13).Trim();
                if (temp.StartsWith("24"))
                {
                    //se for EAN é o 13, mas se for codigo de barras é o 35...
                    itemTO.Codigo = temp.Substring(1, 6);
                    itemTO.TipoVenda = TipoVendaEnum.KG;
                }
                else //não é plu de peso...
                {
                    if (temp.StartsWith("2"))
                        return null;

                    // Non-"24" barcodes take the code from the fixed columns 35-40 and are sold by
                    // unit.
                    itemTO.Codigo = linha.Substring(35, 6).Trim();


                    // CodEAN keeps at most the first 12 characters of the trimmed barcode, so
                    // shorter barcodes are kept whole.
                    itemTO.CodEAN = temp.Substring(0, Math.Min(12, temp.Length));
                    itemTO.TipoVenda = TipoVendaEnum.Unidade;
                }
                posicaoAtual += 13;
                #endregion

                // The two-character unit must agree with the barcode type, compared
                // case-insensitively. A "24" barcode needs "KG", any other barcode must not have
                // "KG", and a mismatch is skipped without logging.
                string vendaPor = linha.Substring(posicaoAtual, 2);
                if (itemTO.TipoVenda == TipoVendaEnum.KG)
                {
                    if (vendaPor.ToUpper() != "KG")
                        return null;
                }
                else
                {
                    if (vendaPor.ToUpper() == "KG")
                        return null;
                }
                posicaoAtual += 2;

                #region descricao

                // The description is trimmed to at most 20 characters of content, and the "$#$"
                // marker is then appended.
                itemTO.Descricao = linha.Substring(posicaoAtual, 20).Trim();
                itemTO.Descricao += "$#$";
                // ValidaDescricao removes the marker before checking, so an all-blank description
                // fails unless the ignore option turns the check off.
                ValidaDescricao(itemTO);
                #endregion
            }
            catch (ImportarException ie)
            {
                this.LogErro.GravaLogErro(ie.Message, new string[] { ie.InfoAuxiliar });
                return null;
            }
            catch (Exception ex)
            {
                this.LogErro.GravaLogErro(ex.Message, new string[] { ex.Message });
                return null;
            }

            return itemTO;
        }

        /// <summary>
        /// When the configuration marks Descricao as ignored the check is skipped. Otherwise an
        /// empty description throws ImportarException 55511 with the item code, which LeLinha
        /// catches and logs.
        /// </summary>
        private void ValidaDescricao(ItemTO itemTO)
        {
            if (!this.ListaIgnorar[TipoDadoEnum.Descricao])
            {
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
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
