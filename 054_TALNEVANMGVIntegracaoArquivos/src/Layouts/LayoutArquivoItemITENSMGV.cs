/*
 * Converts between item records and fixed-width text lines for scale item files, in both
 * directions. LeLinha cuts each field from a fixed column range of one input line and passes it to
 * a matching Valida method. Each Valida method checks the field, converts it and stores it on an
 * ItemTO, or throws ImportarException; LeLinha logs that exception through LogErro and returns
 * null. The EscreveLinha overloads do the reverse, turning an ItemTO back into one zero-padded
 * line with pipe-delimited lists. Price scaling, description checks, special-code handling and
 * promotional pricing read the store settings keyed by Assinatura and NumeroUnidadeNegocio.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Holds the store keys and flags that decide how lines are read and written; each method uses
    /// only these properties and the ItemTO passed in.
    /// </summary>
    public class LayoutArquivoItemITENSMGV : ILayoutArquivo
    {
        /// <summary>
        /// Backing field for LogErro. LeLinha calls it whenever a field fails validation, so it
        /// must be assigned before any line that can fail is read.
        /// </summary>
        LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Together with Assinatura, this is the key passed to StaticData.InformacaoLoja for the
        /// store configuration and ignore list.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }

        public int Assinatura { get; set; }

        /// <summary>
        /// Only the price choice in EscreveLinha reads this: when true and UsarPrecoPromocional
        /// agrees, the promotional price fills the regular price slot.
        /// </summary>
        public Boolean ExportandoParaBalancaFTP { get; set; }

        public LayoutArquivoItemITENSMGV(int assinatura, int unidadeNegocio)
        {
            Assinatura = assinatura;
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Leaves Assinatura and NumeroUnidadeNegocio at zero, so the caller must set them before
        /// any store-configuration lookup runs.
        /// </summary>
        public LayoutArquivoItemITENSMGV()
        {
        }

        /// <summary>
        /// Needs at least six characters, all digits. LeLinha cuts at most six, so the code must
        /// fill its whole column. For example "1234" fails with 55500 and "12A456" fails with
        /// 55501.
        /// </summary>
        private void ValidaCodigo(ItemTO itemTO)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (itemTO.Codigo.Length < 6)
                throw new ImportarException("55500", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(itemTO.Codigo))
                throw new ImportarException("55501", itemTO.Codigo);
        }

        /// <summary>
        /// Null, empty or one-character input fails with 55502. Anything non-numeric fails with
        /// 55503. On success the value is stored as an int, so "07" becomes department 7.
        /// </summary>
        private void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (codDepartamento == null || codDepartamento.Length < 2)
                throw new ImportarException("55502", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(codDepartamento))
                throw new ImportarException("55503", itemTO.Codigo);
            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
        }

        /// <summary>
        /// Accepts a single digit from 0 to 5 only. Any other number, such as 7, raises the same
        /// code 55504 as an empty field. The accepted number is cast straight to EnumTipoVenda.
        /// </summary>
        private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (codTipoProduto == null || codTipoProduto.Length < 1)
                throw new ImportarException("55504", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(codTipoProduto))
                throw new ImportarException("55505", itemTO.Codigo);
            int valor = Convert.ToInt32(codTipoProduto);
            switch (valor)
            {
                case 2:
                case 5:
                case 0:
                case 1:
                case 3:
                case 4:
                    break;

                default:
                    throw new ImportarException("55504", itemTO.Codigo);
            }
            itemTO.TipoVenda = (EnumTipoVenda)valor;
        }

        /// <summary>
        /// The six-digit price column is read as a whole number. When the store works in cents it
        /// is divided by 100, so "001250" becomes 1250 without that setting and 12.50 with it.
        /// </summary>
        private void ValidaPreco(ItemTO itemTO, string preco)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (preco == null || preco.Length < 6)
                throw new ImportarException("55506", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(preco))
                throw new ImportarException("55507", itemTO.Codigo);
            // Convert.ToDecimal runs only on a string the regex has already confirmed as digits.
            itemTO.Preco = Convert.ToDecimal(preco); ;
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
                itemTO.Preco /= 100;
        }

        /// <summary>
        /// Needs exactly the three-digit column, all digits, so "005" gives 5 days and a blank
        /// column fails with 55509.
        /// </summary>
        private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (diasValidade == null || diasValidade.Length < 3)
                throw new ImportarException("55509", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(diasValidade))
                throw new ImportarException("55510", itemTO.Codigo);
            itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }

        /// <summary>
        /// When the store's ignore list has ItemDescricao set to true, any description is accepted,
        /// including an empty one.
        /// </summary>
        private void ValidaDescricao(ItemTO itemTO)
        {
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ListaIgnorar.ContainsKey(EnumTipoDado.ItemDescricao) && StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ListaIgnorar[EnumTipoDado.ItemDescricao])
                return;

            // Descricao joins both description lines with the "$#$" marker. Removing the marker
            // first means two blank lines count as empty and fail with 55511.
            if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                throw new ImportarException("55511", itemTO.Codigo);
        }

        /// <summary>
        /// Six-digit, digits-only code stored as CodInfoExtra. A short field, for example one cut
        /// off by a short input line, fails with 55512.
        /// </summary>
        private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (infoExtra.Length < 6)
                throw new ImportarException("55512", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(infoExtra))
                throw new ImportarException("55513", itemTO.Codigo);
            itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }

        /// <summary>
        /// Reads a three-character digits-only code into CodImagem.
        /// </summary>
        private void ValidaImagem(ItemTO itemTO, string imagem)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (imagem.Length < 3)
                throw new ImportarException("55514", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(imagem))
                throw new ImportarException("55515", itemTO.Codigo);
            itemTO.CodImagem = Convert.ToInt32(imagem);
        }

        /// <summary>
        /// Reads a four-character digits-only code into CodInfoNutricional, with codes 55526 and
        /// 55527.
        /// </summary>
        private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (codInfoNutri.Length < 4)
                throw new ImportarException("55526", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(codInfoNutri))
                throw new ImportarException("55527", itemTO.Codigo);
            itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
        }

        /// <summary>
        /// Accepts only "0" or "1". Convert.ToBoolean on the int turns 1 into true and 0 into
        /// false. A value such as "2" passes the digit check but is then rejected with 55509.
        /// </summary>
        private void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (impressaoDataValidade.Length < 1)
                throw new ImportarException("55509", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(impressaoDataValidade))
                throw new ImportarException("55510", itemTO.Codigo);
            int impressaoData = Convert.ToInt32(impressaoDataValidade);
            if (impressaoData != 1 && impressaoData != 0)
                throw new ImportarException("55509", itemTO.Codigo);

            itemTO.AtivaImprDataValidade = Convert.ToBoolean(impressaoData);
        }

        /// <summary>
        /// Same 0/1 rule as the expiry-date flag, applied to AtivaImprDataEmbalagem with its own
        /// codes 55528 and 55529.
        /// </summary>
        private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (impressaoDataEmbalagem.Length < 1)
                throw new ImportarException("55528", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(impressaoDataEmbalagem))
                throw new ImportarException("55529", itemTO.Codigo);
            int impressaoData = Convert.ToInt32(impressaoDataEmbalagem);
            if (impressaoData != 1 && impressaoData != 0)
                throw new ImportarException("55528", itemTO.Codigo);


            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(impressaoData);
        }

        /// <summary>
        /// Reads a four-digit supplier code into CodFornecedor.
        /// </summary>
        private void ValidaFornecedor(ItemTO itemTO, string fornecedor)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            if (fornecedor.Length < 4)
                throw new ImportarException("55530", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(fornecedor))
                throw new ImportarException("55531", itemTO.Codigo);
            itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
        }

        /// <summary>
        /// LeLinha has already replaced a blank lot with twelve zeros, so only a partly filled lot
        /// column can reach this check.
        /// </summary>
        private void ValidaLote(ItemTO itemTO)
        {
            if (itemTO.Lote.Length < 12)
                throw new ImportarException("55532", itemTO.Codigo);
        }

        /// <summary>
        /// Left-pads with zeros to 11 before checking digits, so "123" becomes "00000000123".
        /// Afterwards the code is cleared unless the store uses CodigoEspecialPesado barcodes and
        /// the item is sold by weight.
        /// </summary>
        private void ValidaCodEspecial(ItemTO itemTO)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(11, '0');
            if (itemTO.CodEspecial.Length < 11)
                throw new ImportarException("55533", itemTO.Codigo);
            if (!somenteNumeros.IsMatch(itemTO.CodEspecial))
                throw new ImportarException("55533", itemTO.Codigo);
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.ConfiguracaoEan13 != EnumTipoCodigoBarras.CodigoEspecialPesado || itemTO.TipoVenda != EnumTipoVenda.Peso)
                itemTO.CodEspecial = string.Empty;
        }

        /// <summary>
        /// An empty usage indicator defaults to "0" rather than failing.
        /// </summary>
        private void ValidaIndicadorUso(ItemTO itemTO)
        {
            if (itemTO.IndicadorUso.Length < 1)
                itemTO.IndicadorUso = "0";
        }

        /// <summary>
        /// Accepts the reserved column without reading or storing it.
        /// </summary>
        private void ValidaReservado(ItemTO itemTO, string reservado)
        {
        }

        /// <summary>
        /// Links the item to its main department once: if CodDepartamento is already in
        /// ListaDeptosAssociados nothing is added, so reading the same item again does not create a
        /// duplicate. Codigo must be numeric here, which ValidaCodigo has already ensured.
        /// </summary>
        protected void PreencheListaDepartamento(ItemTO itemTO)
        {
            DeptosItemTO deptoAssoc = itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento);
            if (deptoAssoc == null)
            {
                DeptosItemTO departamento = new DeptosItemTO();
                departamento.CodigoDepto = itemTO.CodDepartamento;
                departamento.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(departamento);
            }
        }

        /// <summary>
        /// Returns a filled ItemTO, or null after logging when any field fails. Only
        /// ImportarException is caught, so other exceptions reach the caller.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex somenteNumeros = new Regex("^[0-9]+$");
            ItemTO itemTO = new ItemTO();
            try
            {
                // Fields that are not in the line get fixed starting values: no extra description
                // and an active item.
                itemTO.InformacaoExtraDescricao = null;
                itemTO.Ativo = true;

                // Every cut pads the line with spaces to the end of the field first, so Substring
                // never runs past a short line. A missing field then trims to empty and fails its
                // length check. For example, on an 80-character line the nutrition field becomes
                // three characters and fails with 55526.
                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                ValidaCodigo(itemTO);

                // The code is read before the length check so that the 55557 error for lines over
                // 113 characters can carry the item code.
                if (linha.Length > 113)
                    throw new ImportarException("55557", itemTO.Codigo);

                // Columns 0-1 hold the department and column 2 holds the sale type; the item code
                // sits after them in columns 3-8.
                string codDepartamento = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                ValidaDepartamento(itemTO, codDepartamento);

                string codTipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                ValidaTipoProduto(itemTO, codTipoProduto);

                string preco = linha.PadRight(15, ' ').Substring(9, 6).Trim();
                ValidaPreco(itemTO, preco);

                string diasValidade = linha.PadRight(18, ' ').Substring(15, 3).Trim();
                ValidaDiasValidade(itemTO, diasValidade);

                // Columns 18-42 and 43-67 hold the two 25-character description lines. They are
                // joined with "$#$", which EscreveLinha later splits on.
                itemTO.Descritivo1aLinha = linha.PadRight(43, ' ').Substring(18, 25).Trim();
                itemTO.Descritivo2aLinha = linha.PadRight(68, ' ').Substring(43, 25).Trim();
                itemTO.Descricao = itemTO.Descritivo1aLinha + "$#$" + itemTO.Descritivo2aLinha;
                ValidaDescricao(itemTO);

                string infoExtra = linha.PadRight(74, ' ').Substring(68, 6).Trim();
                ValidaInfoExtra(itemTO, infoExtra);

                string imagem = linha.PadRight(77, ' ').Substring(74, 3).Trim();
                ValidaImagem(itemTO, imagem);

                string codInfoNutri = linha.PadRight(81, ' ').Substring(77, 4).Trim();
                ValidaInfoNutri(itemTO, codInfoNutri);

                string impressaoDataValidade = linha.PadRight(82, ' ').Substring(81, 1).Trim();
                ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);

                string impressaoDataEmbalagem = linha.PadRight(83, ' ').Substring(82, 1).Trim();
                ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);

                string fornecedor = linha.PadRight(87, ' ').Substring(83, 4).Trim();
                ValidaFornecedor(itemTO, fornecedor);

                // An all-blank lot column becomes twelve zeros, so it passes the 12-character rule
                // in ValidaLote.
                itemTO.Lote = linha.PadRight(99, ' ').Substring(87, 12).Trim();
                if (itemTO.Lote.Trim().Length == 0)
                    itemTO.Lote = "000000000000";
                ValidaLote(itemTO);

                itemTO.CodEspecial = linha.PadRight(110, ' ').Substring(99, 11).Trim();
                ValidaCodEspecial(itemTO);

                itemTO.IndicadorUso = linha.PadRight(111, ' ').Substring(110, 1).Trim();
                ValidaIndicadorUso(itemTO);

                // Columns 111-112 end the accepted 113-character record.
                string reservado = linha.PadRight(113, ' ').Substring(111, 2).Trim();
                ValidaReservado(itemTO, reservado);

                // Runs only after every field has passed, so the department list changes only for
                // items that are returned.
                PreencheListaDepartamento(itemTO);

            }
            catch (ImportarException erroImportacao)
            {
                // InfoAuxiliar carries the item code given when the exception was built and is
                // logged with the message; the item is then dropped.
                LogErro.GravaLogErro(erroImportacao.Message, new string[] { erroImportacao.InfoAuxiliar });
                return null;
            }

            return itemTO;
        }

        /// <summary>
        /// Builds one output line from an ItemTO, taking the cents setting from the store
        /// configuration. The parameter must be an ItemTO, because the cast throws
        /// InvalidCastException for any other type. The first seven fields use the same widths as
        /// the columns LeLinha reads.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Multiplier that turns PercentualGlaciamento into the four-digit glaze field.
            int convertePercentualGlaciarParaDefinicao = 100;
            string linhaArquivo = string.Empty;
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            string CodDepto = itemTO.CodDepartamento.ToString("00");
            string tipoVenda = Convert.ToInt32(itemTO.TipoVenda).ToString();
            // Codigo goes through int and back, so "001234" and "1234" both write as "001234". It
            // must hold digits.
            string codInterno = Convert.ToInt32(itemTO.Codigo).ToString("000000");
            string preco;
            string precoPromocional;
            // Only the first character of the current culture's decimal separator is used to split
            // off the fraction when prices are written without cents.
            char[] stringSeparator = new char[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
            {
                // In cents mode the decimal is scaled back to whole cents, so 12.50 is written as
                // "001250".
                preco = (itemTO.Preco * 100).ToString("000000");
                precoPromocional = (itemTO.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                // Without cents the fraction is dropped and the whole part is left-padded. For
                // example, 1250 gives "001250", and 12.5 is written as "12.5" or "12,5" depending
                // on culture, split at that culture's separator and written as "000012".
                preco = itemTO.Preco.ToString().Split(stringSeparator)[0];
                preco = preco.PadLeft(6, '0');
                precoPromocional = itemTO.PrecoPromocional.ToString().Split(stringSeparator)[0];
                precoPromocional = precoPromocional.PadLeft(6, '0');
            }
            string diasValidade = itemTO.DiasValidade.ToString("000");
            string infoExtra = Convert.ToInt32(itemTO.CodInfoExtra).ToString("000000");
            string codImagem = Convert.ToInt32(itemTO.CodImagem).ToString("0000");
            string infoNutri = Convert.ToInt32(itemTO.CodInfoNutricional).ToString("000000");
            string impressaoDataValidade = Convert.ToInt32(itemTO.AtivaImprDataValidade).ToString();
            string impressaoDataEmbalagem = Convert.ToInt32(itemTO.AtivaImprDataEmbalagem).ToString();
            string codFornecedor = Convert.ToInt32(itemTO.CodFornecedor).ToString("0000");
            string lote = ItemTO.FormataLote(itemTO.Lote);
            // Two forms of the special code are written: an 11-character form, cut or right-padded
            // with zeros, early in the line, and a form right-padded to 12 at the end.
            string codEspecialSe = itemTO.CodEspecial.NullAsString().PadRight(11, '0').Substring(0, 11);
            string codEspecial = itemTO.CodEspecial.NullAsString().PadRight(12, '0');
            string indicadorUso = itemTO.IndicadorUso.NullAsString().PadRight(1, '0');
            string codSom = Convert.ToInt32(itemTO.CodSom).ToString("0000");
            string codTara = Convert.ToInt32(itemTO.CodTara).ToString("0000");
            string codFracionador = Convert.ToInt32(itemTO.CodFracionador).ToString("0000");
            string codCampoExtra1 = Convert.ToInt32(itemTO.CodCampoExtra1).ToString("0000");
            string codCampoExtra2 = Convert.ToInt32(itemTO.CodCampoExtra2).ToString("0000");
            string codConservacao = Convert.ToInt32(itemTO.CodConservacao).ToString("0000");
            // An empty or null EAN becomes twelve zeros; a shorter one is padded on the right.
            String euan = (String.IsNullOrEmpty(itemTO.CodEAN) ? "" : itemTO.CodEAN).PadRight(12, '0');
            string codGlaciamento;
            // A missing glazing code is written as six zeros.
            if (itemTO.CodGlaciamento.HasValue)
                codGlaciamento = Convert.ToInt32(itemTO.CodGlaciamento).ToString("000000");
            else
                codGlaciamento = "000000";
            string departamentos = string.Empty;
            // Departments are written as two-digit codes between pipes, so departments 1 and 12
            // give "|0112|". An empty list falls back to the single main department, for example
            // "|05|".
            if (itemTO.ListaDeptosAssociados.Count != 0)
            {
                for (int i = 0; i < itemTO.ListaDeptosAssociados.Count; i++)
                    departamentos = departamentos + itemTO.ListaDeptosAssociados[i].CodigoDepto.ToString("00");
                departamentos = string.Format("|{0}|", departamentos);
            }
            else
            {
                departamentos = string.Format("|{0:00}|", itemTO.CodDepartamento);
            }

            string codigoFornecedores = string.Empty;
            // Suppliers use the same pipe format as departments with four digits each, and fall
            // back to CodFornecedor when the list is empty.
            if (itemTO.ListaFornecedoressAssociados.Count != 0)
            {
                for (int i = 0; i < itemTO.ListaFornecedoressAssociados.Count; i++)
                    codigoFornecedores = codigoFornecedores + itemTO.ListaFornecedoressAssociados[i].CodigoDoFornecedor.ToString("0000");
                codigoFornecedores = string.Format("|{0}|", codigoFornecedores);
            }
            else
            {
                codigoFornecedores = string.Format("|{0:0000}|", itemTO.CodFornecedor);
            }


            string solicitaTara = Convert.ToInt32(itemTO.SolicitaTaraOpereracao).ToString("0");

            string balancasDesativadas = string.Empty;
            // A null or empty list of disabled scales writes the empty marker "||"; otherwise each
            // scale adds a two-digit code, for example "|0307|".
            if (itemTO.ListaBalancaItemDesativado != null && itemTO.ListaBalancaItemDesativado.Any())
            {
                foreach (BalancaItemDesativadoTO balanca in itemTO.ListaBalancaItemDesativado)
                    balancasDesativadas += balanca.CodigoDaBalanca.ToString("00");
                balancasDesativadas = string.Format("|{0}|", balancasDesativadas);
            }
            else
            {
                balancasDesativadas = "||";
            }

            String[] split = new string[1];
            string cdescr = string.Empty;
            string ccompl = string.Empty;
            split[0] = "$#$";
            // Needs Descricao to contain the "$#$" marker, as LeLinha builds it; without it, sp[1]
            // throws IndexOutOfRangeException. PadRight only lengthens, so a part longer than 25
            // characters widens the line.
            String[] sp = itemTO.Descricao.Split(split, StringSplitOptions.None);
            String descr = sp[0];
            String compl = sp[1];
            descr = descr.PadRight(25, ' ');
            compl = compl.PadRight(25, ' ');
            // The extra description is optional and its second part may be missing; each part is
            // padded to 35 spaces either way.
            if (String.IsNullOrEmpty(itemTO.DescricaoExtra))
            {
                cdescr = String.Empty;
                ccompl = String.Empty;
            }
            else
            {
                sp = itemTO.DescricaoExtra.Split(split, StringSplitOptions.None);
                if (sp.Length >= 1)
                    cdescr = sp[0];
                if (sp.Length >= 2)
                    ccompl = sp[1];
            }
            cdescr = cdescr.PadRight(35, ' ');
            ccompl = ccompl.PadRight(35, ' ');

            String codigoExtra = Convert.ToInt32(itemTO.CodCampoExtra3).ToString("000000");
            String codigoExtra2 = Convert.ToInt32(itemTO.CodCampoExtra4).ToString("000000");
            String codigoMidia = Convert.ToInt32(itemTO.CodMidia).ToString("000000");
            String solicitaFornecedor = Convert.ToInt32(itemTO.SolicitaFornecedorNaBalanca).ToString();
            String glaciamento = "0000";
            // A set glaze percentage is multiplied by 100 and written as four digits, so 2.5
            // becomes "0250". A missing one writes "0000".
            if (itemTO.PercentualGlaciamento != null)
                glaciamento = ((double)(itemTO.PercentualGlaciamento * convertePercentualGlaciarParaDefinicao).Value).ToString("0000");

            // The regular price slot gets the promotional price only for FTP export when
            // UsarPrecoPromocional returns true. The separate promotional price field is always
            // written.
            if (ExportandoParaBalancaFTP && UsarPrecoPromocional(itemTO))
                preco = precoPromocional;

            // The order of this concatenation is the output record layout. Everything before
            // departamentos has a fixed width when the values fit their formats, and the
            // pipe-delimited lists that follow make the rest of the line variable in length.
            linhaArquivo = CodDepto + tipoVenda + codInterno + preco + diasValidade + descr + compl + infoExtra + codImagem + infoNutri +
                           impressaoDataValidade + impressaoDataEmbalagem + codFornecedor + lote + codEspecialSe +
                            indicadorUso + codSom + codTara + codFracionador + codCampoExtra1 + codCampoExtra2 + codConservacao +
                           euan + codGlaciamento + departamentos + cdescr + ccompl + codigoExtra + codigoExtra2 + codigoMidia + precoPromocional + solicitaFornecedor + codigoFornecedores + solicitaTara + balancasDesativadas + codEspecial + glaciamento;
            arquivoExportacao.WriteLine(linhaArquivo);
        }

        /// <summary>
        /// Same layout as the other overload, but the cents behaviour comes from the argument
        /// instead of the store configuration. IndicadorUso is padded directly here, so it must not
        /// be null. The EAN is passed through NullAsString before padding.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao, bool trabalharCentavos)
        {
            int convertePercentualGlaciarParaDefinicao = 100;
            string linhaArquivo = string.Empty;
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            string CodDepto = itemTO.CodDepartamento.ToString("00");
            string tipoVenda = Convert.ToInt32(itemTO.TipoVenda).ToString();
            string codInterno = Convert.ToInt32(itemTO.Codigo).ToString("000000");
            string preco;
            string precoPromocional;
            char[] stringSeparator = new char[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };
            // The caller's flag replaces the TrabalharCentavos store setting, so the price scaling
            // can differ from the store in use.
            if (trabalharCentavos)
            {
                preco = (itemTO.Preco * 100).ToString("000000");
                precoPromocional = (itemTO.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                preco = itemTO.Preco.ToString().Split(stringSeparator)[0];
                preco = preco.PadLeft(6, '0');
                precoPromocional = itemTO.PrecoPromocional.ToString().Split(stringSeparator)[0];
                precoPromocional = precoPromocional.PadLeft(6, '0');
            }
            string diasValidade = itemTO.DiasValidade.ToString("000");
            string infoExtra = Convert.ToInt32(itemTO.CodInfoExtra).ToString("000000");
            string codImagem = Convert.ToInt32(itemTO.CodImagem).ToString("0000");
            string infoNutri = Convert.ToInt32(itemTO.CodInfoNutricional).ToString("000000");
            string impressaoDataValidade = Convert.ToInt32(itemTO.AtivaImprDataValidade).ToString();
            string impressaoDataEmbalagem = Convert.ToInt32(itemTO.AtivaImprDataEmbalagem).ToString();
            string codFornecedor = Convert.ToInt32(itemTO.CodFornecedor).ToString("0000");
            string lote = ItemTO.FormataLote(itemTO.Lote);
            string codEspecialSe = itemTO.CodEspecial.NullAsString().PadRight(11, '0').Substring(0, 11);
            string codEspecial = itemTO.CodEspecial.NullAsString().PadRight(12, '0');
            string indicadorUso = itemTO.IndicadorUso.PadRight(1, '0');
            string codSom = Convert.ToInt32(itemTO.CodSom).ToString("0000");
            string codTara = Convert.ToInt32(itemTO.CodTara).ToString("0000");
            string codFracionador = Convert.ToInt32(itemTO.CodFracionador).ToString("0000");
            string codCampoExtra1 = Convert.ToInt32(itemTO.CodCampoExtra1).ToString("0000");
            string codCampoExtra2 = Convert.ToInt32(itemTO.CodCampoExtra2).ToString("0000");
            string codConservacao = Convert.ToInt32(itemTO.CodConservacao).ToString("0000");
            string euan = itemTO.CodEAN.NullAsString().PadRight(12, '0');
            string codGlaciamento;
            if (itemTO.CodGlaciamento.HasValue)
                codGlaciamento = Convert.ToInt32(itemTO.CodGlaciamento).ToString("000000");
            else
                codGlaciamento = "000000";
            string departamentos = string.Empty;
            if (itemTO.ListaDeptosAssociados.Count != 0)
            {
                for (int i = 0; i < itemTO.ListaDeptosAssociados.Count; i++)
                    departamentos = departamentos + itemTO.ListaDeptosAssociados[i].CodigoDepto.ToString("00");
                departamentos = string.Format("|{0}|", departamentos);
            }
            else
            {
                departamentos = string.Format("|{0:00}|", itemTO.CodDepartamento);
            }

            string codigoFornecedores = string.Empty;
            if (itemTO.ListaFornecedoressAssociados.Count != 0)
            {
                for (int i = 0; i < itemTO.ListaFornecedoressAssociados.Count; i++)
                    codigoFornecedores = codigoFornecedores + itemTO.ListaFornecedoressAssociados[i].CodigoDoFornecedor.ToString("0000");
                codigoFornecedores = string.Format("|{0}|", codigoFornecedores);
            }
            else
            {
                codigoFornecedores = string.Format("|{0:0000}|", itemTO.CodFornecedor);
            }


            string solicitaTara = Convert.ToInt32(itemTO.SolicitaTaraOpereracao).ToString("0");

            string balancasDesativadas = string.Empty;
            if (itemTO.ListaBalancaItemDesativado != null && itemTO.ListaBalancaItemDesativado.Any())
            {
                foreach (BalancaItemDesativadoTO balanca in itemTO.ListaBalancaItemDesativado)
                    balancasDesativadas += balanca.CodigoDaBalanca.ToString("00");
                balancasDesativadas = string.Format("|{0}|", balancasDesativadas);
            }
            else
            {
                balancasDesativadas = "||";
            }

            String[] split = new string[1];
            string cdescr = string.Empty;
            string ccompl = string.Empty;
            split[0] = "$#$";
            String[] sp = itemTO.Descricao.Split(split, StringSplitOptions.None);
            String descr = sp[0];
            String compl = sp[1];
            descr = descr.PadRight(25, ' ');
            compl = compl.PadRight(25, ' ');
            if (String.IsNullOrEmpty(itemTO.DescricaoExtra))
            {
                cdescr = String.Empty;
                ccompl = String.Empty;
            }
            else
            {
                sp = itemTO.DescricaoExtra.Split(split, StringSplitOptions.None);
                if (sp.Length >= 1)
                    cdescr = sp[0];
                if (sp.Length >= 2)
                    ccompl = sp[1];
            }
            cdescr = cdescr.PadRight(35, ' ');
            ccompl = ccompl.PadRight(35, ' ');

            String codigoExtra = Convert.ToInt32(itemTO.CodCampoExtra3).ToString("000000");
            String codigoExtra2 = Convert.ToInt32(itemTO.CodCampoExtra4).ToString("000000");
            String codigoMidia = Convert.ToInt32(itemTO.CodMidia).ToString("000000");
            String solicitaFornecedor = Convert.ToInt32(itemTO.SolicitaFornecedorNaBalanca).ToString();
            String glaciamento = "0000";
            if (itemTO.PercentualGlaciamento != null)
                glaciamento = ((double)(itemTO.PercentualGlaciamento * convertePercentualGlaciarParaDefinicao).Value).ToString("0000");

            // The promotional swap still reads the store configuration through
            // UsarPrecoPromocional, even though the cents mode came from the argument.
            if (ExportandoParaBalancaFTP && UsarPrecoPromocional(itemTO))
                preco = precoPromocional;

            linhaArquivo = CodDepto + tipoVenda + codInterno + preco + diasValidade + descr + compl + infoExtra + codImagem + infoNutri +
                           impressaoDataValidade + impressaoDataEmbalagem + codFornecedor + lote + codEspecialSe +
                            indicadorUso + codSom + codTara + codFracionador + codCampoExtra1 + codCampoExtra2 + codConservacao +
                           euan + codGlaciamento + departamentos + cdescr + ccompl + codigoExtra + codigoExtra2 + codigoMidia + precoPromocional + solicitaFornecedor + codigoFornecedores + solicitaTara + balancasDesativadas + codEspecial + glaciamento;
            arquivoExportacao.WriteLine(linhaArquivo);
        }

        /// <summary>
        /// True only when the store applies prices by range (TresPrecosPrecoAplicadoPorFaixa) and the promotional price is above zero and
        /// below the regular price. A zero, equal or higher promotion keeps the regular price.
        /// </summary>
        private bool UsarPrecoPromocional(ItemTO item)
        {
            // Compares the same scaled decimals that EscreveLinha formats, so the test does not
            // depend on the cents mode. For example, a regular price of 10.00 with a promotion of
            // 8.00 returns true, while a promotion of 0 or 10.00 returns false.
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.PrecoPromocional == EnumPrecoPromocional.TresPrecosPrecoAplicadoPorFaixa)
            {
                if (item.PrecoPromocional > 0 && item.PrecoPromocional < item.Preco)
                    return true;
            }
            return false;
        }
    }
}
