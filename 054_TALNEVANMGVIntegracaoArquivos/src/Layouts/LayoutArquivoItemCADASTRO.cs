/*
 * Converts between ItemTO objects and fixed-width text records of at most 83 characters, in both
 * directions. LeLinha slices each field out of the line by column position and hands each slice to
 * a matching Valida method. That method checks the slice's length and digits, stores the parsed
 * value on the ItemTO, or throws ImportarException with an error code. LeLinha catches that
 * exception, logs it through LogErro and returns null. EscreveLinha writes the same columns back
 * in the same order, zero-padded. Price scaling on both sides and some optional checks depend on
 * store settings that StaticData looks up using Assinatura and NumeroUnidadeNegocio.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoItemCADASTRO : ILayoutArquivo
    {
        /// <summary>
        /// Backing field for the error log; LeLinha's catch block writes to it, so it has to be
        /// assigned before any rejected line is read.
        /// </summary>
        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Together with NumeroUnidadeNegocio this is the key passed to StaticData.InformacaoLoja
        /// to fetch the store configuration read during parsing and writing.
        /// </summary>
        public int Assinatura { get; set; }
        public int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoItemCADASTRO(int assinatura, int unidadeNegocio)
        {
            Assinatura = assinatura;
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Accepts only six or more characters that are all digits. LeLinha passes a trimmed
        /// six-column slice, so in practice the code must fill all six columns, with leading zeros
        /// allowed: "001234" passes, while " 12345" trims to "12345" and fails with 55500.
        /// </summary>
        private void ValidaCodigo(ItemTO itemTO)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (itemTO.Codigo.Length < 6)
                throw new ImportarException("55500", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(itemTO.Codigo))
                throw new ImportarException("55501", itemTO.Codigo);
        }

        /// <summary>
        /// Adds an association for the item's current department only when the list has no entry
        /// with that CodigoDepto, so the list never holds the same department twice. Codigo has
        /// already passed ValidaCodigo, so Convert.ToInt32 gets digits only.
        /// </summary>
        private void PreencheListaDepartamento(ItemTO itemTO)
        {
            DeptosItemTO deptos = itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento);

            if (deptos == null)
            {
                DeptosItemTO lItemTOAssociado = new DeptosItemTO();
                lItemTOAssociado.CodigoDepto = itemTO.CodDepartamento;
                lItemTOAssociado.CodigoItem = Convert.ToInt32(itemTO.Codigo);

                itemTO.ListaDeptosAssociados.Add(lItemTOAssociado);
            }
        }

        /// <summary>
        /// Requires both department columns to hold digits, for example "07" becomes 7, and then
        /// records the association through PreencheListaDepartamento.
        /// </summary>
        private void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (codDepartamento == null || codDepartamento.Length < 2)
                throw new ImportarException("55502", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(codDepartamento))
                throw new ImportarException("55503", itemTO.Codigo);

            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
            PreencheListaDepartamento(itemTO);
        }

        /// <summary>
        /// The slice is one column wide, so after the digit check only 6 to 9 can fall outside
        /// 0..5; those values get the same code 55504 as an empty column.
        /// </summary>
        private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (codTipoProduto == null || codTipoProduto.Length < 1)
                throw new ImportarException("55504", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(codTipoProduto))
                throw new ImportarException("55505", itemTO.Codigo);

            int tipoVenda = Convert.ToInt32(codTipoProduto);
            if (tipoVenda < 0 || tipoVenda > 5)
                throw new ImportarException("55504", itemTO.Codigo);

            itemTO.TipoVenda = (EnumTipoVenda)tipoVenda;

        }

        /// <summary>
        /// The six digits are read as a whole number. With TrabalharCentavos on, "001250" becomes
        /// 1250 / 100 = 12.50; with it off, the price stays 1250.
        /// </summary>
        private void ValidaPreco(ItemTO itemTO, string preco)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (preco == null || preco.Length < 6)
                throw new ImportarException("55506", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(preco))
                throw new ImportarException("55507", itemTO.Codigo);

            itemTO.Preco = Convert.ToDecimal(preco);

            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
                itemTO.Preco /= 100;
        }

        /// <summary>
        /// Three digits of shelf-life days, for example "030" becomes 30.
        /// </summary>
        private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (diasValidade == null || diasValidade.Length < 3)
                throw new ImportarException("55509", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(diasValidade))
                throw new ImportarException("55510", itemTO.Codigo);

            itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }

        /// <summary>
        /// Runs only when the store's ListaCadArquivoTexto flag for EnumTipoDado.Teclado is set.
        /// The separator is removed before the length test, so the item fails only when both
        /// description lines are blank; one non-blank line is enough to pass.
        /// </summary>
        private void ValidaDescricao(ItemTO itemTO)
        {
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.ListaCadArquivoTexto[EnumTipoDado.Teclado])
            {
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                    throw new ImportarException("55511", itemTO.Codigo);
            }
        }

        /// <summary>
        /// The field is six digit columns, for example "000042" becomes 42. infoExtra is not
        /// null-checked here because LeLinha always passes the result of Substring().Trim().
        /// </summary>
        private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (infoExtra.Length < 6)
                throw new ImportarException("55512", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(infoExtra))
                throw new ImportarException("55513", itemTO.Codigo);

            itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }

        /// <summary>
        /// Image code: three digit columns.
        /// </summary>
        private void ValidaImagem(ItemTO itemTO, string imagem)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (imagem.Length < 3)
                throw new ImportarException("55514", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(imagem))
                throw new ImportarException("55515", itemTO.Codigo);

            itemTO.CodImagem = Convert.ToInt32(imagem);
        }

        /// <summary>
        /// Accepts only 0 or 1. Any other digit is rejected with 55516, the same code as an empty
        /// column.
        /// </summary>
        private void ValidaOpcaoCabecalho(ItemTO itemTO, string opcaoCabecalho)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (opcaoCabecalho.Length < 1)
                throw new ImportarException("55516", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(opcaoCabecalho))
                throw new ImportarException("55517", itemTO.Codigo);

            int lOpcaoCabecalho = Convert.ToInt32(opcaoCabecalho);
            if (lOpcaoCabecalho != 0
                && lOpcaoCabecalho != 1
            )
                throw new ImportarException("55516", itemTO.Codigo);

            itemTO.OpcaoImpressaoCabecalho = (EnumImpressaoBalancas)lOpcaoCabecalho;

        }

        /// <summary>
        /// Header image code: two digit columns, for example "05" becomes 5.
        /// </summary>
        private void ValidaImagemCabecalho(ItemTO itemTO, string imagemCabecalho)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (imagemCabecalho.Length < 2)
                throw new ImportarException("55518", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(imagemCabecalho))
                throw new ImportarException("55519", itemTO.Codigo);

            itemTO.CodImagemCabecalho = Convert.ToInt32(imagemCabecalho);
        }

        /// <summary>
        /// Uses the same 0-or-1 rule as the header option, with codes 55520 and 55521.
        /// </summary>
        private void ValidaOpcaoRodape(ItemTO itemTO, string opcaoRodape)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (opcaoRodape.Length < 1)
                throw new ImportarException("55520", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(opcaoRodape))
                throw new ImportarException("55521", itemTO.Codigo);

            int lOpcaoRodape = Convert.ToInt32(opcaoRodape);
            if (lOpcaoRodape != 0
                && lOpcaoRodape != 1
            )
                throw new ImportarException("55520", itemTO.Codigo);

            itemTO.OpcaoImpressaoRodape = (EnumImpressaoBalancas)lOpcaoRodape;
        }

        /// <summary>
        /// Footer image code: two digit columns.
        /// </summary>
        private void ValidaImagemRodape(ItemTO itemTO, string imagemRodape)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");

            if (imagemRodape.Length < 2)
                throw new ImportarException("55522", itemTO.Codigo);

            if (!checarNumeroPositivo.IsMatch(imagemRodape))
                throw new ImportarException("55523", itemTO.Codigo);

            itemTO.CodImagemRodape = Convert.ToInt32(imagemRodape);
        }

        /// <summary>
        /// The code is validated first, so every later exception can carry it as InfoAuxiliar in
        /// the log. The unidadeNegocio parameter is not read; configuration comes from the
        /// properties set in the constructor.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex checarNumeroPositivo = new Regex("^[0-9]+$");
            ItemTO itemTO = new ItemTO();
            try
            {
                itemTO.Ativo = true;
                itemTO.InformacaoExtraDescricao = null;

                // Each PadRight pads the line up to the end of the field being read. A short line
                // then yields blanks, which fail validation with a coded error, instead of
                // Substring throwing.
                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                ValidaCodigo(itemTO);

                // Lines longer than 83 characters are rejected; shorter ones are padded by the
                // slices that follow.
                if (linha.Length > 83)
                    throw new ImportarException("55557", itemTO.Codigo);

                string codDepartamento = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                ValidaDepartamento(itemTO, codDepartamento);

                string codTipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                ValidaTipoProduto(itemTO, codTipoProduto);

                string preco = linha.PadRight(15, ' ').Substring(9, 6).Trim();
                ValidaPreco(itemTO, preco);

                string diasValidade = linha.PadRight(18, ' ').Substring(15, 3).Trim();
                ValidaDiasValidade(itemTO, diasValidade);

                itemTO.Descritivo1aLinha = linha.PadRight(43, ' ').Substring(18, 25).Trim();
                itemTO.Descritivo2aLinha = linha.PadRight(68, ' ').Substring(43, 25).Trim();
                // EscreveLinha splits Descricao on "$#$" to get the two 25-column lines back, so
                // the separator has to stay in the text.
                itemTO.Descricao = itemTO.Descritivo1aLinha + "$#$" + itemTO.Descritivo2aLinha;
                ValidaDescricao(itemTO);

                string infoExtra = linha.PadRight(74, ' ').Substring(68, 6).Trim();
                ValidaInfoExtra(itemTO, infoExtra);

                string imagem = linha.PadRight(77, ' ').Substring(74, 3).Trim();
                ValidaImagem(itemTO, imagem);

                string opcaoCabecalho = linha.PadRight(78, ' ').Substring(77, 1).Trim();
                ValidaOpcaoCabecalho(itemTO, opcaoCabecalho);

                string imagemCabecalho = linha.PadRight(80, ' ').Substring(78, 2).Trim();
                ValidaImagemCabecalho(itemTO, imagemCabecalho);

                string opcaoRodape = linha.PadRight(81, ' ').Substring(80, 1).Trim();
                ValidaOpcaoRodape(itemTO, opcaoRodape);

                string imagemRodape = linha.PadRight(83, ' ').Substring(81, 2).Trim();
                ValidaImagemRodape(itemTO, imagemRodape);

                // Both date-printing flags are always switched on for imported items.
                itemTO.AtivaImprDataEmbalagem = true;
                itemTO.AtivaImprDataValidade = true;

                // IndicadorUso is set to "1" only when the store configuration enables it;
                // otherwise it is left as it was.
                if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.UtilizaIndicadorUso)
                {
                    itemTO.IndicadorUso = 1.ToString();
                }
            }
            catch (ImportarException Imp)
            {
                // Only ImportarException is caught here; any other exception, such as one from a
                // null line, reaches the caller. A null return means the line was rejected and
                // logged.
                LogErro.GravaLogErro(Imp.Message, new string[] { Imp.InfoAuxiliar });
                return null;
            }

            return itemTO;
        }

        /// <summary>
        /// Returns the next line of the stream, or throws 55508 when the stream has no more lines.
        /// </summary>
        private string LeProximaLinha(StreamReader stream)
        {
            string linha;

            if ((linha = stream.ReadLine()) == null)
                throw new ImportarException("55508", string.Empty);
            return linha;
        }

        /// <summary>
        /// The cast throws when the object is not an ItemTO. Descricao must contain "$#$",
        /// otherwise indDescritivos[1] is out of range.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaExp = string.Empty;
            ItemTO itemTO = (ItemTO)TOParaTransformar;

            string[] separadorinfo = { "$#$" };
            string codDepartamento = itemTO.CodDepartamento.ToString("00");
            string tipoVenda = Convert.ToInt32(itemTO.TipoVenda).ToString();
            // Reparsing through an int restores the six-digit format, for example "1234" is
            // written as "001234".
            string codigo = Convert.ToInt32(itemTO.Codigo).ToString("000000");
            
            string preco;
            // The current culture's separator is read so that it matches what decimal.ToString()
            // uses in the truncating branch below.
            char digitoSepPreco = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
            {
                // Reverses the division made on import: 12.50 * 100 = 1250, written as "001250".
                preco = (itemTO.Preco * 100).ToString("000000");
            }
            else
            {
                // Without cents, the fraction is dropped rather than rounded: 12.75 becomes "12"
                // and then "000012".
                preco = itemTO.Preco.ToString().Split(digitoSepPreco)[0];
                preco = preco.PadLeft(6, '0');
            }
            
            string diasValidade = (itemTO.DiasValidade).ToString("000");
            string codInfoExtra = Convert.ToInt32(itemTO.CodInfoExtra).ToString("000000");
            string codImagem = Convert.ToInt32(itemTO.CodImagem).ToString("000");

            string opcaoCabecalho = string.Empty;
            string codImagemCabecalho = string.Empty;

            // A null image code makes the header option and code default to "0" and "00"; the
            // option is written only together with a code.
            if (itemTO.CodImagemCabecalho != null)
            {
                opcaoCabecalho = ((int)itemTO.OpcaoImpressaoCabecalho).ToString();
                codImagemCabecalho = Convert.ToInt32(itemTO.CodImagemCabecalho).ToString("00");
            }
            else
            {
                opcaoCabecalho = 0.ToString();
                codImagemCabecalho = "00";
            }

            // These defaults are set again in the else branch, so either way each field holds
            // exactly one and two characters.
            string opcaoRodape = 0.ToString();
            string codImagemRodape = "00";
            if (itemTO.CodImagemRodape != null)
            {
                opcaoRodape = ((int)itemTO.OpcaoImpressaoRodape).ToString();
                codImagemRodape = Convert.ToInt32(itemTO.CodImagemRodape).ToString("00");
            }
            else
            {
                opcaoRodape = 0.ToString();
                codImagemRodape = "00";
            }

            string[] indDescritivos = itemTO.Descricao.Split(separadorinfo, StringSplitOptions.None);
            string descritivo1aLinha = indDescritivos[0];
            string descritivo2aLinha = indDescritivos[1];
            descritivo1aLinha = descritivo1aLinha.PadRight(25, ' ');
            descritivo2aLinha = descritivo2aLinha.PadRight(25, ' ');
        
            // Fields are joined in the same column order that LeLinha reads, giving 83 characters
            // when every value fits its width.
            linhaExp = codDepartamento + tipoVenda + codigo + preco + diasValidade +
                       descritivo1aLinha + descritivo2aLinha + codInfoExtra + codImagem +
                       opcaoCabecalho + codImagemCabecalho + opcaoRodape + codImagemRodape;
            arquivoExportacao.WriteLine(linhaExp);
        }

    }
}
