/*
 * Reads and writes product items as fixed-width text lines, one product per line, through the
 * ILayoutArquivo contract. LeLinha cuts each field from fixed columns and runs one validator per
 * field. Each validator checks length and digits, converts the text and stores it on an ItemTO.
 * The first ImportarException is logged through LogErro and makes LeLinha return null.
 * EscreveLinha works the other way: it formats an ItemTO, its associated department, supplier and
 * disabled-scale lists and its prices into one line for the given StreamWriter. Both directions
 * read application settings that are loaded from the database on first use, so
 * NumeroUnidadeNegocio and ConexaoBD must be set before the first line.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

using Alnolor.Componentes;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoItemITENSMGV : ILayoutArquivo
    {        
        /// <summary>
        /// Receives every validation failure raised while reading a line; it must be assigned
        /// before LeLinha hits an invalid line, because the catch block calls it directly.
        /// </summary>
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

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
        /// Loaded on first access from the database, using the business unit number and the
        /// connection set at that moment, then cached. Changing ConexaoBD or NumeroUnidadeNegocio
        /// later does not reload it.
        /// </summary>
        ConfiguracaoAplicacaoNegocio ConfiguracaoApp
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

        public int NumeroUnidadeNegocio { get; set; }

        public Boolean ExportandoParaBalancaFTP { get; set; }

        /// <summary>
        /// Per-data-type flags that tell validation to skip a field. Fetched once through
        /// ConfiguracaoApp and cached in FlistaIgnorar for the life of this instance.
        /// </summary>
        private Dictionary<TipoDadoEnum, Boolean> ListaIgnorar
        {
            get
            {
                if(FlistaIgnorar == null) FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }
        Dictionary<TipoDadoEnum, Boolean> FlistaIgnorar = null;

        /// <summary>
        /// Only records the business unit; configuration is not loaded until a validator or
        /// EscreveLinha first needs it.
        /// </summary>
        public LayoutArquivoItemITENSMGV(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Codigo has already been trimmed, so a field with trailing spaces such as "1234  "
        /// becomes "1234" and fails the six-character minimum with 55500. Any non-digit, including
        /// an inner space, gives 55501.
        /// </summary>
        private void ValidaCodigo(ItemTO itemTO)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (itemTO.Codigo.Length < 6)
            {
                throw new ImportarException("55500", itemTO.Codigo);
            }

            if (!validadora.IsMatch(itemTO.Codigo))
            {
                throw new ImportarException("55501", itemTO.Codigo);
            }
        }

        /// <summary>
        /// Needs at least two digits; "07" is stored as department 7. The length test runs before
        /// the digit test, so a blank field reports 55502 rather than 55503.
        /// </summary>
        private void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (codDepartamento == null || codDepartamento.Length < 2)
            {
                throw new ImportarException("55502", itemTO.Codigo);
            }

            if (!validadora.IsMatch(codDepartamento))
            {
                throw new ImportarException("55503", itemTO.Codigo);
            }

            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
        }

        /// <summary>
        /// The single character must be a digit from 0 to 5, which is cast straight to
        /// TipoVendaEnum. A digit 6 to 9 passes the regex but is rejected with the same code 55504
        /// used for a missing value.
        /// </summary>
        private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (codTipoProduto == null || codTipoProduto.Length < 1)
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }

            if (!validadora.IsMatch(codTipoProduto))
            {
                throw new ImportarException("55505", itemTO.Codigo);
            }

            int n = Convert.ToInt32(codTipoProduto);

            if (n < 0 || n > 5)
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }

            itemTO.TipoVenda = (TipoVendaEnum)n;
        }

        /// <summary>
        /// The six digits are converted as a whole number with no decimal point inserted, so
        /// "001250" is stored as 1250.
        /// </summary>
        private void ValidaPreco(ItemTO itemTO, string preco)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("55506", itemTO.Codigo);
            }

            if (!validadora.IsMatch(preco))
            {
                throw new ImportarException("55507", itemTO.Codigo);
            }

            itemTO.Preco = Convert.ToDecimal(preco);
        }

        /// <summary>
        /// Three digits are required; "030" is stored as 30 days.
        /// </summary>
        private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (diasValidade == null || diasValidade.Length < 3)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }

            if (!validadora.IsMatch(diasValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }

            itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }

        /// <summary>
        /// The two description lines are joined with the "$#$" marker, so the check removes the
        /// marker and fails only when both lines are blank. It is skipped entirely when the ignore
        /// list marks Descricao.
        /// </summary>
        private void ValidaDescricao(ItemTO itemTO)
        {
            if (!ListaIgnorar[TipoDadoEnum.Descricao])
            {
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Sliced substrings are never null, so only the length and digit checks apply: six digits,
        /// for example "000123" stored as 123.
        /// </summary>
        private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (infoExtra.Length < 6)
            {
                throw new ImportarException("55512", itemTO.Codigo);
            }

            if (!validadora.IsMatch(infoExtra))
            {
                throw new ImportarException("55513", itemTO.Codigo);
            }

            itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }

        /// <summary>
        /// Three digits, for example "005" stored as 5.
        /// </summary>
        private void ValidaImagem(ItemTO itemTO, string imagem)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (imagem.Length < 3)
            {
                throw new ImportarException("55514", itemTO.Codigo);
            }

            if (!validadora.IsMatch(imagem))
            {
                throw new ImportarException("55515", itemTO.Codigo);
            }

            itemTO.CodImagem = Convert.ToInt32(imagem);
        }

        /// <summary>
        /// Four digits, for example "0042" stored as 42.
        /// </summary>
        private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (codInfoNutri.Length < 4)
            {
                throw new ImportarException("55526", itemTO.Codigo);
            }

            if (!validadora.IsMatch(codInfoNutri))
            {
                throw new ImportarException("55527", itemTO.Codigo);
            }

            itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
        }

        /// <summary>
        /// A one-character flag: "1" turns printing of the expiry date on, "0" turns it off, and
        /// any other digit is rejected.
        /// </summary>
        private void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (impressaoDataValidade.Length < 1)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }

            if (!validadora.IsMatch(impressaoDataValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }

            int n = Convert.ToInt32(impressaoDataValidade);

            if (n != 1 && n != 0)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }

            itemTO.AtivaImprDataValidade = Convert.ToBoolean(n);
        }

        /// <summary>
        /// A one-character flag with the same 0/1 rule, here for printing the packing date.
        /// </summary>
        private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (impressaoDataEmbalagem.Length < 1)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }

            if (!validadora.IsMatch(impressaoDataEmbalagem))
            {
                throw new ImportarException("55529", itemTO.Codigo);
            }

            int n = Convert.ToInt32(impressaoDataEmbalagem);

            if (n != 1 && n != 0)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }

            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(n);
        }

        /// <summary>
        /// Four digits, for example "0008" stored as supplier 8.
        /// </summary>
        private void ValidaFornecedor(ItemTO itemTO, string fornecedor)
        {
            Regex validadora = new Regex("^[0-9]+$");

            if (fornecedor.Length < 4)
            {
                throw new ImportarException("55530", itemTO.Codigo);
            }

            if (!validadora.IsMatch(fornecedor))
            {
                throw new ImportarException("55531", itemTO.Codigo);
            }

            itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
        }

        /// <summary>
        /// LeLinha replaces an all-blank lot with twelve zeros before calling this, so only a
        /// non-blank lot shorter than twelve characters after trimming is rejected. Its characters
        /// are not checked for digits.
        /// </summary>
        private void ValidaLote(ItemTO itemTO)
        {
            if (itemTO.Lote.Length < 12)
            {
                throw new ImportarException("55532", itemTO.Codigo);
            }
        }   

        /// <summary>
        /// Left padding with zeros means the length test cannot fail for the at most eleven
        /// characters sliced from the line. A blank field becomes "00000000000" and passes the
        /// digit test. The value is kept only under the personalised EAN-13 setting for items sold
        /// per unit, so TipoVenda must already be set by ValidaTipoProduto; otherwise it is
        /// cleared.
        /// </summary>
        private void ValidaCodEspecial(ItemTO itemTO)
        {
            Regex validadora = new Regex("^[0-9]+$");

            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(11, '0');

            if (itemTO.CodEspecial.Length < 11)
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }

            if (!validadora.IsMatch(itemTO.CodEspecial))
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.Ean13Personalizado || itemTO.TipoVenda != TipoVendaEnum.PorUnidade)
            {
                itemTO.CodEspecial = string.Empty;
            }

        }

        /// <summary>
        /// A blank indicator defaults to "0"; any other single character is kept as read.
        /// </summary>
        private void ValidaIndicadorUso(ItemTO itemTO)
        {
            if (itemTO.IndicadorUso.Length < 1)
            {
                itemTO.IndicadorUso = "0";
            }
        }

        private void ValidaReservado(ItemTO itemTO, string reservado)
        {

        }

        /// <summary>
        /// Makes sure the department read from the line also appears in the item's
        /// associated-department list, adding it only when no entry with that code exists, so
        /// repeated calls do not create duplicates. Codigo was already validated as digits, so the
        /// integer conversion succeeds.
        /// </summary>
        protected void PreencheListaDepartamento(ItemTO itemTO)
        {
            DeptosItemTO depExiste = itemTO.ListaDeptosAssociados.Find(
                delegate(DeptosItemTO obj)
                {
                    return obj.CodigoDepto == itemTO.CodDepartamento;
                });


            // Preenche o departamento com o mesmo codigo
            if (depExiste == null)
            {
                DeptosItemTO itemDepto = new DeptosItemTO();

                itemDepto.CodigoDepto = itemTO.CodDepartamento;
                itemDepto.CodigoItem = Convert.ToInt32(itemTO.Codigo);

                itemTO.ListaDeptosAssociados.Add(itemDepto);
            }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex validadora = new Regex("^[0-9]+$");
            ItemTO itemTO = new ItemTO();

            try
            {
                
                itemTO.InformacaoExtraDescricao = null;
                // Each slice pads the line to the end of its field before calling Substring, so a
                // short line never throws. The missing part then becomes spaces that Trim removes,
                // and the field's validator reports it as too short.
                itemTO.Ativo = true;

                // The code is read and validated before the overall length check so that every
                // later error, including line too long, can be logged with the product code.
                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                this.ValidaCodigo(itemTO);

                // 113 characters is the end of the last column; anything longer is rejected with
                // 55557.
                if (linha.Length > 113)
                {
                    throw new ImportarException("55557", itemTO.Codigo);
                }

                string strCodDepartamento = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                this.ValidaDepartamento(itemTO, strCodDepartamento);

                string strCodTipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                this.ValidaTipoProduto(itemTO, strCodTipoProduto);

                string preco = linha.PadRight(15, ' ').Substring(9, 6).Trim();
                this.ValidaPreco(itemTO, preco);

                string diasValidade = linha.PadRight(18, ' ').Substring(15, 3).Trim();
                this.ValidaDiasValidade(itemTO, diasValidade);

                itemTO.Descricao = linha.PadRight(43, ' ').Substring(18, 25).Trim();
                // The "$#$" marker joins the two description lines into one string; EscreveLinha
                // and ValidaDescricao both depend on it being present.
                itemTO.Descricao += "$#$";
                itemTO.Descricao += linha.PadRight(68, ' ').Substring(43, 25).Trim();
                this.ValidaDescricao(itemTO);

                string infoExtra = linha.PadRight(74, ' ').Substring(68, 6).Trim();
                this.ValidaInfoExtra(itemTO, infoExtra);

                string imagem = linha.PadRight(77, ' ').Substring(74, 3).Trim();
                this.ValidaImagem(itemTO, imagem);

                string codInfoNutri = linha.PadRight(81, ' ').Substring(77, 4).Trim();
                this.ValidaInfoNutri(itemTO, codInfoNutri);

                string impressaoDataValidade = linha.PadRight(82, ' ').Substring(81, 1).Trim();
                this.ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);

                string impressaoDataEmbalagem = linha.PadRight(83, ' ').Substring(82, 1).Trim();
                this.ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);

                string fornecedor = linha.PadRight(87, ' ').Substring(83, 4).Trim();
                this.ValidaFornecedor(itemTO, fornecedor);

                itemTO.Lote = linha.PadRight(99, ' ').Substring(87, 12).Trim();
                
                // A blank lot is stored as twelve zeros so it passes ValidaLote.
                if (itemTO.Lote.Trim().Length == 0)
                {
                    itemTO.Lote = "000000000000";
                }
                
                this.ValidaLote(itemTO);

                itemTO.CodEspecial = linha.PadRight(110, ' ').Substring(99, 11).Trim();
                // ValidaCodEspecial reads TipoVenda, so it must run after ValidaTipoProduto.
                this.ValidaCodEspecial(itemTO);

                itemTO.IndicadorUso = linha.PadRight(111, ' ').Substring(110, 1).Trim();
                this.ValidaIndicadorUso(itemTO);

                string reservado = linha.PadRight(113, ' ').Substring(111, 2).Trim();
                this.ValidaReservado(itemTO, reservado);

                // Runs only after every field is valid, because it uses both CodDepartamento and
                // the numeric Codigo.
                this.PreencheListaDepartamento(itemTO);
            }
            catch (ImportarException ie)
            {
                LogErro.GravaLogErro(ie.Message, ie.InfoAuxiliar);
                return null;
            }
            return itemTO;
        }

        /// <summary>
        /// Builds the whole line by concatenating fields in a fixed order and writes it with
        /// WriteLine. The zero-padded formats and PadRight set only a minimum width, so a value
        /// with more digits or characters lengthens its field and shifts every field after it.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            int PercentualMaximo = 100;
            string linha = string.Empty;
            ItemTO itemTO = (ItemTO)TOParaTransformar;

            string codDepartamento = itemTO.CodDepartamento.ToString("00");
            string codTipoProduto = Convert.ToInt32(itemTO.TipoVenda).ToString();
            string codigoDoProduto = Convert.ToInt32(itemTO.Codigo).ToString("000000");
            string valorProduto;
            string valorPromocional;
            string diasValidade = itemTO.DiasValidade.ToString("000");
            string codInfoExtra;
            string codImagem;
            string codInfoNutri;
            string ativaImpDataValidade = Convert.ToInt32(itemTO.AtivaImprDataValidade).ToString();
            string ativaImpDataEmbalagem = Convert.ToInt32(itemTO.AtivaImprDataEmbalagem).ToString();
            string codFornecedor;
            // FormataLote (on ItemTO) produces the lot text written in the lot field.
            string lote = ItemTO.FormataLote(itemTO.Lote);
            // CodEspecial may have been cleared during import; the empty string is then written as
            // eleven zeros here and twelve zeros in codEspecial2.
            string codEspecial = itemTO.CodEspecial.PadRight(11, '0');
            string codEspecial2 = itemTO.CodEspecial.PadRight(12, '0');
            string indUso = itemTO.IndicadorUso.PadRight(1, '0');
            string codSom = Convert.ToInt32(itemTO.CodSom).ToString("0000");
            string codTara = Convert.ToInt32(itemTO.CodTara).ToString("0000");
            string codFracionador = Convert.ToInt32(itemTO.CodFracionador).ToString("0000");
            string codCamExtra1 = Convert.ToInt32(itemTO.CodCampoExtra1).ToString("0000");
            string codCamExtra2 = Convert.ToInt32(itemTO.CodCampoExtra2).ToString("0000");
            string codConservacao = Convert.ToInt32(itemTO.CodConservacao).ToString("0000");
            string codEan = itemTO.CodEAN.PadRight(12, '0');
            string codGlaciamento;
            string codDepartamentoAdicionais = string.Empty;
            string codFornecedoresAdicionais = string.Empty;
            string solicitaTara = Convert.ToInt32(itemTO.SolicitaTaraOpereracao).ToString("0");
            string codBalancaDesativada = string.Empty;

            // Two-digit codes of the scales on which the item is disabled, joined inside pipes:
            // scales 3 and 12 give "|0312|". No scales gives "||".
            if (itemTO.ListaBalancaItemDesativado != null && itemTO.ListaBalancaItemDesativado.Any())
            {
                foreach (BalancaItemDesativadoTO balancaItemDesativadoTO in itemTO.ListaBalancaItemDesativado)
                {
                    codBalancaDesativada += balancaItemDesativadoTO.CodigoDaBalanca.ToString("00");
                }
                codBalancaDesativada = string.Format("|{0}|", codBalancaDesativada);
            }
            else
            {
                codBalancaDesativada = "||";
            }
            
            // Associated departments are written as two-digit codes inside pipes, for example
            // departments 5 and 17 give "|0517|". An empty list falls back to the item's own
            // department, such as "|07|".
            if (itemTO.ListaDeptosAssociados.Count != 0)
            {
                for (int i = 0; i < itemTO.ListaDeptosAssociados.Count; i++)
                    codDepartamentoAdicionais += itemTO.ListaDeptosAssociados[i].CodigoDepto.ToString("00");

                codDepartamentoAdicionais = string.Format("|{0}|", codDepartamentoAdicionais);
            }
            else
            {
                codDepartamentoAdicionais = string.Format("|{0:00}|", itemTO.CodDepartamento);
            }

            // Same pipe layout for suppliers, using four digits each: suppliers 8 and 120 give
            // "|00080120|". An empty list writes the item's own supplier.
            if (itemTO.ListaFornecedoressAssociados.Count != 0)
            {
                for (int i = 0; i < itemTO.ListaFornecedoressAssociados.Count; i++)
                    codFornecedoresAdicionais += itemTO.ListaFornecedoressAssociados[i].CodigoDoFornecedor.ToString("0000");

                codFornecedoresAdicionais = string.Format("|{0}|", codFornecedoresAdicionais);
            }
            else
            {
                codFornecedoresAdicionais = string.Format("|{0:0000}|", itemTO.CodFornecedor);
            }


            string codDesc;
            string codDesc2;

            // With TrabalharCentavos on, prices are written in cents: 12.50 becomes 1250 and then
            // "001250".
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                valorProduto = (itemTO.Preco * 100).ToString("000000");
                valorPromocional = (itemTO.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                // Otherwise the price text is split at the current culture's decimal separator and
                // only the integer part is kept, so 12.75 is truncated to "12" and padded to
                // "000012". The promotional price follows the same rule.
                valorProduto = itemTO.Preco.ToString().Split(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])[0];
                valorProduto = valorProduto.PadLeft(6, '0');
                valorPromocional = itemTO.PrecoPromocional.ToString().Split(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])[0];
                valorPromocional = valorPromocional.PadLeft(6, '0');
            }

            codInfoExtra = Convert.ToInt32(itemTO.CodInfoExtra).ToString("000000");
            codImagem = Convert.ToInt32(itemTO.CodImagem).ToString("0000");
            codInfoNutri = Convert.ToInt32(itemTO.CodInfoNutricional).ToString("000000");
            codFornecedor = Convert.ToInt32(itemTO.CodFornecedor).ToString("0000");
            
            // A null glaciamento code is written as six zeros.
            if (itemTO.CodGlaciamento != null)
                codGlaciamento = Convert.ToInt32(itemTO.CodGlaciamento).ToString("000000");
            else
                codGlaciamento = "000000";

            string codDes1 = string.Empty;
            string codDes2 = string.Empty;
            string[] sep = new string[1];
            sep[0] = "$#$";
            // Descricao must contain the "$#$" marker, as LeLinha always inserts; without it
            // strTemp has one element and reading strTemp[1] throws. Each part is padded to 25
            // characters but not truncated.
            string[] strTemp = itemTO.Descricao.Split(sep, StringSplitOptions.None);
            codDes1 = strTemp[0];
            codDes2 = strTemp[1];
            codDesc = codDes1.PadRight(25, ' ');
            codDesc2 = codDes2.PadRight(25, ' ');

            string codDes1Extra = string.Empty;
            string codDes2Extra = string.Empty;

            // DescricaoExtra is handled more loosely: the marker is optional, a missing second
            // part becomes blank, and each part is padded to 35 characters.
            strTemp = itemTO.DescricaoExtra.Split(sep, StringSplitOptions.None);

            if (strTemp.Length >= 1)
                codDes1Extra = strTemp[0];
            if (strTemp.Length >= 2)
                codDes2Extra = strTemp[1];

            codDes1Extra = codDes1Extra.PadRight(35, ' ');
            codDes2Extra = codDes2Extra.PadRight(35, ' ');

            
            string cod2 = Convert.ToInt32(itemTO.CodCampoExtra3).ToString("000000");
            string cod3 = Convert.ToInt32(itemTO.CodCampoExtra4).ToString("000000");
            string cod4 = Convert.ToInt32(itemTO.CodMidia).ToString("000000");
            string cod5 = Convert.ToInt32(itemTO.SolicitaFornecedorNaBalanca).ToString();
            string taraObrigatoria = "0000";


            // A glaciamento fraction is scaled by 100 and written with four digits, so 0.15
            // becomes 15 and then "0015". Without one the field stays "0000".
            if (itemTO.PercentualGlaciamento != null )
                taraObrigatoria = ((double)(itemTO.PercentualGlaciamento.Value * PercentualMaximo)).ToString("0000");

            // For FTP export to the scale, an active promotion replaces the regular price in the
            // main price field. The promotional price is still written again in its own field
            // further along the line.
            if (ExportandoParaBalancaFTP && UsarPrecoPromocional(itemTO))
                valorProduto = valorPromocional;

            linha = codDepartamento + codTipoProduto + codigoDoProduto + valorProduto + diasValidade +
                    codDesc + codDesc2 + codInfoExtra + codImagem + codInfoNutri + ativaImpDataValidade +
                    ativaImpDataEmbalagem + codFornecedor + lote + codEspecial + indUso + codSom + codTara +
                    codFracionador + codCamExtra1 + codCamExtra2 + codConservacao + codEan + codGlaciamento +
                    codDepartamentoAdicionais + 
                    codDes1Extra + codDes2Extra + cod2 + cod3 + cod4 + valorPromocional + cod5 + codFornecedoresAdicionais + solicitaTara + codBalancaDesativada + codEspecial2 + taraObrigatoria;

            arquivoExportacao.WriteLine(linha);

            
        }

        /// <summary>
        /// True only when promotional pricing is enabled in the configuration and the promotional
        /// price is positive and strictly below the regular price. With price 10 and promotion 8 it
        /// returns true; a promotion of 10 or 0 returns false.
        /// </summary>
        private Boolean UsarPrecoPromocional(ItemTO item)
        {
            if (this.ConfiguracaoApp.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.Ativado)
            {
                if (item.PrecoPromocional > 0 && item.PrecoPromocional < item.Preco)
                    return true;
            }
            return false;
        }
    }
}
