/*
 * Reads and writes items in a five-line MGVIII text format: code, description, price, shelf-life
 * days and extra information, each on its own line, after a "MGVIII" header that ValidaCabecalho
 * checks. The line-based LeLinha from ILayoutArquivo always throws. The stream-based LeLinha reads
 * one whole record, and when a field is bad it reads past the rest of that record so the stream
 * stays at the start of the next one. EscreveLinha writes the same five lines, with code width and
 * price format taken from the lazily loaded configuration.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoItemPadraoMGVIII : ILayoutArquivo
    {

        #region METODOS CONSTRUTORES
        public LayoutArquivoItemPadraoMGVIII(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        //Preencher na camada de parametrização
        public int NumeroUnidadeNegocio
        {
            get;
            set;
        }

        #region PROPRIEDADES
        private SqlConnection conexaoBD;
        private LogErroImportacao FLogErro;

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }
        #endregion

        #region METODOS IBaseLeiauteArquivo

        /// <summary>
        /// Every call throws; inside the base Importa loop, each line would therefore be logged as
        /// a line error.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new Exception("Este método não é implementado para esta classe.");
        }

        #endregion

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        /// <summary>
        /// Loaded once on first use with the ConexaoBD set at that moment, so the connection must
        /// be assigned before the first EscreveLinha.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        #region METODOS AUXILIARES

        /// <summary>
        /// Consumes one line and compares it exactly, case included. On an empty stream,
        /// LeProximaLinha throws ImportarException instead of this method returning false.
        /// </summary>
        internal bool ValidaCabecalho(StreamReader stream)
        {
            string linha = LeProximaLinha(stream);
            if (linha != "MGVIII")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null after logging when a field is invalid. The number of lines read past the
        /// error equals the fields still left: 4 after the code, 3 after the description, 2 after
        /// the price, 1 after the days and 0 after the extra information.
        /// </summary>
        internal AbstractTO LeLinha(StreamReader stream)
        {
            string infoAux;
            Regex regex = new Regex("^[0-9]+$");
            string nivelEstr;
            ItemTO itemTO = new ItemTO();

            try
            {
                nivelEstr = LeProximaLinha(stream);
                if (nivelEstr.Length > 6)
                {
                    LeProximasLinhas(stream, 4);
                    throw new ImportarException("56515", nivelEstr);
                }

                // After the length check this only pads and trims, so 5 or 6 digit codes pass; "
                // 1234 " trims to "1234" and fails the length test below.
                nivelEstr = nivelEstr.PadRight(6, ' ').Substring(0, 6).Trim();
                infoAux = nivelEstr;
                if (nivelEstr.Length < 5)
                {
                    nivelEstr = LeProximasLinhas(stream, 4);
                    throw new ImportarException("56502", infoAux);
                }

                // Only digits pass, and the code keeps its leading zeros as text.
                if (!regex.IsMatch(nivelEstr))
                {
                    nivelEstr = LeProximasLinhas(stream, 4);
                    throw new ImportarException("56503", infoAux);
                }
                else
                    itemTO.Codigo = nivelEstr;

                nivelEstr = LeProximaLinha(stream);
                if (nivelEstr.Length > 20)
                {
                    nivelEstr = LeProximasLinhas(stream, 3);
                    throw new ImportarException("56516", infoAux);
                }

                // Only a truly empty line is rejected; a line of spaces passes because its length
                // is checked before trimming.
                if (nivelEstr.Length == 0)
                {
                    nivelEstr = LeProximasLinhas(stream, 3);
                    throw new ImportarException("56520", infoAux);
                }

                // Removes trailing spaces only; leading spaces stay in the description.
                itemTO.Descricao = nivelEstr.PadRight(20, ' ').Substring(0, 20).TrimEnd(' ');

                itemTO.Ativo = true;
                // Pegando preco
                nivelEstr = LeProximaLinha(stream);
                if (nivelEstr.Length > 6)
                {
                    nivelEstr = LeProximasLinhas(stream, 2);
                    throw new ImportarException("56517", infoAux);
                }

                // Digits only, with no decimal separator: "001250" becomes 1250 and is not scaled
                // to cents here.
                nivelEstr = nivelEstr.PadRight(6, ' ').Substring(0, 6).Trim();
                if (!regex.IsMatch(nivelEstr))
                {
                    nivelEstr = LeProximasLinhas(stream, 2);
                    throw new ImportarException("56504", infoAux);
                }
                else
                    itemTO.Preco = Convert.ToDecimal(nivelEstr);

                //pegando dias de validade
                nivelEstr = LeProximaLinha(stream);
                if (nivelEstr.Length > 2)
                {
                    nivelEstr = LeProximasLinhas(stream, 1);
                    throw new ImportarException("56518", infoAux);
                }

                // An empty line pads to spaces, trims to "", and fails the digit check.
                nivelEstr = nivelEstr.PadRight(2, ' ').Substring(0, 2).Trim();

                if (!regex.IsMatch(nivelEstr))
                {
                    nivelEstr = LeProximasLinhas(stream, 1);
                    throw new ImportarException("56505", infoAux);
                }
                else
                    itemTO.DiasValidade = Convert.ToInt32(nivelEstr);

                // Pegando informacao extra para tratar a descricao extra
                nivelEstr = LeProximaLinha(stream);
                // Being the last field, an error here has no lines left to read past.
                if (nivelEstr.Length > 96)
                    throw new ImportarException("56519", infoAux);

                itemTO.InformacaoExtraDescricao = nivelEstr.PadRight(96, ' ').Substring(0, 96).TrimEnd(' ');
            }
            catch (ImportarException mie)
            {
                LogErro.GravaLogErro(mie.Message, mie.InfoAuxiliar);
                return null;
            }
            return itemTO;
        }

        private string LeProximaLinha(StreamReader stream)
        {
            string linha = stream.ReadLine();
            if (linha == null)
            {
                throw new ImportarException("56508", string.Empty);
            }
            else
                return linha;
        }

        /// <summary>
        /// Returns only the last line read, or an empty string when numLinhas is 0; it throws if
        /// the stream ends first.
        /// </summary>
        private string LeProximasLinhas(StreamReader stream, int numLinhas)
        {
            string linha = string.Empty;
            for (int i = 0; i < numLinhas; i++)
            {
                linha = LeProximaLinha(stream);
            }
            return linha;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            InformacaoExtraNegocio infoExtraNeg = new InformacaoExtraNegocio(this.NumeroUnidadeNegocio);
            InformacaoExtraTO infoExtraTO;

            ItemTO itemTO = (ItemTO)TOParaTransformar;
            string strCodigo;
            // Pads to 6 digits when UtilizaDv is set and to 5 otherwise; longer codes are written
            // in full.
            if (this.ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                strCodigo = itemTO.Codigo.PadLeft(6, '0');
            else
                strCodigo = itemTO.Codigo.PadLeft(5, '0');

            arquivoExportacao.WriteLine(strCodigo);

            string strDescricao = string.Empty;
            // Text from "$#$" on is dropped; a marker at position 0 is not cut because the test
            // needs an index above 0.
            if (itemTO.Descricao.IndexOf("$#$") > 0)
                strDescricao = itemTO.Descricao.Substring(0, itemTO.Descricao.IndexOf("$#$"));
            else
                strDescricao = itemTO.Descricao;

            arquivoExportacao.WriteLine(strDescricao.PadRight(20, ' ').Substring(0, 20));
            string strPreco;
            // With cents, the rounded value's text loses its comma, for example 12,34 gives "1234"
            // and then "001234". Without cents, Decimal.ToInt32 truncates, so 12.34 gives
            // "000012".
            if (this.ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                strPreco = Decimal.Round(itemTO.Preco, 2).ToString();
            else
                strPreco = Decimal.ToInt32(itemTO.Preco).ToString();

            strPreco = strPreco.Replace(",", string.Empty).PadLeft(6, '0');
            arquivoExportacao.WriteLine(strPreco);

            string strDiasValidade = itemTO.DiasValidade.ToString();
            // Values above 99 are written as "99", and 7 is written as "07".
            if (strDiasValidade.Length > 2)
                strDiasValidade = "99";

            arquivoExportacao.WriteLine(strDiasValidade.PadLeft(2, '0'));
            // CodInfoExtra is converted to int to look up the extra text, which is then padded or
            // cut to exactly 96 characters.
            infoExtraTO = infoExtraNeg.SelecionaPorCodigo(Convert.ToInt32(itemTO.CodInfoExtra));
            arquivoExportacao.WriteLine(infoExtraTO.InformacaoExtra.PadRight(96, ' ').Substring(0, 96));
        }

        #endregion

    }
}
