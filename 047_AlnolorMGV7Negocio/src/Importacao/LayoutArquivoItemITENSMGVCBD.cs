/*
 * Turns one fixed-width line of the ITENSMGV item layout into an ItemTO. LeLinha cuts each field
 * at fixed columns and trims it, then passes it to a Valida method. That method checks a minimum
 * length and digits only, converts the value and writes it onto the TO, or throws
 * ImportarException with a message code. LeLinha catches those exceptions, logs the code with the
 * item code through LogErro and returns null for the line. Import options are read lazily from the
 * database through ConexaoBD, so LogErro and ConexaoBD must be set before lines are read. Writing
 * lines is not supported.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Classe responsavel por implementar o layout para importacao do cadastro de itens(Layout ITENSMGV.SYVITIX).
    /// </summary>
    class LayoutArquivoItemITENSMGVCBD : ILayoutArquivo
    {
        #region Campos
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        /// <summary>
        /// Built on first use by ConfiguracaoApp. It stays null until a validation needs a
        /// configuration value.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        /// <summary>
        /// Maps each TipoDadoEnum to whether that kind of data may be left blank in the text file.
        /// Loaded once and reused for every line.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar;
        #endregion

        #region ILayoutArquivo Members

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
        #endregion

        #region Propriedades

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    // The configuration is created and loaded on first access using the connection
                    // stored at that moment. ConexaoBD must therefore be assigned before the first
                    // line reaches a check that reads configuration.
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }
        #endregion

        public LayoutArquivoItemITENSMGVCBD(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #region Metodos Privados de Validação

        private void ValidaCodigo(ItemTO itemTO)
        {
            Regex RegexCodigo = new Regex(@"^[0-9]+$");

            // The length is checked after LeLinha has trimmed the field, so a code padded with
            // spaces fails here. "  1234" becomes "1234", which has length 4 and fails with 55500.
            // Codes must be zero-filled to six digits.
            if (itemTO.Codigo.Length < 6)
            {
                ImportarException exceptionItem = new ImportarException("55500", itemTO.Codigo);
                throw exceptionItem;
            }
            // The pattern accepts only ASCII digits from start to end, so signs, decimal points
            // and inner spaces are all rejected with 55501.
            if (!RegexCodigo.IsMatch(itemTO.Codigo))
            {
                ImportarException exceptionItem = new ImportarException("55501", itemTO.Codigo);
                throw exceptionItem;
            }
        }
        private void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            Regex RegexDepartamento = new Regex(@"^[0-9]+$");

            // Two digits are required. For example, "5 " trims to "5" and fails with 55502, while
            // "05" passes and is stored as department 5.
            if (codDepartamento == null || codDepartamento.Length < 2)
            {
                ImportarException exceptionItem = new ImportarException("55502", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexDepartamento.IsMatch(codDepartamento))
            {
                ImportarException exceptionItem = new ImportarException("55503", itemTO.Codigo);
                throw exceptionItem;                
            }
            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
        }
        private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            Regex RegexTipoProduto = new Regex(@"^[0-9]+$");

            if (codTipoProduto == null || codTipoProduto.Length < 1)
            {
                ImportarException exceptionItem = new ImportarException("55504", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexTipoProduto.IsMatch(codTipoProduto))
            {
                ImportarException exceptionItem = new ImportarException("55505", itemTO.Codigo);
                throw exceptionItem;
            }
            int auxiliar = Convert.ToInt32(codTipoProduto);
            // Only values 0 through 5 are accepted. Any other number reuses the "empty field"
            // message code 55504 before the value is cast to TipoVendaEnum.
            switch (auxiliar)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    break;
                default:
                    {
                        ImportarException exceptionItem = new ImportarException("55504", itemTO.Codigo);
                        throw exceptionItem;
                    }
            }
            itemTO.TipoVenda = (TipoVendaEnum)auxiliar;
        }
        private void ValidaPreco(ItemTO itemTO, string preco)
        {
            Regex RegexPreco = new Regex(@"^[0-9]+$");

            if (preco == null || preco.Length < 6)
            {
                ImportarException exceptionItem = new ImportarException("55506", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexPreco.IsMatch(preco))
            {
                ImportarException exceptionItem = new ImportarException("55507", itemTO.Codigo);
                throw exceptionItem;
            }
            // The six digits are converted as a whole number with no implied decimal places.
            // "001250" becomes 1250.
            itemTO.Preco = Convert.ToDecimal(preco);
        }
        private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            Regex RegexDiasValidade = new Regex(@"^[0-9]+$");

            if (diasValidade == null || diasValidade.Length < 3)
            {
                ImportarException exceptionItem = new ImportarException("55509", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexDiasValidade.IsMatch(diasValidade))
            {
                ImportarException exceptionItem = new ImportarException("55510", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }
        private void ValidaDescricao(ItemTO itemTO)
        {
            // LeLinha joins the two description lines with "$#$". Removing the separator leaves
            // only the text, so the check fails only when both lines are blank. It also fails only
            // when the configuration does not allow blank descriptions.
            if (!ListaIgnorar[TipoDadoEnum.Descritivo] && (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1))
            {
                ImportarException exceptionItem = new ImportarException("55511", itemTO.Codigo);
                throw exceptionItem;
            }
        }
        private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            Regex RegexInfoExtra = new Regex(@"^[0-9]+$");

            // This check and the following ones call Length without a null test. The strings come
            // from Substring and Trim in LeLinha, which do not return null.
            if (infoExtra.Length < 6)
            {
                ImportarException exceptionItem = new ImportarException("55512", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexInfoExtra.IsMatch(infoExtra))
            {
                ImportarException exceptionItem = new ImportarException("55513", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }
        private void ValidaImagem(ItemTO itemTO, string imagem)
        {
            Regex RegexImagem = new Regex(@"^[0-9]+$");

            if (imagem.Length < 3)
            {
                ImportarException exceptionItem = new ImportarException("55514", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexImagem.IsMatch(imagem))
            {
                ImportarException exceptionItem = new ImportarException("55515", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodImagem = Convert.ToInt32(imagem);
        }
        private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
        {
            Regex RegexInfoNutricional = new Regex(@"^[0-9]+$");

            if (codInfoNutri.Length < 4)
            {
                ImportarException exceptionItem = new ImportarException("55526", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexInfoNutricional.IsMatch(codInfoNutri))
            {
                ImportarException exceptionItem = new ImportarException("55527", itemTO.Codigo);
                throw exceptionItem;
            }
            // Four digits are required, so a value of at most 9999 reaches Convert.ToInt32 and
            // cannot overflow.
            itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
        }
        private void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
        {
            Regex RegexImprDataValidade = new Regex(@"^[0-9]+$");

            if (impressaoDataValidade.Length < 1)
            {
                // Uses the same message codes, 55509 and 55510, as the shelf-life-days check.
                ImportarException exceptionItem = new ImportarException("55509", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexImprDataValidade.IsMatch(impressaoDataValidade))
            {
                ImportarException exceptionItem = new ImportarException("55510", itemTO.Codigo);
                throw exceptionItem;
            }
            int campoAux = Convert.ToInt32(impressaoDataValidade);
            // Only 0 or 1 is accepted. Convert.ToBoolean then maps 1 to true and 0 to false.
            if(campoAux != 1 && campoAux != 0)
            {
                ImportarException exceptionItem = new ImportarException("55509", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.AtivaImprDataValidade = Convert.ToBoolean(campoAux);
        }
        private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
        {
            Regex RegexImprDataEmbalagem = new Regex(@"^[0-9]+$");

            if (impressaoDataEmbalagem.Length < 1)
            {
                ImportarException exceptionItem = new ImportarException("55528", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexImprDataEmbalagem.IsMatch(impressaoDataEmbalagem))
            {
                ImportarException exceptionItem = new ImportarException("55529", itemTO.Codigo);
                throw exceptionItem;
            }
            int campoAux = Convert.ToInt32(impressaoDataEmbalagem);
            if(campoAux != 1 && campoAux != 0)
            {
                ImportarException exceptionItem = new ImportarException("55528", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(campoAux);
        }
        private void ValidaFornecedor(ItemTO itemTO, string fornecedor)
        {
            Regex RegexFornecedor = new Regex(@"^[0-9]+$");

            if (fornecedor.Length < 4)
            {
                ImportarException exceptionItem = new ImportarException("55530", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexFornecedor.IsMatch(fornecedor))
            {
                ImportarException exceptionItem = new ImportarException("55531", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
        }
        private void ValidaLote(ItemTO itemTO)
        {
            // LeLinha substitutes twelve zeros for a blank lot. A partly blank lot, such as
            // "12345" followed by spaces, trims to a shorter length and fails with 55532.
            if (itemTO.Lote.Length < 12)
            {
                ImportarException exceptionItem = new ImportarException("55532", itemTO.Codigo);
                throw exceptionItem;
            }
        }
        private void ValidaCodEspecial(ItemTO itemTO)
        {
            Regex RegexCodEspecial = new Regex(@"^[0-9]+$");

            // After left-padding with zeros, the value always has at least 11 characters.
            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(11, '0');
            if (itemTO.CodEspecial.Length < 11)
            {
                ImportarException exceptionItem = new ImportarException("55533", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexCodEspecial.IsMatch(itemTO.CodEspecial))
            {
                ImportarException exceptionItem = new ImportarException("55533", itemTO.Codigo);
                throw exceptionItem;
            }
            // The special code is kept only when the EAN-13 configuration is
            // NaoUsaDigitoVerificador and the item is sold by weight (PrecoPeso). In every other
            // case it is cleared.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.NaoUsaDigitoVerificador ||
                itemTO.TipoVenda != TipoVendaEnum.PrecoPeso)
                itemTO.CodEspecial = string.Empty;
        }
        private void ValidaIndicadorUso(ItemTO itemTO)
        {
            // A blank usage indicator defaults to "0" and is not rejected.
            if (itemTO.IndicadorUso.Length < 1)
                itemTO.IndicadorUso = "0";
        }
        private void ValidaReservado(ItemTO itemTO, string reservado)
        {
        }
        private void ValidaMidia(ItemTO itemTO, string midia)
        {
            Regex regexMidia = new Regex(@"^[0-9]+$");

            if (midia.Length < 4)
            {
                ImportarException exception = new ImportarException("55017", itemTO.Codigo);
                throw exception;
            }
            if (!regexMidia.IsMatch(midia))
            {
                ImportarException exception = new ImportarException("55016", itemTO.Codigo);
                throw exception;
            }
            itemTO.CodMidia = Convert.ToInt32(midia);
        }
        private void ValidaTara(ItemTO itemTO, string tara)
        {
            Regex RegexTara = new Regex(@"^[0-9]+$");

            if (tara.Length < 4)
            {
                ImportarException exceptionItem = new ImportarException("55538", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexTara.IsMatch(tara))
            {
                ImportarException exceptionItem = new ImportarException("55539", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodTara = Convert.ToInt32(tara);
        }
        private void ValidaFracionador(ItemTO itemTO, string fracionador)
        {
            Regex RegexFracionador = new Regex(@"^[0-9]+$");

            if (fracionador.Length < 4)
            {
                ImportarException exceptionItem = new ImportarException("55540", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexFracionador.IsMatch(fracionador))
            {
                ImportarException exceptionItem = new ImportarException("55541", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodFracionador = Convert.ToInt32(fracionador);
        }
        private void ValidaCampoExtra1(ItemTO itemTO, string campoExtra1)
        {
            Regex RegexCampoExtra1 = new Regex(@"^[0-9]+$");

            if (campoExtra1.Length < 4)
            {
                ImportarException exceptionItem = new ImportarException("55542", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexCampoExtra1.IsMatch(campoExtra1))
            {
                ImportarException exceptionItem = new ImportarException("55543", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodCampoExtra1 = Convert.ToInt32(campoExtra1);
        }
        private void ValidaCampoExtra2(ItemTO itemTO, string campoExtra2)
        {
            Regex RegexCampoExtra2 = new Regex(@"^[0-9]+$");

            if (campoExtra2.Length < 4)
            {
                ImportarException exceptionItem = new ImportarException("55544", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexCampoExtra2.IsMatch(campoExtra2))
            {
                ImportarException exceptionItem = new ImportarException("55545", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodCampoExtra2 = Convert.ToInt32(campoExtra2);
        }
        private void ValidaConservacao(ItemTO itemTO, string conservacao)
        {
            Regex RegexConservacao = new Regex(@"^[0-9]+$");

            if (conservacao.Length < 1)
            {
                ImportarException exceptionItem = new ImportarException("55546", itemTO.Codigo);
                throw exceptionItem;
            }
            if (!RegexConservacao.IsMatch(conservacao))
            {
                ImportarException exceptionItem = new ImportarException("55547", itemTO.Codigo);
                throw exceptionItem;
            }
            itemTO.CodConservacao = Convert.ToInt32(conservacao);
        }
        private void ValidaCodigoEAN(ItemTO itemTO, string codEAN)
        {
            // Cuts the value to at most 12 characters and trims it. A blank EAN is then accepted
            // and stored as an empty string, while any non-blank value must be all digits.
            codEAN = codEAN.PadRight(12).Substring(0, 12).Trim();
            Regex RegexEAN = new Regex(@"^[0-9]+$");

            if (codEAN.Length != 0)
            {
                if (!RegexEAN.IsMatch(codEAN))
                {
                    ImportarException exceptionItem = new ImportarException("55549", itemTO.Codigo);
                    throw exceptionItem;
                }
            }
            itemTO.CodEAN = codEAN;
        }
        #endregion

        #region ILayoutArquivo Members

        /// <summary>
        /// Le a linha de acordo com o layout do arquivo de importação e com os dados que foram passados via parametro.
        /// </summary>
        /// <param name="linha">Conteudo da linha a ser lida.</param>
        /// <param name="unidadeNegocio">Unidade de negocio.</param>
        /// <returns>Retorna o TO.</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            ItemTO itemTO = new ItemTO();
            try
            {
                itemTO.InformacaoExtraDescricao = null;
                itemTO.Ativo = true;
                // The item code is read and checked before anything else, so every later error
                // message can name the item through its code.
                itemTO.Codigo = linha.Substring(3, 6).Trim();
                this.ValidaCodigo(itemTO);
                // The maximum length is checked only after the code, so that even this error
                // identifies the item. A line of 148 characters or more is rejected with 55557.
                if (linha.Length > 147)
                {
                    ImportarException exceptionItem = new ImportarException("55557", itemTO.Codigo);
                    throw exceptionItem;
                }
                // Column layout by zero-based start and width: department 0/2, sale type 2/1, code
                // 3/6, price 9/6, shelf-life days 15/3, and two descriptions of 25 at 18 and 43.
                // Then come extra info 68/6, image 74/3, nutrition 77/4, two print flags 81 and
                // 82, supplier 83/4, lot 87/12, reserved 99/11 and usage 110/1. Media, tare,
                // fractioner and two extra fields take 4 each from 111 to 130, followed by
                // conservation 131/1 and EAN 132/12.
                string codDepartamento = linha.Substring(0, 2).Trim();
                this.ValidaDepartamento(itemTO, codDepartamento);
                // PadRight guards only this read. Substring calls without padding throw
                // ArgumentOutOfRangeException on a line too short for them. The catch below
                // handles only ImportarException, so that exception leaves LeLinha.
                string codTipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                this.ValidaTipoProduto(itemTO, codTipoProduto);
                string preco = linha.Substring(9, 6).Trim();
                this.ValidaPreco(itemTO, preco);
                string diasValidade = linha.Substring(15, 3).Trim();
                this.ValidaDiasValidade(itemTO, diasValidade);
                itemTO.Descricao = linha.Substring(18, 25).Trim();
                itemTO.Descricao += "$#$";
                itemTO.Descricao += linha.Substring(43, 25).Trim();
                ValidaDescricao(itemTO);
                string infoExtra = linha.Substring(68, 6).Trim();
                this.ValidaInfoExtra(itemTO, infoExtra);
                string imagem = linha.Substring(74, 3).Trim();
                this.ValidaImagem(itemTO, imagem);
                string campo = linha.PadRight(81, ' ').Substring(77, 4).Trim();
                this.ValidaInfoNutri(itemTO, campo);
                string impressaoDataValidade = linha.Substring(81, 1).Trim();
                this.ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);
                string impressaoDataEmbalagem = linha.Substring(82, 1).Trim();
                this.ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);
                string codFornecedor = linha.Substring(83, 4).Trim();
                // A blank supplier becomes "0000", which passes the four-digit check and stores
                // supplier 0.
                this.ValidaFornecedor(itemTO, string.IsNullOrEmpty(codFornecedor.Trim()) ? "0000" : codFornecedor);
                itemTO.Lote = linha.Substring(87, 12).Trim();
                // A blank lot becomes twelve zeros so that it passes ValidaLote.
                if (itemTO.Lote.Trim().Length == 0)
                    itemTO.Lote = "000000000000";
                this.ValidaLote(itemTO);
                string reservado = linha.Substring(99, 11).Trim();
                this.ValidaReservado(itemTO, reservado);
                itemTO.IndicadorUso = linha.Substring(110, 1).Trim();
                this.ValidaIndicadorUso(itemTO);
                string midia = linha.Substring(111, 4).Trim();
                this.ValidaMidia(itemTO, midia);
                string tara = linha.Substring(115, 4).Trim();
                this.ValidaTara(itemTO, tara);
                string fracionador = linha.Substring(119, 4).Trim();
                this.ValidaFracionador(itemTO, fracionador);
                string campoExtra1 = linha.Substring(123, 4).Trim();
                this.ValidaCampoExtra1(itemTO, campoExtra1);
                string campoExtra2 = linha.Substring(127, 4).Trim();
                this.ValidaCampoExtra2(itemTO, campoExtra2);
                string conservacao = linha.Substring(131, 1).Trim();
                this.ValidaConservacao(itemTO, conservacao);
                // The line is padded to 144 characters so that a missing or short EAN at the end
                // of the line reads as blank.
                string codEAN = linha.PadRight(144, ' ').Substring(132, 12).Trim();
                this.ValidaCodigoEAN(itemTO, codEAN);
            }
            catch (ImportarException importException)
            {
                // The exception's Message carries the message code, and InfoAuxiliar carries the
                // item code it was built with. The line is logged and yields null instead of a
                // partially filled ItemTO.
                this.LogErro.GravaLogErro(importException.Message, new string[] { importException.InfoAuxiliar });
                return null;
            }
            return itemTO;
        }

        /// <summary>
        /// This layout is import-only. Any attempt to write a line throws NotSupportedException.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            //Não gera arquivo de Saida.
            throw new NotSupportedException();
        }
        #endregion
    }
}
