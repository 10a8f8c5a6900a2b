/*
 * Parses one fixed-width line into a PrecoFuturoTO carrying store, tariff and start date. The
 * fields are read in order: store code (5 characters), tariff code (3), then year, month and day
 * (4, 2 and 2), with posicao advanced after each one. Lines with an all-zero date, an impossible
 * date or a year past 2050 are dropped without a log entry. Short lines or non-numeric fields are
 * logged through LogErro and also return null. Writing lines is not supported.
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
    partial class LayoutArquivoGarveDexTarifaLoja : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        public LayoutArquivoGarveDexTarifaLoja(int unidadeNegocio)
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
                    // The ignore options come from the application configuration and are read
                    // once, then reused.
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
                    // Created on first access using the connection set at that time, and loaded
                    // immediately so its settings are ready.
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
            PrecoFuturoTO tarifaLojaTO = new PrecoFuturoTO();
            int posicao = 0;
            try
            {
                // Each field is trimmed before conversion, and a field of only spaces throws
                // FormatException. For example, store 00012 gives 12, but five spaces end in the
                // outer catch.
                tarifaLojaTO.CodigoLoja = Convert.ToInt32(linha.Substring(posicao, 5).Trim());
                posicao += 5;
                tarifaLojaTO.CodigoTarifa = Convert.ToInt32(linha.Substring(posicao, 3).Trim());
                posicao += 3;
                int ano = Convert.ToInt32(linha.Substring(posicao, 4).Trim());
                posicao += 4;
                int mes = Convert.ToInt32(linha.Substring(posicao, 2).Trim());
                posicao += 2;
                int dia = Convert.ToInt32(linha.Substring(posicao, 2).Trim());
                posicao += 2;

                // A date of all zeros marks a line with no start date; it is skipped rather than
                // logged.
                if (ano == 0 && mes == 0 && dia == 0)
                {
                    return null;
                }
                try
                {
                    // The DateTime constructor rejects values such as month 13 or day 31 in a
                    // 30-day month. The catch below turns that into a silent skip instead of a log
                    // entry.
                    tarifaLojaTO.DataVigencia = new DateTime(ano, mes, dia);
                }
                catch
                {
                    return null;
                }
                // Dates later than year 2050 are discarded without logging.
                if (tarifaLojaTO.DataVigencia.Year > 2050)
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Substring and conversion failures land here and are logged with the exception
                // message as both arguments; the line is skipped.
                LogErro.GravaLogErro(ex.Message, ex.Message);
                return null;
            }
            return tarifaLojaTO;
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
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Import only; this layout cannot write lines.
            throw new NotSupportedException();
        }
    }
}
